/*
 * Setting DialogResult closes a modal form, so only a matching password or Cancel/Esc ends the
 * dialog. A wrong entry keeps it open with the text selected for retyping.
 */
using System;
using System.Windows.Forms;

namespace SysaLix.StageControlServer
{
    /// <summary>
    /// 登录窗口：输入的密码与保存的登录文本（StaticDefine.Login）一致时以 OK 关闭
    /// </summary>
    public partial class frmLogin : Form
    {
        public frmLogin(string strTitle, string strName)
        {
            InitializeComponent();
            Text = strTitle;
            // Name sets the form's control name; the caption comes from Text.
            Name = strName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtPassword.Text == StaticDefine.Login)
            {
                DialogResult = DialogResult.OK;
                return;
            }

            lbMessage.Text = "密码错误";
            txtPassword.SelectAll();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
