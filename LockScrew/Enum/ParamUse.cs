/*
 * Three uses for a parameter, with explicit values 0, 1 and 2.
 */
namespace LockScrew.Enum
{
    public enum ParamUse
    {
        计数 = 0,
        设备状态 = 1,
        报警信息 = 2,

    }
}
