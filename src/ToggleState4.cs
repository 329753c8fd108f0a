/*
 * Two-value internal switch where Off is 0 and is also the default.
 */
namespace Interop
{
    internal enum ToggleState4
    {
        Off = 0,
        On = 1,
    }
}
