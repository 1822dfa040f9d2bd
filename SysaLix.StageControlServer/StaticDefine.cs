/*
 * Persists a single login text in a file named Login.bin beside the executable, exposed through
 * one static property on StaticDefine. Reading and writing both use UTF-8 on disk and pass the
 * text through a gb2312 round trip, and any exception is shown in a message box instead of being
 * thrown.
 */
namespace SysaLix.StageControlServer
{
    internal class StaticDefine
    {
        public static string Login
        {
            get { 

                string loginPath = System.Windows.Forms.Application.StartupPath + @"\Login.bin";
                // A missing file is not treated as an error: the getter returns an empty string,
                // so callers cannot tell it apart from an empty saved value.
                if (System.IO.File.Exists(loginPath) == false)
                {
                    return "";
                }
                try
                {
                    string text = "";
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(loginPath, System.Text.Encoding.GetEncoding("utf-8")))
                    {
                        string line = "";
                        // ReadLine strips line terminators, so lines are rejoined with CRLF and
                        // any trailing newline is lost; a file holding "a\nb\n" yields "a\r\nb".
                        while ((line = sr.ReadLine()) != null)
                        {
                            if (text.Length > 0) 
                                text += "\r\n";
                            text += line;
                        }
                    }

                    System.Text.Encoding utf8, gb2312;
                    utf8 = System.Text.Encoding.GetEncoding("utf-8");
                    gb2312 = System.Text.Encoding.GetEncoding("gb2312");
                    byte[] bytes = utf8.GetBytes(text);
                    // Characters that gb2312 cannot represent are replaced by the encoding's
                    // fallback character during this conversion, so only text expressible in
                    // gb2312 comes back unchanged.
                    bytes = System.Text.Encoding.Convert(utf8, gb2312, bytes);
                    text = gb2312.GetString(bytes);

                    return text;
                }
                catch (System.Exception exc)
                {
                    System.Windows.Forms.MessageBox.Show(exc.Message);
                    return "";
                }
            }
            set {
                string loginPath = System.Windows.Forms.Application.StartupPath + @"\Login.bin";
                try
                {
                    string text = value;

                    System.Text.Encoding utf8, gb2312;
                    gb2312 = System.Text.Encoding.GetEncoding("gb2312");
                    utf8 = System.Text.Encoding.GetEncoding("utf-8");

                    // Convert the string into a byte[].
                    byte[] bytes = gb2312.GetBytes(text);

                    // Perform the conversion from one encoding to the other.
                    bytes = System.Text.Encoding.Convert(gb2312, utf8, bytes);

                    // Convert the new byte[] into a string.
                    text = utf8.GetString(bytes);
                    // The false argument overwrites any previous file rather than appending to it.
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(loginPath, false, System.Text.Encoding.GetEncoding("utf-8")))
                    {
                        sw.Write(text);
                    }
                }
                catch (System.Exception exc)
                {
                    System.Windows.Forms.MessageBox.Show(exc.Message);
                }
            }
        }
    }    
}
