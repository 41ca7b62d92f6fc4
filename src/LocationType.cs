/*
 * Location kinds numbered 0 to 7, with None as zero and the default.
 */
namespace Daldatec.Engine {
    public enum LocationType {
        None = 0x00000000,
        Point = 0x00000001,
        CorridorArea = 0x00000002,
        Line = 0x00000003,
        OribitArea = 0x00000004,
        FanArea = 0x00000005,
        TrackArea = 0x00000006,
        PolygonArea = 0x00000007,
    }
}
