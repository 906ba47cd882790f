/*
 * Drives the main window's device detail panel and the log and message lists beside it. Log
 * records and customer messages are cached in ListAllLog and ListAllCustomerMessage under keys
 * made of device number, '|' and record ID. The loaders fetch them from Apps.client on pool
 * threads and add them under a lock. The list builders read them on the UI thread under the same
 * lock and keep only the chosen device's keys. UpdateDataItem fills the readings from the
 * dicDevicesLog entry and then rebuilds both lists. The selection handler records the clicked
 * device and clears every list's selection.
 */
using System;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using System.Data;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using MiriDor.LCService;
using System.Resources;
using MiriDor.Control;
using Telerik.Windows.Controls;
using Telerik.Windows;

namespace MiriDor
{
    /// <summary>
    /// WinMain.xaml 的交互逻辑
    /// </summary>
    public partial class WinMain : RadWindow
    {
        //更新显示数据项
        async void UpdateDataItem(string deviceNo, string deviceType)
        {
            // Blocks the calling thread for 100 ms, then hands the panel update to the UI thread
            // with a synchronous Invoke. Only after that does it start the two list refreshes, so
            // the readings are set before the lists are rebuilt. The lambda has no await and so
            // runs to its end inside Invoke. Exceptions that reach the catch are dropped without
            // notice, and the panel stays as it was.
            try
            {
                Thread.Sleep(100);
                this.Dispatcher.Invoke(async () =>
                {
                    // The empty DataItem is replaced when the key exists. When dicDevicesLog has
                    // no entry for deviceNo, neither branch below runs and the panel keeps
                    // whatever the previous device left on it.
                    DataItem data = new DataItem();
                    if (dicDevicesLog.ContainsKey(deviceNo))
                    {
                        data = dicDevicesLog[deviceNo];
                        // The all-zero date text marks a device that has not reported. Together
                        // with IsOnline it chooses between live readings and the zeroed panel in
                        // the else branch.
                        if (data.FirstDate != "0000-00-00 00:00:00" && data.IsOnline)
                        {
                            // Readings are shown as stored, units included. Only air pressure gets
                            // its unit added here, so a stored "5" shows as "5Bar".
                            tb_selectQieGeTemp.Text = data.QieGeTemp;
                            tb_selectJuJiaoTemp.Text = data.JuJiaoTemp;
                            tb_selectZhunZhiTemp.Text = data.ZhunZhiTemp;
                            tb_selectJuJiaoNoProtectTemp.Text = data.JuJiaoNoProtectTemp;
                            tb_selectPenZuiTemp.Text = data.PenZuiTemp;
                            tb_selectQieGeQiTiTemp.Text = data.QieGeQiTiTemp;
                            tb_selectShangBaoHuSanGuang.Text = data.ShangBaoHuSanGuang;
                            tb_selectXiaBaoHuSanGuang.Text = data.XiaBaoHuSanGuang;
                            tb_selectAir.Text = data.AirPressure + "Bar";
                            // Warning levels map 0 to green, 1 to orange and 2 to red. Any other
                            // value leaves the foreground unchanged from the device shown before.
                            // The same holds for every level check in this branch, including the
                            // three further down that test the levels in the order 0, 2, 1.
                            if (data.IsJuJiaoNoProtectYuJing == 0) { tb_selectJuJiaoNoProtectTemp.Foreground = Brushes.Green; }
                            else if (data.IsJuJiaoNoProtectYuJing == 1) { tb_selectJuJiaoNoProtectTemp.Foreground = Brushes.Orange; }
                            else if (data.IsJuJiaoNoProtectYuJing == 2) { tb_selectJuJiaoNoProtectTemp.Foreground = Brushes.Red; }
                            if (data.IsPenZuiYuJing == 0) { tb_selectPenZuiTemp.Foreground = Brushes.Green; }
                            else if (data.IsPenZuiYuJing == 1) { tb_selectPenZuiTemp.Foreground = Brushes.Orange; }
                            else if (data.IsPenZuiYuJing == 2) { tb_selectPenZuiTemp.Foreground = Brushes.Red; }
                            if (data.IsQieGeQiTiYuJing == 0) { tb_selectQieGeQiTiTemp.Foreground = Brushes.Green; }
                            else if (data.IsQieGeQiTiYuJing == 1) { tb_selectQieGeQiTiTemp.Foreground = Brushes.Orange; }
                            else if (data.IsQieGeQiTiYuJing == 2) { tb_selectQieGeQiTiTemp.Foreground = Brushes.Red; }
                            if (data.IsShangBaoHuSanGuang == 0) { tb_selectShangBaoHuSanGuang.Foreground = Brushes.Green; }
                            else if (data.IsShangBaoHuSanGuang == 1) { tb_selectShangBaoHuSanGuang.Foreground = Brushes.Orange; }
                            else if (data.IsShangBaoHuSanGuang == 2) { tb_selectShangBaoHuSanGuang.Foreground = Brushes.Red; }
                            if (data.IsXiaBaoHuSanGuang == 0) { tb_selectXiaBaoHuSanGuang.Foreground = Brushes.Green; }
                            else if (data.IsXiaBaoHuSanGuang == 1) { tb_selectXiaBaoHuSanGuang.Foreground = Brushes.Orange; }
                            else if (data.IsXiaBaoHuSanGuang == 2) { tb_selectXiaBaoHuSanGuang.Foreground = Brushes.Red; }

                            // Ruler is scaled by a factor picked by model family and
                            // DeviceGlassType. For example, an LCH20B with Ruler "2" and glass
                            // type 1 shows 2 × 6.25 = "12.50mm", and an LCK40 with the same values
                            // shows 2 × 6.5 = "13.00mm". A type outside both families, or a glass
                            // type outside 0 to 2, keeps the previous text.
                            if (data.DeviceType == "LCH15B" || data.DeviceType == "LCH20B" || data.DeviceType == "LCH30B")
                            {
                                if (data.DeviceGlassType == 0)
                                    tb_selectRuler.Text = (Convert.ToDouble(data.Ruler) * 4).ToString("0.00") + "mm";
                                else if (data.DeviceGlassType == 1)
                                    tb_selectRuler.Text = (Convert.ToDouble(data.Ruler) * 6.25).ToString("0.00") + "mm";
                                else if (data.DeviceGlassType == 2)
                                    tb_selectRuler.Text = (Convert.ToDouble(data.Ruler) * 9).ToString("0.00") + "mm";
                            }
                            else if (data.DeviceType == "LCH15" || data.DeviceType == "LCH20" || data.DeviceType == "LCH30" ||
                                    data.DeviceType == "LCK20" || data.DeviceType == "LCK30" || data.DeviceType == "LCK40" ||
                                    data.DeviceType == "LCK60")
                            {
                                if (data.DeviceGlassType == 0)
                                    tb_selectRuler.Text = (Convert.ToDouble(data.Ruler) * 4.5).ToString("0.00") + "mm";
                                else if (data.DeviceGlassType == 1)
                                    tb_selectRuler.Text = (Convert.ToDouble(data.Ruler) * 6.5).ToString("0.00") + "mm";
                                else if (data.DeviceGlassType == 2)
                                    tb_selectRuler.Text = (Convert.ToDouble(data.Ruler) * 7.5).ToString("0.00") + "mm";
                            }
                            // Only the exact stored word for closed counts as closed. Any other
                            // value, null included, is shown as open in red. The collision and
                            // leak fields below follow the same rule: only the exact word for
                            // normal is green, and everything else takes the fault word in red.
                            if (data.IsDrawer == "关闭")
                            {
                                tb_selectDarwer.Text = "关闭";
                                tb_selectDarwer.Foreground = Brushes.Green;
                            }
                            else
                            {
                                tb_selectDarwer.Text = "打开";
                                tb_selectDarwer.Foreground = Brushes.Red;
                            }

                            if (data.IsPengZhuang == "正常")
                            {
                                tb_selectPengZhuang.Text = "正常";
                                tb_selectPengZhuang.Foreground = Brushes.Green;
                            }
                            else
                            {
                                tb_selectPengZhuang.Text = "断开";
                                tb_selectPengZhuang.Foreground = Brushes.Red;
                            }
                            if (data.IsFindAir == "正常")
                            {
                                tb_selectLouQi.Text = "正常";
                                tb_selectLouQi.Foreground = Brushes.Green;
                            }
                            else
                            {
                                tb_selectLouQi.Text = "漏气";
                                tb_selectLouQi.Foreground = Brushes.Red;
                            }
                            if (data.IsOnline)
                            {
                                tb_online.Text = "在线";
                                tb_online.Foreground = Brushes.Green;
                            }
                            else
                            {
                                tb_online.Text = "离线";
                                tb_online.Foreground = Brushes.Red;
                            }
                            if (data.IsQieGeYuJing == 0) { tb_selectQieGeTemp.Foreground = Brushes.Green; }
                            else if (data.IsQieGeYuJing == 2) { tb_selectQieGeTemp.Foreground = Brushes.Red; }
                            else if (data.IsQieGeYuJing == 1) { tb_selectQieGeTemp.Foreground = Brushes.Orange; }


                            if (data.IsJuJiaoYuJing == 0) { tb_selectJuJiaoTemp.Foreground = Brushes.Green; }
                            else if (data.IsJuJiaoYuJing == 2) { tb_selectJuJiaoTemp.Foreground = Brushes.Red; }
                            else if (data.IsJuJiaoYuJing == 1) { tb_selectJuJiaoTemp.Foreground = Brushes.Orange; }
                            if (data.IsZhunZhiYuJing == 0) { tb_selectZhunZhiTemp.Foreground = Brushes.Green; }
                            else if (data.IsZhunZhiYuJing == 2) { tb_selectZhunZhiTemp.Foreground = Brushes.Red; }
                            else if (data.IsZhunZhiYuJing == 1) { tb_selectZhunZhiTemp.Foreground = Brushes.Orange; }
                            // EndDate is parsed from text and shown in a fixed 24-hour format.
                            // DateTime.Parse throws on text it cannot read.
                            tb_selectData.Text = DateTime.Parse(data.EndDate).ToString("yyyy-MM-dd HH:mm:ss");
                            tb_TotleDate.Text = data.TotalMinute;
                            // The side labels are bound using the deviceType argument and then
                            // coloured: gray when the record carries IsNull, green otherwise.
                            bindLeftLabelByDeviceType(deviceType, data);
                            if (data.IsNull || data.IsOnline == false)
                            {
                                fillGrayLeftLabelByDeviceType();
                            }
                            else fillGreenLeftLabelByDeviceType();
                        }
                        else
                        {
                            // Every reading is reset to a zero placeholder with its unit, so no
                            // value from the previously selected device remains. The side labels
                            // are then bound with zeros and grayed.
                            tb_online.Text = "离线";
                            tb_online.Foreground = Brushes.Red;
                            tb_selectQieGeTemp.Text = "0°C";
                            tb_selectJuJiaoTemp.Text = "0°C";
                            tb_selectZhunZhiTemp.Text = "0°C";
                            tb_selectJuJiaoNoProtectTemp.Text = "0°C";
                            tb_selectPenZuiTemp.Text = "0°C";
                            tb_selectQieGeQiTiTemp.Text = "0°C";
                            tb_selectShangBaoHuSanGuang.Text = "0cd";
                            tb_selectXiaBaoHuSanGuang.Text = "0cd";
                            tb_selectAir.Text = "0Bar";
                            tb_selectRuler.Text = "0.00mm";
                            tb_selectData.Text = "0000-00-00 00:00:00";
                            tb_TotleDate.Text = "0分钟";

                            bindLeftLabelByDeviceTypeWith0(deviceType);
                            fillGrayLeftLabelByDeviceType();
                        }

                    }



                });
                // Neither loader is awaited. Each one queues its work to the UI thread and
                // returns, so UpdateDataItem ends before the lists are rebuilt. Both run even when
                // dicDevicesLog had no entry.
                LoadErrorMessageTask(deviceNo, deviceType);
                LoadCustomerMessageTask(deviceNo);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes a console marker, then awaits a pool task that sleeps 20 ms and writes a second
        /// marker, then writes a third after the await. The markers appear in that order, the
        /// middle one from a pool thread. Being async void, it returns to its caller at the await.
        /// </summary>
        public async void DoMehotd()
        {
            Console.WriteLine("aysnc方法DoMehotd");
            await Task.Run(() =>
            {
                Thread.Sleep(20);
                Console.WriteLine("子线程执行1");

            });

            Console.WriteLine("子线程执行2");

        }
        /// <summary>
        /// Bulk load for every device in list. It makes one DeviceLog call per device, then one
        /// DeviceCustomerMessage call per device, and fills the two shared dictionaries without
        /// replacing keys already there. Returns to its caller at the await. An exception from any
        /// service call ends the load at the catch, and records already added stay.
        /// </summary>
        private async void LoadErrorLogAndMessageTaskFirst()
        {
            try
            {
                await Task.Run(() =>
                {
                    // Device numbers are copied to an array first, so both loops work from one
                    // snapshot of list taken on the pool thread.
                    string[] deviceList = list.Select(s => s.DeviceNo).ToArray();

                    foreach (string device in deviceList)
                    {
                        var deviceLogList = Apps.client.DeviceLog(new string[] { device }).ToList();
                        foreach (var deviceLog in deviceLogList)
                        {
                            // Keys are the device number, '|' and the record ID, so device "A1"
                            // with ID 7 gives "A1|7". Existing keys are skipped, so reloading adds
                            // only new records and never overwrites.
                            string sKey = device + "|" + deviceLog.ID.ToString();
                            // The lock covers the existence check and the add together, so a
                            // concurrent loader cannot insert the same key between them.
                            lock (ListAllLog)
                            if (!ListAllLog.ContainsKey(sKey))
                                ListAllLog.Add(sKey, deviceLog);
                        }
                    }
                    // Messages are fetched in a second pass, after all devices' logs, and only for
                    // the signed-in account's ID.
                    foreach (string device in deviceList)
                    {
                        var deviceMessageList = Apps.client.DeviceCustomerMessage(new string[] { device }, Apps.account.ID).ToList();
                        foreach (var message in deviceMessageList)
                        {
                            // Message keys follow the log key pattern with the message Id, so
                            // device "A1" with Id 3 gives "A1|3".
                            string sKey = device + "|" + message.Id.ToString();
                            lock (ListAllCustomerMessage)
                            if (!ListAllCustomerMessage.ContainsKey(sKey))
                                ListAllCustomerMessage.Add(sKey, message);
                        }
                    }
                    // Unlike the two dictionaries, this list is replaced as a whole rather than
                    // merged. It is requested once for the account, not per device.
                    ListAllCustomerMessageListView = Apps.client.DeviceCustomerMessageListView(Apps.account.ID).ToList();

                });
                // The one-second sleep runs after the await, on the thread the method resumes on,
                // and only on success.
                Thread.Sleep(1000);
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Single-device form of the log half of the bulk load: it fetches this device's logs and
        /// adds only keys not yet present. Customer messages are not refreshed here.
        /// </summary>
        private async void LoadErrorLogAndMessageTaskAddNewByDeviceNo(string DeviceNo)
        {
            try
            {
                await Task.Run(() =>
                {

                    var deviceLogList = Apps.client.DeviceLog(new string[] { DeviceNo }).ToList();
                    foreach (var deviceLog in deviceLogList)
                    {
                        string sKey = DeviceNo + "|" + deviceLog.ID.ToString();
                        lock (ListAllLog)
                        if (!ListAllLog.ContainsKey(sKey))
                        {
                            if (!ListAllLog.ContainsKey(sKey))
                                ListAllLog.Add(sKey, deviceLog);
                        }
                    }

                });
                // Like the bulk load, this sleep runs after the await completes, on the resuming
                // thread.
                Thread.Sleep(100);

            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// 更新设置报错日志
        /// </summary>
        /// <param name="deviceNo"></param>
        private async void LoadErrorMessageTask(string deviceNo, string DeviceType)
        {

            // Task.Run only queues a BeginInvoke, so the filtering and list building run on the UI
            // thread. The await finishes once the work is queued, not once it has run.
            await Task.Run(() =>
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // This fetch returns at its own await, so the list built below comes from what
                    // ListAllLog holds now. Records it adds may show up only on a later refresh.
                    LoadErrorLogAndMessageTaskAddNewByDeviceNo(deviceNo);
                    // Cleared first so entries from the previously chosen device do not remain.
                    error_List.Items.Clear();
                    // The query is deferred. It is sorted newest first only when ToArray runs
                    // inside the lock below, and the loop walks that copy rather than the live
                    // dictionary.
                    var bySortedDict = from objDict in ListAllLog orderby objDict.Value.CreateDate descending select objDict;

                    // The lock keeps the background loads from adding while the list is read.
                    lock (ListAllLog)
                    foreach (var deviceLog in bySortedDict.ToArray())
                    {
                        // The entry's key must be this device's number, '|' and the entry's ID. With
                        // no device chosen (an empty number) every entry is listed.
                        if (deviceNo != "" && deviceLog.Key != deviceNo + "|" + deviceLog.Value.ID)
                            continue;

                        LCService.DeviceLog log = deviceLog.Value;
                        // Per-model filters skip entries whose text contains any phrase in that
                        // family's list. A type outside the three groups sees every entry for its
                        // device.
                        if (DeviceType == "LCH15B" || DeviceType == "LCH20B" || DeviceType == "LCH30B")
                        {
                            if (log.LogContent.IndexOf("内部腔体") > -1 || log.LogContent.IndexOf("腔体内部") > -1)
                                continue;
                        }
                        if (DeviceType == "LCM08B")
                        {
                            if ((log.LogContent.IndexOf("内部腔体") > -1 || log.LogContent.IndexOf("腔体内部") > -1 || log.LogContent.IndexOf("聚焦镜") > -1 || log.LogContent.IndexOf("聚焦保护镜") > -1 || log.LogContent.IndexOf("切割气体") > -1 || log.LogContent.IndexOf("喷嘴") > -1 || log.LogContent.IndexOf("上保护污染") > -1 || log.LogContent.IndexOf("漏气") > -1 || log.LogContent.IndexOf("抽屉") > -1) || log.LogContent.IndexOf("电子尺") > -1)
                                continue;

                        }
                        if (DeviceType == "LCH15" || DeviceType == "LCH20" || DeviceType == "LCH30" ||
                                   DeviceType == "LCK20" || DeviceType == "LCK30" || DeviceType == "LCK40" ||
                                   DeviceType == "LCK60")
                        {
                            if ((log.LogContent.IndexOf("聚焦镜") > -1 || log.LogContent.IndexOf("切割气体") > -1 || log.LogContent.IndexOf("喷嘴") > -1 || log.LogContent.IndexOf("上保护污染") > -1) || log.LogContent.IndexOf("下保护污染") > -1)
                                continue;
                        }

                        TextBlock tb = new TextBlock();
                        // LogColor uses the same 0, 1, 2 colour mapping as the readings. Any other
                        // value keeps the TextBlock's default foreground.
                        if (log.LogColor == 0) { tb.Foreground = Brushes.Green; }
                        else if (log.LogColor == 1) { tb.Foreground = Brushes.Orange; }
                        else if (log.LogColor == 2) { tb.Foreground = Brushes.Red; }
                        // Each line is the creation time in a fixed 24-hour format, a full-width
                        // colon, the log text and a line break.
                        tb.Text = log.CreateDate.ToString("yyyy-MM-dd HH:mm:ss") + "：" + log.LogContent + "\r\n";

                        error_List.Items.Add(tb);
                    }
                }));
            });
        }

        /// <summary>
        /// 更新设置操作信息
        /// </summary>
        /// <param name="deviceNo"></param>
        private async void LoadCustomerMessageTask(string deviceNo)
        {

            // Same pattern as the error list: the work is only queued to the UI thread. No new
            // records are fetched and nothing is sorted, so messages appear in the dictionary's
            // own enumeration order.
            await Task.Run(() =>
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    message_List.Items.Clear();
                    lock (ListAllCustomerMessage)
                    foreach (var deviceMessage in ListAllCustomerMessage)
                    {
                        // Same key rule as the error list. An empty deviceNo lists every cached
                        // message.
                        if (deviceNo != "" && deviceMessage.Key != deviceNo + "|" + deviceMessage.Value.Id)
                            continue;

                        CustomerMessage log = deviceMessage.Value;
                        TextBlock tb = new TextBlock();
                        tb.Foreground = Brushes.Green;
                        // Every message is shown green, as CreateDate's default text, a full-width
                        // colon and the message.
                        tb.Text = log.CreateDate.ToString() + "：" + log.Message+ "\r\n";

                        message_List.Items.Add(tb);
                    }
                }));
            });
        }
        /// <summary>
        /// 初始化在线显示
        /// </summary>
        /// <param name="msg"></param>
        public void InitShowAlert(string msg)
        {
            // The icon is loaded through a pack URI, so msg.png must be built into the application
            // as a resource. The alert closes itself once ShowDuration has passed.
            desktopAlertManager.ShowAlert(new DesktopAlertParameters
            {
                Header = "你有新短消息",
                Content = msg,
                Icon = new Image
                {
                    Source = new BitmapImage(new Uri("pack://application:,,,/Resources/ICO/msg.png")),
                    Width = 48,
                    Height = 48
                },
                IconColumnWidth = 48,
                IconMargin = new Thickness(10, 0, 20, 0),
                CanAutoClose = true, //允许自动关闭
                ShowDuration = 5000           //显示时长5000ms
            }, true);
        }
        /// <summary>
        /// 单击Lable显示数据图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The sender must be a Label with a ToolTip set, and the ToolTip's text is what
            // WinViewData receives. Any other sender throws InvalidCastException, and a null
            // ToolTip throws NullReferenceException.
            Label tb = (Label)sender;

            WinViewData win = new WinViewData(tb.ToolTip.ToString());
            // ShowDialog blocks this handler until the data window closes.
            win.ShowDialog();
        }
        /// <summary>
        /// 添加、修改设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadButton_Click(object sender, RoutedEventArgs e)
        {
            // The main list and the eleven per-model lists are handed to WinAdd. _listData_Online
            // is not among them.
            WinAdd win = new WinAdd(_listData_All, _listData_LCK20, _listData_LCK30, _listData_LCK40, _listData_LCK60, _listData_LCH15,
                 _listData_LCH20, _listData_LCH30, _listData_LCH15B, _listData_LCH20B, _listData_LCH30B, _listData_LCM08B);
            win.ShowDialog();
        }

        private void _listData_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // Only a single added item is handled. The resets at the end of this method can raise
            // the event again with nothing added, and such a call only clears the selections
            // again.
            if (e.AddedItems.Count == 1)
            {
                DataItem dataTemp = (DataItem)(e.AddedItems[0]);

                // The current number is shifted to strLastDeviceNo before the new one is stored,
                // so the pair always holds the previous click and this one.
                strLastDeviceNo = strThisDeviceNo;
                strThisDeviceNo = dataTemp.DeviceNo;

                // The source list is found by its element name. A name with no case leaves
                // devicesTemp as a fresh empty ListBox, and the loop below then does nothing.
                string strName = ((FrameworkElement)e.OriginalSource).Name;
                ListBox devicesTemp = new ListBox();
                switch (strName)
                {
                    case "_listData_All":
                        devicesTemp = _listData_All;
                        break;
                    case "_listData_Online":
                        devicesTemp = _listData_Online;
                        break;
                    case "_listData_LCH15":
                        devicesTemp = _listData_LCH15;
                        break;
                    case "_listData_LCH20":
                        devicesTemp = _listData_LCH20;
                        break;
                    case "_listData_LCH30":
                        devicesTemp = _listData_LCH30;
                        break;
                    case "_listData_LCH15B":
                        devicesTemp = _listData_LCH15B;
                        break;
                    case "_listData_LCH20B":
                        devicesTemp = _listData_LCH20B;
                        break;
                    case "_listData_LCH30B":
                        devicesTemp = _listData_LCH30B;
                        break;
                    case "_listData_LCM08B":
                        devicesTemp = _listData_LCM08B;
                        break;
                    case "_listData_LCK20":
                        devicesTemp = _listData_LCK20;
                        break;
                    case "_listData_LCK30":
                        devicesTemp = _listData_LCK30;
                        break;
                    case "_listData_LCK40":
                        devicesTemp = _listData_LCK40;
                        break;
                    case "_listData_LCK60":
                        devicesTemp = _listData_LCK60;
                        break;
                }
                // Each item in that list whose DeviceNo matches refreshes its own online display
                // and recolours the side labels green when online, gray otherwise.
                foreach (DataItem item in devicesTemp.Items)
                {
                    if (item.DeviceNo == strThisDeviceNo)
                    {
                        item.ShowIsOnline(item.IsOnline);
                        if (item.IsOnline)
                            fillGreenLeftLabelByDeviceType();
                        else fillGrayLeftLabelByDeviceType();
                    }
                }

                getLastTitleStatus(dataTemp);
                isClickItem = 1;
            }
            // Clearing the selection in all thirteen lists lets the same device be clicked again
            // and raise the event anew.
            _listData_All.SelectedIndex = -1;
            _listData_Online.SelectedIndex = -1;
            _listData_LCH15.SelectedIndex = -1;
            _listData_LCH20.SelectedIndex = -1;
            _listData_LCH30.SelectedIndex = -1;
            _listData_LCH15B.SelectedIndex = -1;
            _listData_LCH20B.SelectedIndex = -1;
            _listData_LCH30B.SelectedIndex = -1;
            _listData_LCM08B.SelectedIndex = -1;
            _listData_LCK20.SelectedIndex = -1;
            _listData_LCK30.SelectedIndex = -1;
            _listData_LCK40.SelectedIndex = -1;
            _listData_LCK60.SelectedIndex = -1;
        }
    }
}
