/*
 * Symbol categories numbered 0 to 6, with None as zero and therefore the default value.
 */
namespace Daldatec.Engine {
    public enum SymbolCategory {
        None = 0x00000000,
        UnitsEquipmentInstallations = 0x00000001,
        MilitaryOperations = 0x00000002,
        MeteorologicalOceanographic = 0x00000003,
        SignalsIntelligence = 0x00000004,
        MilitaryOperationsOtherThanWar = 0x00000005,
        Custom = 0x00000006,
    }
}
