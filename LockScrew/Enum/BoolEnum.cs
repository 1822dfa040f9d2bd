/*
 * Two named states, with True as 0 and False as 1.
 */
namespace LockScrew.Enum
{
    public enum BoolEnum
    {
        True = 0,
        False = 1
    }
}
