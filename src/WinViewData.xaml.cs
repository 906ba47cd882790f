/*
 * Shows the live state of one device. UseLoad fetches the newest data record and fills the status
 * fields, and LoadMessage fetches the device's log and lists each entry coloured by level. Both
 * run once in the constructor and then on every tick of a 3-second DispatcherTimer, which ticks on
 * the UI thread, so the handlers can update controls directly. A failed service call is caught and
 * only written to debug output. The status fields then keep their last values until the next tick.
 */
using MiriDor.LCService;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Telerik.Windows.Controls;

namespace MiriDor
{
    /// <summary>
    /// WinViewData.xaml 的交互逻辑
    /// </summary>
    public partial class WinViewData : RadWindow
    {
        /// <summary>
        /// deviceNo is set once in the constructor and used by both loaders on every call.
        /// </summary>
        DispatcherTimer dispatcherTimer;
        string deviceNo;
        /// <summary>
        /// The timer is created before InitializeComponent but started only after the first load.
        /// The data therefore appears at once and then refreshes every 3 seconds until the window
        /// closes.
        /// </summary>
        public WinViewData(string DeviceNo)
        {
            dispatcherTimer = new DispatcherTimer();
            dispatcherTimer.Interval = new TimeSpan(0, 0, 3); //启动定时器（每隔3秒钟）
            dispatcherTimer.Tick += DispatcherTimer_Tick;
            // Stopping the timer on Closed ends the refresh calls; otherwise the timer would keep
            // calling the service for a closed window.
            Closed += (sender, e) => dispatcherTimer.Stop();
            deviceNo = DeviceNo;
            InitializeComponent();
            UseLoad();
            LoadMessage();
            Header = DeviceNo + "：" + "设备详情";
            dispatcherTimer.Start();
        }

        private void DispatcherTimer_Tick(object sender, EventArgs e)
        {
            UseLoad();
            LoadMessage();
        }

        /// <summary>
        /// 加载设备提示信息
        /// </summary>
        private void LoadMessage()
        {
            // The list is cleared before each call, so every tick rebuilds it rather than
            // appending duplicates.
            error_List.Items.Clear();
            DeviceLog[] result;
            try
            {
                // The service takes an array of device numbers, so this one number is wrapped in a
                // one-element array.
                result = Apps.client.DeviceLog(new string[] { deviceNo });
            }
            catch (Exception)
            {
                // As in UseLoad, a failed call is only written to debug output and the timer keeps
                // running; the list stays empty until the next tick.
                Debug.WriteLine("Failed to Load Message");
                return;
            }
            result.ToList().ForEach(temp =>
            {
                TextBlock textBlock = new TextBlock();
                // LogColor values 0, 1 and 2 map to green, orange and red; any other value keeps
                // the TextBlock's default foreground.
                if (temp.LogColor == 0)
                {
                    textBlock.Foreground = System.Windows.Media.Brushes.Green;
                }
                else if (temp.LogColor == 1)
                {
                    textBlock.Foreground = System.Windows.Media.Brushes.Orange;
                }
                else if (temp.LogColor == 2)
                {
                    textBlock.Foreground = System.Windows.Media.Brushes.Red;
                }
                // Each entry shows its date, a full-width colon and the log content, followed by a
                // line break.
                textBlock.Text = temp.CreateDate.ToString() + "：" + temp.LogContent + "\r\n";
                error_List.Items.Add(textBlock);
            });
        }

        /// <summary>
        /// 加载设备具体实施参数
        /// </summary>
        private void UseLoad()
        {
            try
            {
                DeviceData result = Apps.client.DeviceDataTop1(deviceNo);
                // A null result leaves every field showing its previous value.
                if (result != null)
                {
                    var totalSeconds = (DateTime.Now - result.CreateDate).TotalSeconds;
                    // A device counts as online while its newest record is under 40 seconds old: a
                    // record 39 seconds old shows online, and at 40 seconds it shows offline.
                    if (totalSeconds >= 40)
                    {
                        lb_IsOnline.Text = "离线";
                        lb_IsOnline.Foreground = Brushes.Red;
                    }
                    else
                    {
                        lb_IsOnline.Text = "在线";
                        lb_IsOnline.Foreground = Brushes.Green;
                    }
                    //最近更新时间
                    lb_CreateDate.Text = result.CreateDate.ToString();
                    // The checkbox shows the inverse of IsDrawer.
                    cb_IsDrawer.IsChecked = !result.IsDrawer;
                    lb_Focus.Text = result.Focus.ToString();
                    lb_InternalHumidity.Text = result.InternalHumidity.ToString();
                    lb_InternalTemperature.Text = result.InternalTemperature.ToString();
                    lb_QGTemperature.Text = result.QGTemperature.ToString();
                    lb_ZZTemperature.Text = result.ZZTemperature.ToString();
                    lb_JJTemperature.Text = result.JJTemperature.ToString();
                    lb_AirPressure.Text = result.AirPressure.ToString();
                    cb_IsFindAir.IsChecked = result.IsFindAir;

                    // IsQieGe, IsZunZhi and IsJuJiao use the same 0/1/2 green/orange/red scale as
                    // the log. Any other value leaves the label with its previous colour.
                    if (result.IsQieGe == 0)
                        lb_QGTemperature.Foreground = System.Windows.Media.Brushes.Green;
                    else if (result.IsQieGe == 1)
                        lb_QGTemperature.Foreground = System.Windows.Media.Brushes.Orange;
                    else if (result.IsQieGe == 2)
                        lb_QGTemperature.Foreground = System.Windows.Media.Brushes.Red;

                    if (result.IsZunZhi == 0)
                        lb_ZZTemperature.Foreground = System.Windows.Media.Brushes.Green;
                    else if (result.IsZunZhi == 1)
                        lb_ZZTemperature.Foreground = System.Windows.Media.Brushes.Orange;
                    else if (result.IsZunZhi == 2)
                        lb_ZZTemperature.Foreground = System.Windows.Media.Brushes.Red;

                    if (result.IsJuJiao == 0)
                        lb_JJTemperature.Foreground = System.Windows.Media.Brushes.Green;
                    else if (result.IsJuJiao == 1)
                        lb_JJTemperature.Foreground = System.Windows.Media.Brushes.Orange;
                    else if (result.IsJuJiao == 2)
                        lb_JJTemperature.Foreground = System.Windows.Media.Brushes.Red;

                    // The boolean alarm flags show red when true and green when false.
                    if (!result.IsAirPressure)
                        lb_AirPressure.Foreground = System.Windows.Media.Brushes.Green;
                    else
                        lb_AirPressure.Foreground = System.Windows.Media.Brushes.Red;

                    if (!result.IsInternalTemperature)
                        lb_InternalTemperature.Foreground = System.Windows.Media.Brushes.Green;
                    else
                        lb_InternalTemperature.Foreground = System.Windows.Media.Brushes.Red;

                    if (!result.IsInternalHumidity)
                        lb_InternalHumidity.Foreground = System.Windows.Media.Brushes.Green;
                    else
                        lb_InternalHumidity.Foreground = System.Windows.Media.Brushes.Red;
                }
            }
            catch (Exception)
            {
                Debug.WriteLine("Failed to Load Item");
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {

        }
    }
}
