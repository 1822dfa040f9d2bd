using LockScrew.Handler;
using System.ComponentModel;

namespace LockScrew.Object
{
    /// <summary>
    /// 工序处理模块
    /// </summary>
    public class BlockObject
    {
        /// <summary>
        /// 模块名称
        /// </summary>
        [DisplayName("名称")]
        public string Name { get; set; }




        /// <summary>
        /// 模块处理集合
        /// </summary>
        [DisplayName("指令列表")]
        public BindingList<ProcessObject> ProcessList { get; set; } = new BindingList<ProcessObject>();



    }
}
