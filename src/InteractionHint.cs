/*
 * The values are plain numbers, not bit flags. For example, FanAreaCircleOrientation (5) equals
 * FanAreaCircle (4) plus Line2 (1) but has its own meaning.
 */
namespace Daldatec.Engine {
    public enum InteractionHint {
        None = 0,
        Line2 = 0x00000001,
        Line3 = 0x00000002,
        FanAreaCircle = 0x00000004,
        FanAreaCircleOrientation = 0x00000005,
        FanArea3Points = 0x00000006,
        FanArea3Circles = 0x00000007,
        FanArea10Circles = 0x00000008,
        FanArea10Sectors = 0x00000009,
        FanAreaSector = 0x0000000a,
        FanAreaPolyarc = 0x0000000b,
    }
}
