/*
 * Saves a customer note for one device. The text is sent to the service with the account ID and a
 * share flag. On success, a matching local record is added to WinMain's message list, and the
 * device number is handed to WinMain through needFlashDeviceNo.
 */
using MiriDor;
using MiriDor.LCService;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Telerik.Windows.Controls;

namespace MiriDor
{
    /// <summary>
    /// WinShowMessage.xaml 的交互逻辑
    /// </summary>
    public partial class WinShowMessage : RadWindow
    {
        public WinShowMessage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 自定义设备编号
        /// </summary>
        /// <param name="strDeviceNo"></param>
        public WinShowMessage(string strDeviceNo)
        {
            InitializeComponent();
            //显示设备编号
            tb_DeviceNo.Text = strDeviceNo;
            //设置文本显示样式
            tb_CustomerMessage.TextWrapping = TextWrapping.Wrap;
        }

        //保存
        private void RadButton_Click(object sender, RoutedEventArgs e)
        {
            // Both the device number and the message are stored upper-cased, so a note typed as
            // "abc" is saved as "ABC".
            string strDeviceNo = tb_DeviceNo.Text.ToUpper();
            string strMessage = tb_CustomerMessage.Text.ToUpper();
            //情况1：保存至数据库
            int isShare = chb_IsShare.IsChecked.Value ? 1 : 0;
            int result = Apps.client.AddCustomerMessage(Apps.account.ID, strDeviceNo, strMessage, isShare);
            // Only result 0 is handled; any other code leaves the window open with no message.
            if (result == 0)
            {
                CustomerMessage cm = new CustomerMessage();
                // The local copy is given Id 0 rather than an ID returned from the service.
                cm.Id = 0;
                cm.CustomerId = Apps.account.ID;
                cm.DeviceNo = strDeviceNo;
                cm.Message = strMessage;
                cm.CreateDate = DateTime.Now;
                WinMain.ListAllCustomerMessageListView.Add(cm);
                MessageBox.Show("添加成功");
                //使用线程异步刷新消息(防止串口卡死通信线程)
                System.Threading.Tasks.Task.Run(() =>
                {
                    // The task only stores the device number in the static field, and the window
                    // closes without waiting for it.
                    WinMain.needFlashDeviceNo = strDeviceNo;
                });
                Close();
            }
        }
    }
}
