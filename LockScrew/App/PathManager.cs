/*
 * Builds full paths for the program's JSON and text data files by joining fixed file names to the
 * Windows Forms startup folder, each computed once when the class is first used. Most names are
 * joined with a backslash, while ConfigPath and the parameter folder use a forward slash, which
 * Windows also accepts. ParamValueDir works differently from the fields: it rebuilds the folder
 * path on every read and creates the folder when it is absent, so callers can write into it
 * without checking first.
 */
using System.IO;

namespace LockScrew.App
{
    public class PathManager
    {
        /// <summary>
        /// 配置文件路径
        /// </summary>
        public static string ConfigPath = System.Windows.Forms.Application.StartupPath + "/Setting.json";

        /// <summary>
        /// These are public static fields, not readonly, so any code can reassign a path at run
        /// time, and every later reader then gets the new value.
        /// </summary>
        public static string IOInsPath = System.Windows.Forms.Application.StartupPath + @"\IOins.json";

        public static string IOOutsPath = System.Windows.Forms.Application.StartupPath + @"\IOOuts.json";
        public static string ParamsPath = System.Windows.Forms.Application.StartupPath + @"\Params.json";
        public static string StagesPath = System.Windows.Forms.Application.StartupPath + @"\Stages.json";
        public static string BlocksPath = System.Windows.Forms.Application.StartupPath + @"\Blocks.json";
        public static string PwdPath = System.Windows.Forms.Application.StartupPath + @"\pwd.txt";
        public static string CountPath = System.Windows.Forms.Application.StartupPath + @"\Count.json";
        public static string OKPath = System.Windows.Forms.Application.StartupPath + @"\OK.json";
        public static string NGPath = System.Windows.Forms.Application.StartupPath + @"\NG.json";
        public static string HardwarePath = System.Windows.Forms.Application.StartupPath + @"\Hardware.json";

        public static string ErrorPath = System.Windows.Forms.Application.StartupPath + @"\Error.json";

        public static string ClearPath = System.Windows.Forms.Application.StartupPath + @"\Clear.json";

        public static string ClearDataPath = System.Windows.Forms.Application.StartupPath + @"\ClearData.json";

        /// <summary>
        /// 参数值文件夹
        /// </summary>
        public static string ParamValueDir
        {
            get
            {
                var dir = System.Windows.Forms.Application.StartupPath + @"/Params";
                // The existence check runs on each property read, so a folder deleted while the
                // program runs is recreated the next time the path is requested.
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                return dir;
            }
        }
    }
}
