/*
 * Two attribute categories; Normal is zero and the default.
 */
namespace Daldatec.Engine {
    public enum SymbolAttributeCategory {
        Normal = 0x00000000,
        Geometry = 0x00000001,
    }
}
