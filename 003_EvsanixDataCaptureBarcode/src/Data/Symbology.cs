/*
 * Barcode symbologies, checksums, composite flags and types, and ArUco dictionary presets.
 */
namespace Evsanix.DataCapture.Barcode.Data
{
    public enum Symbology
    {
        Ean13Upca, Upce, Ean8, Code39, Code93, Code128, Code11, Code25, Codabar, InterleavedTwoOfFive,
        MsiPlessey, Qr, DataMatrix, Aztec, MaxiCode, DotCode, Kix, Rm4scc, Gs1Databar, Gs1DatabarExpanded,
        Gs1DatabarLimited, Pdf417, MicroPdf417, MicroQr, Code32, Lapa4sc, IataTwoOfFive, MatrixTwoOfFive,
        UspsIntelligentMail, ArUco, Upu4state, AustralianPost, FrenchPost
    }

    [System.Flags]
    public enum Checksum { None = 0, Mod10 = 1, Mod11 = 2, Mod16 = 4, Mod43 = 8, Mod47 = 16, Mod103 = 32, Mod10AndMod11 = 64, Mod10AndMod10 = 128 }

    [System.Flags]
    public enum CompositeFlag { None = 0, Unknown = 1, Linked = 2, Gs1TypeA = 4, Gs1TypeB = 8, Gs1TypeC = 16 }

    [System.Flags]
    public enum CompositeType { Invalid = 0, A = 1, B = 2, C = 4 }

    public enum ArucoDictionaryPreset { ArucoDictionaryPreset4X4, ArucoDictionaryPreset5X5, ArucoDictionaryPreset6X6 }
}
