using System;
using System.Windows.Forms;

namespace AutoControl
{
    /// <summary>
    /// 功能：操作员登录，成功后打开车道设置
    /// </summary>
    public partial class login : Form
    {
        private CSlane cslane;

        public login(CSlane lane)
        {
            InitializeComponent();
            cslane = lane;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (new UserManager().Login(tb_username.Text, tb_password.Text))
            {
                this.Hide();
                new SysOption(cslane).ShowDialog();
                this.Close();
            }
            else
            {
                MessageBox.Show("用户名或密码错误");
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
