// Stand-in for the motion controller (ZMotion) and its vendor API class cszmcaux.zmcaux: only the
// five calls that ZMotionManager makes, 0 for success. The controller's variables live in memory,
// seeded at ZAux_OpenEth from the Name=Value lines of the file that the environment variable
// ZMOTION_VARS names (none: empty). Its one play of the controller's own program: setting
// StageMove(i) to 1 copies StageTarget_*(i) into StagePos_*(i).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace cszmcaux
{
    public class zmcaux
    {
        private const int Error = 20001;
        private static readonly Dictionary<string, string> vars = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private static IntPtr openHandle = IntPtr.Zero;
        private static int lastHandle;

        /// <summary>
        /// In this stub, any parseable address succeeds without contacting anything, whereas the
        /// vendor call opens a network connection to the controller; each call also reloads the
        /// variables and replaces the single open handle.
        /// </summary>
        public static int ZAux_OpenEth(string ipaddr, out IntPtr phandle)
        {
            phandle = IntPtr.Zero;
            IPAddress address;
            if (!IPAddress.TryParse(ipaddr ?? "", out address)) return Error;
            lock (vars)
            {
                vars.Clear();
                string path = System.Environment.GetEnvironmentVariable("ZMOTION_VARS");
                if (!string.IsNullOrEmpty(path))
                {
                    foreach (string line in File.ReadAllLines(path))
                    {
                        int eq = line.IndexOf('=');
                        if (eq > 0) vars[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                    }
                }
                openHandle = phandle = new IntPtr(++lastHandle);
            }
            return 0;
        }

        public static int ZAux_Close(IntPtr handle)
        {
            lock (vars)
            {
                if (handle != openHandle) return Error;
                openHandle = IntPtr.Zero;
                return 0;
            }
        }

        public static int ZAux_Direct_SetUserVar(IntPtr handle, string pname, float value)
        {
            lock (vars)
            {
                if (!Valid(handle, pname)) return Error;
                vars[pname] = value.ToString(CultureInfo.InvariantCulture);
                Match move = Regex.Match(pname, @"^StageMove\((\d+)\)$", RegexOptions.IgnoreCase);
                if (move.Success && value == 1)
                {
                    foreach (string axis in new[] { "X", "Y", "Z", "U" })
                    {
                        string target;
                        if (vars.TryGetValue($"StageTarget_{axis}({move.Groups[1].Value})", out target))
                        {
                            vars[$"StagePos_{axis}({move.Groups[1].Value})"] = target;
                        }
                    }
                }
                return 0;
            }
        }

        public static int ZAux_Direct_GetUserVar(IntPtr handle, string pname, ref float value)
        {
            lock (vars)
            {
                string text;
                float number;
                if (!Valid(handle, pname) || !vars.TryGetValue(pname, out text)
                    || !float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) return Error;
                value = number;
                return 0;
            }
        }

        /// <summary>Answers "?Name" with the variable's value; no other command is known.</summary>
        public static int ZAux_Execute(IntPtr handle, string pszCommand, StringBuilder psResponse, uint uiResponseLength)
        {
            lock (vars)
            {
                string text;
                if (pszCommand == null || !pszCommand.StartsWith("?")) return Error;
                string name = pszCommand.Substring(1).Trim();
                if (!Valid(handle, name) || !vars.TryGetValue(name, out text) || text.Length >= uiResponseLength) return Error;
                psResponse.Clear().Append(text);
                return 0;
            }
        }

        private static bool Valid(IntPtr handle, string name)
        {
            return handle != IntPtr.Zero && handle == openHandle && name != null && !name.Contains("(-");
        }
    }
}
