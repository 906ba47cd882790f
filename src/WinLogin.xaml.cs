/*
 * Drives the login window. The constructor fills the shared Apps.type catalogue of device models
 * and their glass-type lists, then pre-fills the account and password boxes from a
 * remembered-login file beside the executable. The login button passes both values to
 * Apps.client.GetCustomer, keeps the result in Apps.account, hides this window and opens WinMain.
 * Depending on the checkbox, it then either rewrites the remembered-login file as DPAPI-protected
 * Base64 or deletes it. ReadRememberedLogin reverses that encoding, and closing this window ends
 * the process.
 */
using MiriDor.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Telerik.Windows.Controls;

namespace MiriDor
{
    /// <summary>
    /// WinLogin.xaml 的交互逻辑
    /// </summary>
    public partial class WinLogin : RadWindow
    {
        public WinLogin()
        {
            InitializeComponent();

			// Each model gets its own list instance even where contents match, so a change to one
			// model's list does not show up in another's.
			List<DeviceGlassType> deviceGlassTypes1 = new List<DeviceGlassType>();
			deviceGlassTypes1.Add(new DeviceGlassType() { ID = 1, Description = "准直100 聚焦250" });
			deviceGlassTypes1.Add(new DeviceGlassType() { ID = 2, Description = "准直100 聚焦300" });
			List<DeviceGlassType> deviceGlassTypes2 = new List<DeviceGlassType>();
			deviceGlassTypes2.Add(new DeviceGlassType() { ID = 1, Description = "准直100 聚焦250" });
			deviceGlassTypes2.Add(new DeviceGlassType() { ID = 2, Description = "准直100 聚焦300" });
			List<DeviceGlassType> deviceGlassTypes3 = new List<DeviceGlassType>();
			deviceGlassTypes3.Add(new DeviceGlassType() { ID = 2, Description = "准直100 聚焦300" });
			List<DeviceGlassType> deviceGlassTypes4 = new List<DeviceGlassType>();
			deviceGlassTypes4.Add(new DeviceGlassType() { ID = 2, Description = "准直100 聚焦300" });
			List<DeviceGlassType> deviceGlassTypes5 = new List<DeviceGlassType>();
			deviceGlassTypes5.Add(new DeviceGlassType() { ID = 0, Description = "准直100 聚焦200" });
			deviceGlassTypes5.Add(new DeviceGlassType() { ID = 1, Description = "准直100 聚焦250" });
			deviceGlassTypes5.Add(new DeviceGlassType() { ID = 2, Description = "准直100 聚焦300" });
			List<DeviceGlassType> deviceGlassTypes6 = new List<DeviceGlassType>();
			deviceGlassTypes6.Add(new DeviceGlassType() { ID = 0, Description = "准直100 聚焦200" });
			deviceGlassTypes6.Add(new DeviceGlassType() { ID = 1, Description = "准直100 聚焦250" });
			deviceGlassTypes6.Add(new DeviceGlassType() { ID = 2, Description = "准直100 聚焦300" });
			List<DeviceGlassType> deviceGlassTypes7 = new List<DeviceGlassType>();
			deviceGlassTypes7.Add(new DeviceGlassType() { ID = 0, Description = "准直100 聚焦200" });
			deviceGlassTypes7.Add(new DeviceGlassType() { ID = 1, Description = "准直100 聚焦250" });
			deviceGlassTypes7.Add(new DeviceGlassType() { ID = 2, Description = "准直100 聚焦300" });
			List<DeviceGlassType> deviceGlassTypes8 = new List<DeviceGlassType>();
			deviceGlassTypes8.Add(new DeviceGlassType() { ID = 0, Description = "准直100 聚焦200" });
			deviceGlassTypes8.Add(new DeviceGlassType() { ID = 1, Description = "准直100 聚焦250" });
			deviceGlassTypes8.Add(new DeviceGlassType() { ID = 2, Description = "准直100 聚焦300" });
			List<DeviceGlassType> deviceGlassTypes9 = new List<DeviceGlassType>();
			deviceGlassTypes9.Add(new DeviceGlassType() { ID = 0, Description = "准直100 聚焦200" });
			deviceGlassTypes9.Add(new DeviceGlassType() { ID = 1, Description = "准直100 聚焦250" });
			deviceGlassTypes9.Add(new DeviceGlassType() { ID = 2, Description = "准直100 聚焦300" });
			List<DeviceGlassType> deviceGlassTypes10 = new List<DeviceGlassType>();
			deviceGlassTypes10.Add(new DeviceGlassType() { ID = 0, Description = "准直100 聚焦200" });
			deviceGlassTypes10.Add(new DeviceGlassType() { ID = 1, Description = "准直100 聚焦250" });
			deviceGlassTypes10.Add(new DeviceGlassType() { ID = 2, Description = "准直100 聚焦300" });
			List<DeviceGlassType> deviceGlassTypes11 = new List<DeviceGlassType>();
			deviceGlassTypes11.Add(new DeviceGlassType() { ID = 0, Description = "准直100 聚焦200" });
			deviceGlassTypes11.Add(new DeviceGlassType() { ID = 1, Description = "准直100 聚焦250" });
			deviceGlassTypes11.Add(new DeviceGlassType() { ID = 2, Description = "准直100 聚焦300" });

			// Apps.type is replaced, not appended to, so building this window again yields the
			// same eleven models rather than duplicates.
			Apps.type = new List<DeviceType>();
			Apps.type.Add(new DeviceType() { TypeName = "LCK20", GlassTypes = deviceGlassTypes1 });
			Apps.type.Add(new DeviceType() { TypeName = "LCK30", GlassTypes = deviceGlassTypes2 });
			Apps.type.Add(new DeviceType() { TypeName = "LCK40", GlassTypes = deviceGlassTypes3 });
			Apps.type.Add(new DeviceType() { TypeName = "LCK60", GlassTypes = deviceGlassTypes4 });
			Apps.type.Add(new DeviceType() { TypeName = "LCH15", GlassTypes = deviceGlassTypes5 });
			Apps.type.Add(new DeviceType() { TypeName = "LCH20", GlassTypes = deviceGlassTypes6 });
			Apps.type.Add(new DeviceType() { TypeName = "LCH30", GlassTypes = deviceGlassTypes7 });
			Apps.type.Add(new DeviceType() { TypeName = "LCH15B", GlassTypes = deviceGlassTypes8 });
			Apps.type.Add(new DeviceType() { TypeName = "LCH20B", GlassTypes = deviceGlassTypes9 });
			Apps.type.Add(new DeviceType() { TypeName = "LCH30B", GlassTypes = deviceGlassTypes10 });
			Apps.type.Add(new DeviceType() { TypeName = "LCM08B", GlassTypes = deviceGlassTypes11 });

			// The same path is built again in the login handler; both must match for a remembered
			// login to round-trip.
			string strPath = AppDomain.CurrentDomain.BaseDirectory + "//temp.db";
			if(File.Exists(strPath))
			{
                string text = ReadRememberedLogin(strPath);
				// Text without a "|" is ignored and the boxes are left as they are.
				if (text.Length != 0 && text.Contains("|"))
				{
					// Splitting into at most two parts keeps any later "|" in the password:
					// "bob|a|b" gives account "bob" and password "a|b".
					string[] strAccount = text.Split(new[] { '|' }, 2);
					tb_account.Text = strAccount[0];
					tb_password.Password = strAccount[1];
					cb_check.IsChecked = true;
				}
			}
			else
			{
				tb_account.Text = "";
				tb_password.Password = "";
			}
            Apps.client.CheckOlineState();
        }

        private void RadButton_Click(object sender, RoutedEventArgs e)
		{
			this.Dispatcher.Invoke(
				() => {
					// Both boxes must be non-empty; whitespace alone passes this check.
					if (tb_account.Text != "" && tb_password.Password != "")
					{
						Stopwatch stopwatch = new Stopwatch();
						stopwatch.Start();
						// A null result is treated as a wrong account or password; any other value
						// is kept in the shared Apps.account.
						Apps.account = Apps.client.GetCustomer(tb_account.Text, tb_password.Password);
						stopwatch.Stop();
						if (Apps.account != null)
						{
							stopwatch.Restart();
							// The window is hidden, not closed, because RadWindow_Closed shuts the
							// whole application down.
							this.Visibility = Visibility.Hidden;
							WinMain mainWindow = new WinMain();
							mainWindow.Show();
							//记住本次登录的账号信息
							if (cb_check.IsChecked == true)
							{
								try
								{
									string strPath = AppDomain.CurrentDomain.BaseDirectory + "//temp.db";
									if (!File.Exists(strPath))
									{
										// File.Create returns an open stream, so it is closed at
										// once before StreamWriter opens the same path.
										File.Create(strPath).Close();
									}
									// Passing false overwrites the file, so it only ever holds the
									// latest login.
									StreamWriter streamWriter = new StreamWriter(strPath, false);
									// The "account|password" text is encrypted for the current
									// Windows user with no extra entropy, so ReadRememberedLogin
									// can only undo it under that same user scope.
									byte[] protectedLogin = ProtectedData.Protect(Encoding.UTF8.GetBytes(tb_account.Text + "|" + tb_password.Password), null, DataProtectionScope.CurrentUser);
									streamWriter.Write(Convert.ToBase64String(protectedLogin));
									streamWriter.Close();
									stopwatch.Stop();
								}
								catch
								{
									// Any failure in the write block, not only a permissions
									// error, shows this message, and the main window is already
									// open by then.
									MessageBox.Show("系统权限不足，请右键：使用管理员权限运行本程序。");
								}
							}
							else
							{
								// Unticking the box removes a saved login; File.Delete does
								// nothing if the file is absent.
								string strPath = AppDomain.CurrentDomain.BaseDirectory + "//temp.db";
								// 清除文件
								File.Delete(strPath);
							}
						}
						else
						{
							MessageBox.Show("账户或者密码错误！");
						}
					}
					else
					{
						MessageBox.Show("请输入账户密码！");
					}
				}
			);
		}

        private static string ReadRememberedLogin(string strPath)
        {
            // The read sits outside the try, so I/O errors reach the constructor.
            string text = File.ReadAllText(strPath);
            try
            {
                // The scope and null entropy must match the writer, or Unprotect throws.
                byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(text), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(data);
            }
            catch (FormatException)
            {
                // Text that is not Base64, such as a plain "user|pass" file, is returned unchanged
                // so the constructor can still split it.
                return text;
            }
            catch (CryptographicException)
            {
                // Base64 that will not decrypt, for example when it was protected under another
                // user, is also returned raw and used only if it contains "|".
                return text;
            }
        }

        private void RadButton_Click_1(object sender, RoutedEventArgs e)
        {
            // The registration dialog is modal and owned by this window; ShowDialog blocks until
            // it closes.
            WinRegistryUser winRegistryUser = new WinRegistryUser();
            winRegistryUser.Owner = this;
            winRegistryUser.ShowDialog();
        }

        private void RadWindow_Closed(object sender, WindowClosedEventArgs e)
        {
            // Environment.Exit follows Shutdown so the process ends even if hidden windows or
            // foreground threads would keep it alive.
            Application.Current.Shutdown();
            Environment.Exit(0);
        }
    }
}
