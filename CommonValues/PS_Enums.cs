/*
 * Output format choices; convertOst_to_PST acts only on PST.
 */
namespace CommonValues
{
    public enum PS_Enums
    {
        PST = 0,
        MSG = 1,
        EML = 2
    }
}
