/*
 * Two attribute type hints; Normal is zero and the default.
 */
namespace Daldatec.Engine {
    public enum SymbolAttributeTypeHint {
        Normal = 0x00000000,
        SymbolId = 0x00000001,
    }
}
