/*
 * Maps names to fixed, non-contiguous integer values, and declaration order does not follow
 * numeric order.
 */
namespace Interop
{
    public enum NumberedChoice
    {
        ChoiceOne = 1,

        ChoiceThree = 3,

        ChoiceFive = 5,

        ChoiceEight = 8,

        ChoiceTwentySix = 26,

        ChoiceTwentyNine = 29,

        ChoiceTwentyEight = 28,

        ChoiceFortyTwo = 42
    }
}
