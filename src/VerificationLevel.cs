/*
 * Verification strength from Disabled (0, the default) through Enabled to Forced (2).
 */
namespace Interop
{
    public enum VerificationLevel
    {
        Disabled = 0,
        Enabled = 1,
        Forced = 2,
    }
}
