/*
 * Holds the state the windows share through static members (the device-type list, the logged-in
 * customer and one service client) and provides Confirm, which asks the user before running a
 * given action. Confirm runs the action only after the user confirms, and only when an account is
 * set. For the account named OBTARA, matched after upper-casing, a second dialog first asks for a
 * delete password, and the action runs only if the typed text matches it.
 */
using MiriDor.Control;
using MiriDor.LCService;
using MiriDor.Model;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Security.Cryptography;

namespace MiriDor
{
    /// <summary>
    /// 全局静态类
    /// </summary>
    public class Apps
    {
        //设备类型
        public static List<DeviceType> type;

        //当前登陆账户
        public static Customer account { get; set; }

        /// <summary>
        /// A single client object is created when Apps is first used, and every window here calls
        /// the service through it: WinAdd, WinRegistryUser, WinShowMessage and WinViewData.
        /// </summary>
        public static LCService.LCServiceClient client = new LCService.LCServiceClient();

        //自定义弹窗
        public static void Confirm(string msg, Action action)
        {
            // The first dialog is a yes/no prompt owned by the main window, and the action is
            // invoked only from its Closed callback.
            Telerik.Windows.Controls.RadWindow.Confirm(new Telerik.Windows.Controls.DialogParameters()
            {
                Header = "提示",
                Content = msg,
                Closed = (s, e) =>
                {
                    // Closing the dialog without choosing gives a null DialogResult, and choosing
                    // no gives false; neither case runs the action.
                    if (e.DialogResult != null)
                    {
                        if ((bool)e.DialogResult)
                        {
                            // With no logged-in account, a confirmed prompt does nothing.
                            if (account != null)
                            {
                                // Only this account gets the extra password prompt; any other
                                // logged-in account runs the action straight after the first
                                // confirmation.
                                if (account.Account.ToUpper() == "OBTARA")
                                {
                                    // The second dialog uses a TextBox as its content so the user
                                    // can type the password into it.
                                    Telerik.Windows.Controls.RadWindow.Confirm(new Telerik.Windows.Controls.DialogParameters()
                                    {
                                        Header = "请输入删除密码",
                                        Content = new System.Windows.Controls.TextBox
                                        {
                                            TextWrapping = System.Windows.TextWrapping.Wrap,
                                            VerticalAlignment = System.Windows.VerticalAlignment.Center
                                        },
                                        Closed = (s2, e2) =>
                                        {
                                            if (e2.DialogResult != null)
                                            {
                                                // The typed text is recovered from the dialog's
                                                // string form by removing the RadConfirm type-name
                                                // prefix and trimming spaces. It is then compared
                                                // with the fixed delete password by exact,
                                                // case-sensitive string equality.
                                                if ((bool)e2.DialogResult)
                                                {
                                                    //读取输入内容
                                                    string strValue = ((System.Windows.Controls.ContentControl)s2).Content.ToString().Replace("Telerik.Windows.Controls.RadConfirm:", "").Trim();
                                                    //删除密码
                                                    if (strValue == "DELETE_PASSWORD_PLACEHOLDER")
                                                    {
                                                        action.Invoke();
                                                    }
                                                    else
                                                    {
                                                        // A wrong password only shows an error prompt whose
                                                        // Closed handler is empty, so the action is not run
                                                        // and the user must start again from the first
                                                        // prompt.
                                                        Telerik.Windows.Controls.RadWindow.Confirm(new Telerik.Windows.Controls.DialogParameters()
                                                        {
                                                            Header = "提示",
                                                            Content = "密码错误",
                                                            Closed = (s3, e3) =>
                                                            {

                                                            }
                                                        });
                                                    }
                                                }
                                            }
                                        }
                                    });
                                }
                                else
                                {
                                    action.Invoke();
                                }
                            }

                        }
                    }
                },
                Owner = System.Windows.Application.Current.MainWindow
            });
        }
    }
}
