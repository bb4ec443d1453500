/*
 * Signed speed steps in powers of two from -32 to 32; Speed_None and Speed_0 both equal zero, so
 * they compare equal.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public enum Speed_Ration
    {
        Speed_None = 0x00000000,
        Speed_N_32 = -32,
        Speed_N_16 = -16,
        Speed_N_8 = -8,
        Speed_N_4 = -4,
        Speed_N_2 = -2,
        Speed_N_1 = -1,
        Speed_0 = 0,
        Speed_1 = 1,
        Speed_2 = 2,
        Speed_4 = 4,
        Speed_8 = 8,
        Speed_16 = 16,
        Speed_32 = 32
    }
}
