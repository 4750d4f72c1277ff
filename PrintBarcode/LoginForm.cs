using System;
using System.Windows.Forms;
using PrintBarcode.Tools;

namespace PrintBarcode
{
    /// <summary>
    /// Sign-in: on success Config holds the user, the password for the SOAP header and the
    /// user's customer, and the dialog closes with OK; a refused sign-in keeps the dialog open.
    /// </summary>
    public partial class LoginForm : Form
    {
        public LoginForm()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            string userName = txtUserName.Text.Trim();
            BrisaVel.LoginUser user;
            try
            {
                user = new VALSAREXWebService().Login(userName, txtPassword.Text);
            }
            catch (System.Net.WebException ex)
            {
                MessageBox.Show("无法连接服务器：" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (user == null)
            {
                MessageBox.Show("用户名或密码错误！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPassword.Focus();
                return;
            }
            Config.LoginUser = user;
            Config.Password = txtPassword.Text;
            // The header of this proxy already carries the user just signed in.
            if (user.Customer != null)
            {
                Config.LoginCustomer = new VALSAREXWebService().GetCustomer(user.Customer.Value);
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
