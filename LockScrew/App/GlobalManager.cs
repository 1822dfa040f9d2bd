/*
 * Keeps the platform list in one static, process-wide BindingList. Writes any object to disk as
 * indented JSON and returns success or the exception's text as a string.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.IO;
using LockScrew.Object;

namespace LockScrew.App
{
    /// <summary>
    /// 全局数据
    /// </summary>
    public class GlobalManager
    {
        /// <summary>
        /// 平台列表
        /// </summary>
        public static BindingList<StageObject> Stages { get; set; } = new BindingList<StageObject>();

        /// <summary>
        /// 以缩进的 JSON 保存到本地文件，返回保存结果
        /// </summary>
        public static string SaveLocal(string path, object obj)
        {
            try
            {
                File.WriteAllText(path, JsonConvert.SerializeObject(obj, Formatting.Indented));
                return "保存成功";
            }
            catch (Exception ex)
            {
                // Any exception, whether from the path, the disk or serialization, ends up here,
                // so callers read the returned text instead of catching.
                return "保存失败：" + ex.Message;
            }
        }
    }
}
