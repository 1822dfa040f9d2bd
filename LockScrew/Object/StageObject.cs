using System.ComponentModel;

namespace LockScrew.Object
{
    /// <summary>
    /// 平台
    /// </summary>
    public class StageObject
    {
        /// <summary>
        /// 平台名称
        /// </summary>
        [DisplayName("名称")]
        public string Name { get; set; }

        /// <summary>
        /// 轴数
        /// </summary>
        [DisplayName("轴数")]
        public int AxisNum { get; set; }
    }
}
