/*
 * Declares a callback taking an integer option and any number of strings.
 */
namespace Interop
{
    public delegate void OptionsCallback(int option, params string[] values);
}
