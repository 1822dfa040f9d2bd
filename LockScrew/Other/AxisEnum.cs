namespace LockScrew.Other
{
    /// <summary>
    /// 平台轴，名称即控制卡变量的后缀（如 StageTarget_X）
    /// </summary>
    public enum AxisEnum
    {
        X,
        Y,
        Z,
        U
    }
}
