/*
 * Four kinds of parameter value, numbered 0 to 3 in declared order.
 */
namespace LockScrew.Enum
{
    public enum ParamType
    {
        String = 0,
        Bool,
        Num,
        Array
    }

}
