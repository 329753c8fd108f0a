/*
 * Ranks priorities 1 to 3; no member is 0, which is the type's default value.
 */
namespace Interop
{
    public enum PriorityLevel
    {
        Low = 1,
        Medium = 2,
        High = 3,
    }
}
