/*
 * Registers a new account by checking the form locally and then calling the shared service's
 * AddRegistry with the company, account name and password. The checks run in order: account name
 * at least 5 characters, password at least 5, company not empty. Only the first failing check is
 * reported.
 */
using MiriDor;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace MiriDor
{
    /// <summary>
    /// WinRegistryUser.xaml 的交互逻辑
    /// </summary>
    public partial class WinRegistryUser : RadWindow
    {
        public WinRegistryUser()
        {
            InitializeComponent();
        }

        private void RadButton_Click(object sender, RoutedEventArgs e)
        {
            if (tb_account.Text.Length < 5)
            {
                MessageBox.Show("账户名长度必须大于等于5位", "提示");
            }
            else if (tb_password.Password.Length < 5)
            {
                MessageBox.Show("密码不能小于5位", "提示");
            }
            else if (tb_company.Text == "")
            {
                MessageBox.Show("公司名不允许为空！", "提示");
            }
            else
            {

                //注册
                bool result = Apps.client.AddRegistry(tb_company.Text, tb_account.Text, tb_password.Password);
                // A false result is reported as an already-registered account, and the window
                // closes only after a successful registration.
                if (result)
                {
                    MessageBox.Show("注册成功,请使用您的账户密码登录！", "提示");
                    Close();
                }
                else
                {
                    MessageBox.Show("注册失败,此账户已注册！", "提示");
                }
            }
        }
    }
}
