/*
 * Three internal state values, plus one alias name.
 */
namespace Interop
{
    internal enum StateKind
    {
        StateZero = 0,
        StateOne = 1,
        StateTwo = 2,
        /// <summary>
        /// Equal to StateOne, so a switch cannot have case labels for both.
        /// </summary>
        Encrypted = StateOne
    }
}
