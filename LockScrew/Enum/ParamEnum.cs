using System;

namespace LockScrew.Enum
{
    /// <summary>
    /// Kind of value a configurable machine parameter holds; order defines underlying ints.
    /// </summary>
    public enum ParamEnum
    {
        String,// 字符串
        Bool,// 布尔
        Num,// 数字
        Array,// 数组
    }
}
