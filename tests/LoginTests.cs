/*
 * Drives the password dialog that Environment.login shows and blocks on. Before each call, a UI
 * timer is started; once the dialog named Login is visible, the timer types a password and clicks
 * its buttons. The file Login.bin beside the executable is first filled with "secret", the
 * password that the first test expects to succeed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class LoginTests
    {
        /// <summary>Runs login() while a timer plays the user in the dialog it shows.</summary>
        private static bool Login(Action<Form> user)
        {
            File.WriteAllText(Application.StartupPath + @"\Login.bin", "secret");
            Exception failure = null;
            // A System.Windows.Forms.Timer ticks on the UI thread, so it keeps firing inside the
            // dialog's modal message loop while login() has not yet returned.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dlg = Application.OpenForms["Login"];
                // Ticks that come before the dialog is shown do nothing; the first tick that finds
                // it visible stops the timer, so the user actions run exactly once.
                if (dlg == null || !dlg.Visible) return;
                timer.Stop();
                Assert.Equal("用户登录", dlg.Text);
                try
                {
                    user(dlg);
                }
                catch (Exception ex)
                {
                    // A failure thrown inside the tick would be lost in the message loop, so it is
                    // kept, the dialog is closed so that login() returns, and the failure is
                    // rethrown after that.
                    failure = ex;
                    dlg.Close();
                }
            };
            timer.Start();
            bool bLoggedIn = SysaLix.StageControlServer.Environment.login();
            if (failure != null) throw failure;
            return bLoggedIn;
        }

        private static void Click(Form dlg, string strButton) => ((Button)dlg.Controls[strButton]).PerformClick();

        [Fact]
        public void TheSavedPasswordLogsIn()
        {
            Assert.True(Login(dlg =>
            {
                dlg.Controls["txtPassword"].Text = "secret";
                Click(dlg, "btnOK");
            }));
        }

        [Fact]
        public void AWrongPasswordKeepsTheDialogOpenUntilCancel()
        {
            Assert.False(Login(dlg =>
            {
                dlg.Controls["txtPassword"].Text = "guess";
                Click(dlg, "btnOK");
                Assert.True(dlg.Visible);
                // A wrong password leaves the dialog open with the error text, and only Cancel
                // ends login() with false.
                Assert.Equal("密码错误", dlg.Controls["lbMessage"].Text);
                Click(dlg, "btnCancel");
            }));
        }
    }
}
