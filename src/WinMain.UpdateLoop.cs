/*
 * Runs a polling loop that, every UpdateOnceSecond seconds, refreshes the main window's tab
 * headers, the items of the list box behind the selected tab, the online list and the panel for
 * the selected device. Each pass reads the selected tab through the Dispatcher to pick a list box
 * and set the shared field strLastDeviceType. It then calls Apps.client outside the Dispatcher for
 * the customer's device info, the id list for that type and the newest data rows for those ids.
 * The rows update the matching DataItem objects and go to the Remove/Add helpers and
 * UpdateSearchDataByDeviceData, with the devices split by DeviceSatus. A pass ends by filling the
 * selected-device panel and calling LoadErrorMessageTask, with the fields list, dicDevicesLog,
 * isSearch and strThisDeviceNo shared with the rest of WinMain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MiriDor.Control;

namespace MiriDor
{
    /// <summary>
    /// Interaction logic for WinMain.xaml
    /// </summary>
    public partial class WinMain : Telerik.Windows.Controls.RadWindow
    {
        /// <summary>
        /// Never returns. Every access to a control goes through this.Dispatcher.Invoke, so the
        /// method can run on a thread other than the UI thread while the Apps.client calls between
        /// the Invoke blocks run on that same thread.
        /// </summary>
        private void UpdateData()
        {
            // No condition ends the loop; each pass is one full refresh, and one pass follows
            // another for as long as the method keeps running.
            while (true)
            {
                // The whole pass sits in one try, so any exception, including one thrown inside a
                // Dispatcher.Invoke delegate and rethrown here, is swallowed by the empty catch at
                // the bottom. The rest of that pass is skipped and the next pass begins with a new
                // sleep.
                try
                {
                    // 一次刷新的频度（单位：秒）
                    int waitTime = int.Parse(System.Configuration.ConfigurationManager.AppSettings["UpdateOnceSecond"]);
                    // The setting is read again on every pass, so a changed value takes effect on
                    // the next one. With UpdateOnceSecond = 5 each pass sleeps 5000 ms. If the
                    // setting is missing or not an integer, int.Parse throws before the sleep, and
                    // the catch at once starts the next pass.
                    Thread.Sleep(waitTime * 1000);
                    // Holds the list box whose items this pass updates. It stays null when the
                    // selected tab matches none of the header tests below, and then the rendering
                    // step breaks out at once.
                    System.Windows.Controls.ListBox tempListBox = null;

                    //获取当前被选中的页面
                    this.Dispatcher.Invoke(() =>
                    {
                        // Every model tab and the search tab get their name followed by their list
                        // box's current count. For example, 7 items in _listData_LCK20 give
                        // "LCK20(7)". These headers are also what the Contains tests below are
                        // matched against.
                        tab_All.Header = "全部设备(" + _listData_All.Items.Count.ToString() + ")";
                        tab_LCK20.Header = "LCK20(" + _listData_LCK20.Items.Count.ToString() + ")";
                        tab_LCK30.Header = "LCK30(" + _listData_LCK30.Items.Count.ToString() + ")";
                        tab_LCK40.Header = "LCK40(" + _listData_LCK40.Items.Count.ToString() + ")";
                        tab_LCK60.Header = "LCK60(" + _listData_LCK60.Items.Count.ToString() + ")";
                        tab_LCH15.Header = "LCH15(" + _listData_LCH15.Items.Count.ToString() + ")";
                        tab_LCH20.Header = "LCH20(" + _listData_LCH20.Items.Count.ToString() + ")";
                        tab_LCH30.Header = "LCH30(" + _listData_LCH30.Items.Count.ToString() + ")";
                        tab_LCH15B.Header = "LCH15B(" + _listData_LCH15B.Items.Count.ToString() + ")";
                        tab_LCH20B.Header = "LCH20B(" + _listData_LCH20B.Items.Count.ToString() + ")";
                        tab_LCH30B.Header = "LCH30B(" + _listData_LCH30B.Items.Count.ToString() + ")";
                        tab_LCM08B.Header = "LCM08B(" + _listData_LCM08B.Items.Count.ToString() + ")";
                        tab_Search.Header = "搜索(" + _listData_Search.Items.Count.ToString() + ")";

                        // The cast assumes every tab in tabMain is a RadTabItem. If nothing is
                        // selected, item is null and the Header access throws, which ends the pass
                        // through the catch.
                        Telerik.Windows.Controls.RadTabItem item = (Telerik.Windows.Controls.RadTabItem)tabMain.SelectedItem;
                        // The header tests run in this order on purpose. The "在线设备" header carries
                        // the last model's prefix, such as "LCK30在线设备(4)", so it is tested before
                        // any model name. Contains("LCH15") also matches a header such as
                        // "LCH15B(3)", so each B model must be tested before its plain model.
                        if (item.Header.ToString().Contains("全部设备"))
                        {
                            // The "全部设备" tab queries with the type "ONLINE" and gives the online
                            // tab a header with no model prefix, for example "在线设备(3)".
                            strLastDeviceType = "ONLINE";
                            tab_Online.Header = "在线设备(" + _listData_Online.Items.Count.ToString() + ")";
                            tempListBox = _listData_All;
                        }
                        else if (item.Header.ToString().Contains("在线设备"))
                        {
                            // This branch leaves strLastDeviceType as the last model tab set it,
                            // so the online tab keeps querying that model's ids. The header keeps
                            // everything before the first "(" and swaps in the new count:
                            // "LCK30在线设备(4)" with 6 online items becomes "LCK30在线设备(6)". If the
                            // header held no "(", IndexOf returns -1 and Substring throws.
                            String strOnlineHeader = tab_Online.Header.ToString();
                            int intOnlineHeader = strOnlineHeader.IndexOf("(");
                            tab_Online.Header = strOnlineHeader.Substring(0, intOnlineHeader) + "(" + _listData_Online.Items.Count.ToString() + ")";
                            tempListBox = _listData_Online;
                        }
                        else if (item.Header.ToString().Contains("LCK20"))
                        {
                            // Each model branch sets the same three things: the type string later
                            // sent to DeviceIdListByCustomerId, an online-tab header prefixed with
                            // the model name, and the list box to render. A new model branch needs
                            // all three and must respect the test order noted above.
                            strLastDeviceType = "LCK20";
                            tab_Online.Header = "LCK20在线设备(" + _listData_Online.Items.Count.ToString() + ")";
                            tempListBox = _listData_LCK20;
                        }
                        else if (item.Header.ToString().Contains("LCK30"))
                        {
                            strLastDeviceType = "LCK30";
                            tab_Online.Header = "LCK30在线设备(" + _listData_Online.Items.Count.ToString() + ")";
                            tempListBox = _listData_LCK30;
                        }
                        else if (item.Header.ToString().Contains("LCK40"))
                        {
                            strLastDeviceType = "LCK40";
                            tab_Online.Header = "LCK40在线设备(" + _listData_Online.Items.Count.ToString() + ")";
                            tempListBox = _listData_LCK40;
                        }
                        else if (item.Header.ToString().Contains("LCK60"))
                        {
                            strLastDeviceType = "LCK60";
                            tab_Online.Header = "LCK60在线设备(" + _listData_Online.Items.Count.ToString() + ")";
                            tempListBox = _listData_LCK60;
                        }
                        else if (item.Header.ToString().Contains("LCH15B"))
                        {
                            strLastDeviceType = "LCH15B";
                            tab_Online.Header = "LCH15B在线设备(" + _listData_Online.Items.Count.ToString() + ")";
                            tempListBox = _listData_LCH15B;
                        }
                        else if (item.Header.ToString().Contains("LCH20B"))
                        {
                            strLastDeviceType = "LCH20B";
                            tab_Online.Header = "LCH20B在线设备(" + _listData_Online.Items.Count.ToString() + ")";
                            tempListBox = _listData_LCH20B;
                        }
                        else if (item.Header.ToString().Contains("LCH30B"))
                        {
                            strLastDeviceType = "LCH30B";
                            tab_Online.Header = "LCH30B在线设备(" + _listData_Online.Items.Count.ToString() + ")";
                            tempListBox = _listData_LCH30B;
                        }
                        else if (item.Header.ToString().Contains("LCM08B"))
                        {
                            strLastDeviceType = "LCM08B";
                            tab_Online.Header = "LCM08B在线设备(" + _listData_Online.Items.Count.ToString() + ")";
                            tempListBox = _listData_LCM08B;
                        }
                        else if (item.Header.ToString().Contains("LCH15"))
                        {
                            strLastDeviceType = "LCH15";
                            tab_Online.Header = "LCH15在线设备(" + _listData_Online.Items.Count.ToString() + ")";
                            tempListBox = _listData_LCH15;
                        }
                        else if (item.Header.ToString().Contains("LCH20"))
                        {
                            strLastDeviceType = "LCH20";
                            tab_Online.Header = "LCH20在线设备(" + _listData_Online.Items.Count.ToString() + ")";
                            tempListBox = _listData_LCH20;
                        }
                        else if (item.Header.ToString().Contains("LCH30"))
                        {
                            strLastDeviceType = "LCH30";
                            tab_Online.Header = "LCH30在线设备(" + _listData_Online.Items.Count.ToString() + ")";
                            tempListBox = _listData_LCH30;
                        }
                    });

                    //设备列表
                    list = Apps.client.GetDeviceInfoByCustomerID(Apps.account.ID).OrderByDescending(c => c.DeviceNo).ToList();

                    // Asks for the ids of this customer's devices of the selected type, or
                    // "ONLINE" from the 全部设备 tab, and joins them with commas. For example, ids 12,
                    // 7 and 3 give "12,7,3". An empty result gives "".
                    int[] tempDevices = Apps.client.DeviceIdListByCustomerId(Apps.account.ID, strLastDeviceType).ToArray();
                    string lastStringIds = string.Join(",", tempDevices);

                    // With no ids, the online list is emptied and the count in its header is
                    // forced to zero. The pass then still goes on and requests data with the empty
                    // id string.
                    if (lastStringIds == "")
                    {
                        this.Dispatcher.Invoke(() =>
                        {
                            _listData_Online.Items.Clear();

                            int intzaixian = tab_Online.Header.ToString().IndexOf("在线设备");
                            // "LCK20在线设备(5)" becomes "LCK20在线设备(0)". A header without "在线设备" is
                            // written back unchanged.
                            tab_Online.Header = intzaixian > -1 ? tab_Online.Header.ToString().Substring(0, intzaixian) + "在线设备(0)" : tab_Online.Header.ToString();
                        });
                    }

                    // Fetches the newest data rows for the joined ids. Every later step reads
                    // these rows: the list items, the online and offline helpers and the
                    // selected-device panel.
                    LCService.DeviceData[] DataList = Apps.client.DeviceDataTop1ListByStrListId(lastStringIds);
                    // While a search is active (isSearch == 1), the rows from the id list are
                    // thrown away and replaced by the rows for strThisDeviceNo alone. Only that
                    // device's items can then find data in the loops below.
                    if (isSearch == 1)//搜索里面的任一 设备一直 滚动刷新
                    {
                        string[] devices = new string[] { strThisDeviceNo };
                        DataList = Apps.client.DeviceDataTop1List(devices);
                    }

                    // A null result skips all list updates for this pass. The selected-device
                    // block below still runs.
                    if (DataList != null)
                    {
                        //在线渲染
                        while (true)
                        {
                            // The while (true) with a break at the end runs its body at most once.
                            // Its break statements act as early exits, here when there is no list
                            // box or it is empty.
                            if (tempListBox == null || tempListBox.Items.Count == 0)
                            {
                                break;
                            }

                            // The items are copied to an array on the UI thread, and the loop
                            // walks that copy. The Dispatcher is not held for the whole loop, and
                            // items added or removed meanwhile do not disturb the iteration.
                            // Cast<DataItem> throws if an item of another type is in the list.
                            foreach (DataItem di in this.Dispatcher.Invoke(() => tempListBox.Items.Cast<DataItem>().ToArray()))
                            {
                                string deviceNo = "";
                                // DataItem is read through the Dispatcher, so its DeviceNo is
                                // copied into a local before the data lookup runs on this thread.
                                this.Dispatcher.Invoke(() =>
                                {
                                    deviceNo = di.DeviceNo;
                                });

                                // The device number must match exactly, including case. Of several
                                // rows for one device, the one with the latest CreateDate is
                                // taken. With no row, the item is left as it is but is still
                                // recorded in dicDevicesLog below.
                                LCService.DeviceData data = DataList.Where(s => s.DeviceNo == deviceNo).OrderByDescending(c => c.CreateDate).FirstOrDefault();

                                if (data != null)
                                {
                                    this.Dispatcher.Invoke(() =>
                                    {
                                        //上面的文字和下面的数据形成对应关系
                                        LCService.DeviceInfo device = list.Where(s => s.DeviceNo == deviceNo ||
                                        s.DeviceNo.ToLower() == deviceNo.ToLower()).FirstOrDefault();

                                        // An item is refreshed only if its own DeviceNo equals the
                                        // device's number exactly and it is already marked online.
                                        // Once IsOnline becomes false below, later passes skip the
                                        // item until other code sets it back.
                                        if (device != null && di.DeviceNo == device.DeviceNo && di.IsOnline)
                                        {
                                            // These fields are written for every device type. The
                                            // switch below then overwrites or blanks some of them
                                            // per type.
                                            di.JuJiaoTemp = data.JJTemperature.ToString() + "°C";
                                            di.IsJuJiaoYuJing = data.IsJuJiao;
                                            di.QieGeTemp = data.QGTemperature.ToString() + "°C";
                                            di.IsQieGeYuJing = data.IsQieGe;
                                            di.ZhunZhiTemp = data.ZZTemperature.ToString() + "°C";
                                            di.IsZhunZhiYuJing = data.IsZunZhi;
                                            // The air pressure is first written without a unit.
                                            // The B models and LCM08B rewrite it with "Bar", and
                                            // the default branch keeps the bare number. For
                                            // example, 0.6 shows as "0.6" on an LCK20 item and
                                            // "0.6Bar" on an LCH20B item.
                                            di.AirPressure = data.AirPressure.ToString();
                                            di.Ruler = data.Focus.ToString();
                                            di.IsDrawer = data.IsDrawer ? "打开" : "关闭";
                                            di.IsPengZhuang = data.IsTouch ? "断开" : "正常";
                                            di.IsFindAir = data.IsFindAir ? "漏气" : "正常";
                                            di.CustomerMessage = CheckCustomerMessage(device);
                                            di.EndDate = data.CreateDate.ToString("yyyy-MM-dd HH:mm:ss");
                                            di.OnlyEndDate = data.CreateDate.ToString("yyyy-MM-dd");
                                            // Convert.ToBoolean on a number gives false for 0 and
                                            // true for any other value. A device reported offline
                                            // therefore clears the item's flag here, after its
                                            // values were written.
                                            di.IsOnline = Convert.ToBoolean(device.DeviceSatus);

                                            switch (device.DeviceType)
                                            {
                                                // The three B models show the two "cd" readings and
                                                // the extra temperatures with their flags, and blank
                                                // the inside temperature and humidity with "-" and
                                                // false. Each flag uses .Value, so a null flag
                                                // throws, which ends the pass through the outer
                                                // catch.
                                                case "LCH15B":
                                                case "LCH20B":
                                                case "LCH30B":
                                                    di.ShangBaoHuSanGuang = data.SBHSGValue.ToString() + "cd";
                                                    di.IsShangBaoHuSanGuang = Convert.ToInt32(data.IsSBHSG.Value);
                                                    di.XiaBaoHuSanGuang = data.XBHSGValue.ToString() + "cd";
                                                    di.IsXiaBaoHuSanGuang = Convert.ToInt32(data.IsXBHSG.Value);
                                                    di.JuJiaoNoProtectTemp = data.JJNPTemperature.ToString() + "°C";
                                                    di.IsJuJiaoNoProtectYuJing = Convert.ToInt32(data.IsJJNP.Value);
                                                    di.PenZuiTemp = data.PZTemperature.ToString() + "°C";
                                                    di.IsPenZuiYuJing = Convert.ToInt32(data.IsPZ.Value);
                                                    di.QieGeQiTiTemp = data.QGQTTemperature.ToString() + "°C";
                                                    di.IsQieGeQiTiYuJing = Convert.ToInt32(data.IsQGQT.Value);
                                                    di.AirPressure = data.AirPressure.ToString() + "Bar";
                                                    di.InsideHumidity = "-";
                                                    di.InsideTemp = "-";
                                                    di.IsShiDuWenDu = false;
                                                    di.IsShidu = false;
                                                    break;

                                                // LCM08B keeps the QieGe and ZhunZhi temperatures,
                                                // the lower "cd" reading and air pressure. It
                                                // replaces every other reading with "-" and its flag
                                                // with 0, including the JuJiao values set above for
                                                // all types.
                                                case "LCM08B":
                                                    di.QieGeTemp = data.QGTemperature.ToString() + "°C";
                                                    di.ZhunZhiTemp = data.ZZTemperature.ToString() + "°C";
                                                    di.XiaBaoHuSanGuang = data.XBHSGValue.ToString() + "cd";
                                                    di.AirPressure = data.AirPressure.ToString() + "Bar";
                                                    di.IsXiaBaoHuSanGuang = Convert.ToInt32(data.IsXBHSG.Value);
                                                    di.IsZhunZhiYuJing = data.IsZunZhi;
                                                    di.JuJiaoTemp = "-";
                                                    di.IsJuJiaoYuJing = 0;
                                                    di.ShangBaoHuSanGuang = "-";
                                                    di.IsShangBaoHuSanGuang = 0;
                                                    di.JuJiaoNoProtectTemp = "-";
                                                    di.IsJuJiaoNoProtectYuJing = 0;
                                                    di.PenZuiTemp = "-";
                                                    di.IsPenZuiYuJing = 0;
                                                    di.QieGeQiTiTemp = "-";
                                                    di.IsQieGeQiTiYuJing = 0;
                                                    di.InsideHumidity = "-";
                                                    di.InsideTemp = "-";
                                                    di.IsShiDuWenDu = false;
                                                    di.IsShidu = false;
                                                    break;

                                                // Every other type, including the LCK models and
                                                // plain LCH15/20/30, blanks the B-only readings and
                                                // shows the internal humidity and temperature with
                                                // their flags.
                                                default:
                                                    di.ShangBaoHuSanGuang = "-";
                                                    di.IsShangBaoHuSanGuang = 0;
                                                    di.XiaBaoHuSanGuang = "-";
                                                    di.IsXiaBaoHuSanGuang = 0;
                                                    di.JuJiaoNoProtectTemp = "-";
                                                    di.IsJuJiaoNoProtectYuJing = 0;
                                                    di.PenZuiTemp = "-";
                                                    di.IsPenZuiYuJing = 0;
                                                    di.QieGeQiTiTemp = "-";
                                                    di.IsQieGeQiTiYuJing = 0;
                                                    di.InsideHumidity = data.InternalHumidity.ToString() + "%";
                                                    di.InsideTemp = data.InternalTemperature.ToString() + "°C";
                                                    di.IsShiDuWenDu = data.IsInternalTemperature;
                                                    di.IsShidu = data.IsInternalHumidity;
                                                    break;
                                            }
                                        }
                                    });
                                }

                                // Removing before Add keeps exactly one entry per device number in
                                // dicDevicesLog, pointing at the newest DataItem. Add alone would
                                // throw on a duplicate key. This runs on the polling thread,
                                // outside the Dispatcher.
                                if (dicDevicesLog.ContainsKey(deviceNo))
                                {
                                    dicDevicesLog.Remove(deviceNo);
                                }

                                dicDevicesLog.Add(deviceNo, di);
                            }

                            break;
                        }

                        //离线
                        while (true)
                        {
                            // Devices with DeviceSatus 0 are handed, with this pass's data rows,
                            // to RemoveOnlineItemByDeviceData. Status values other than 0 and 1
                            // fall into neither this list nor the online list below.
                            List<LCService.DeviceInfo> offList = list.Where(s => s.DeviceSatus == 0).ToList();

                            if (offList.Count > 0)
                            {
                                RemoveOnlineItemByDeviceData(DataList, offList);
                            }

                            break;
                        }

                        //在线
                        while (true)
                        {
                            // Devices with DeviceSatus 1 go to both Add helpers.
                            // UpdateSearchDataByDeviceData runs on every pass that has data, even
                            // when no device is online.
                            List<LCService.DeviceInfo> onList = list.Where(s => s.DeviceSatus == 1).ToList();
                            if (onList.Count > 0)
                            {
                                AddOnlineItemByDeviceData(DataList, onList);
                                AddOnlineSelfListItemByDeviceData(DataList, onList);
                            }
                            UpdateSearchDataByDeviceData();
                            break;
                        }
                    }

                    this.Dispatcher.Invoke(() =>
                    {
                        //当前被选中的设备
                        string strThisLastDeviceNo = string.IsNullOrEmpty(strThisDeviceNo) ? tb_selectDeviceNo.Text.ToUpper() : strThisDeviceNo.ToUpper();
                        // Stays "" unless the selected number matches a device below. Both values
                        // are passed to LoadErrorMessageTask at the end of the pass. The number
                        // comes from strThisDeviceNo, or from the tb_selectDeviceNo text when that
                        // field is empty, and is uppercased in either case.
                        string strThisLastDeviceType = "";

                        // The panel is filled only when strThisDeviceNo is set. A number taken
                        // only from the text box reaches LoadErrorMessageTask and changes nothing
                        // on the panel.
                        if (!string.IsNullOrEmpty(strThisDeviceNo))
                        {
                            // Matching is by the selected number without regard to case. The first
                            // hit in list order (DeviceNo descending) wins.
                            LCService.DeviceInfo tempDeviceInfo = list.Where(s => strThisLastDeviceNo == s.DeviceNo.ToUpper()).FirstOrDefault();
                            if (tempDeviceInfo != null)
                            {
                                strThisLastDeviceType = tempDeviceInfo.DeviceType;

                                // The data lookup also ignores case and takes the row with the
                                // latest CreateDate. DataList must be non-null here, or Where
                                // throws and the pass ends through the catch.
                                LCService.DeviceData data = DataList.Where(s => strThisLastDeviceNo == s.DeviceNo.ToUpper()).OrderByDescending(c => c.CreateDate).FirstOrDefault();
                                // Live values are shown only for a device with a data row and
                                // DeviceSatus 1. Any other case goes to the else branch, which
                                // shows zero placeholders and the device's LastEndDate.
                                if (data != null && tempDeviceInfo != null && tempDeviceInfo.DeviceSatus == 1)
                                {
                                    //大屏、查询
                                    tb_selectQieGeTemp.Text = data.QGTemperature.ToString() + "°C";
                                    tb_selectJuJiaoTemp.Text = data.JJTemperature.ToString() + "°C";
                                    tb_selectZhunZhiTemp.Text = data.ZZTemperature.ToString() + "°C";
                                    tb_selectJuJiaoNoProtectTemp.Text = data.JJNPTemperature.ToString() + "°C";
                                    tb_selectPenZuiTemp.Text = data.PZTemperature.ToString() + "°C";
                                    tb_selectQieGeQiTiTemp.Text = data.QGQTTemperature.ToString() + "°C";
                                    tb_selectShangBaoHuSanGuang.Text = data.SBHSGValue.ToString() + "cd";
                                    tb_selectXiaBaoHuSanGuang.Text = data.XBHSGValue.ToString() + "cd";
                                    tb_selectInsideTemp.Text = data.InternalTemperature.ToString() + "°C";
                                    tb_selectInsideHumidty.Text = data.InternalHumidity.ToString() + "%";
                                    tb_selectAir.Text = data.AirPressure.ToString() + "Bar";

                                    // Each warning flag maps 0 to green, 1 to orange and 2 to red.
                                    // Any other value, or null on a nullable flag, leaves the
                                    // colour from the previous pass.
                                    if (data.IsJJNP == 0)
                                    {
                                        tb_selectJuJiaoNoProtectTemp.Foreground = System.Windows.Media.Brushes.Green;
                                    }
                                    else if (data.IsJJNP == 1)
                                    {
                                        tb_selectJuJiaoNoProtectTemp.Foreground = System.Windows.Media.Brushes.Orange;
                                    }
                                    else if (data.IsJJNP == 2)
                                    {
                                        tb_selectJuJiaoNoProtectTemp.Foreground = System.Windows.Media.Brushes.Red;
                                    }
                                    if (data.IsPZ == 0)
                                    {
                                        tb_selectPenZuiTemp.Foreground = System.Windows.Media.Brushes.Green;
                                    }
                                    else if (data.IsPZ == 1)
                                    {
                                        tb_selectPenZuiTemp.Foreground = System.Windows.Media.Brushes.Orange;
                                    }
                                    else if (data.IsPZ == 2)
                                    {
                                        tb_selectPenZuiTemp.Foreground = System.Windows.Media.Brushes.Red;
                                    }
                                    if (data.IsQGQT == 0)
                                    {
                                        tb_selectQieGeQiTiTemp.Foreground = System.Windows.Media.Brushes.Green;
                                    }
                                    else if (data.IsQGQT == 1)
                                    {
                                        tb_selectQieGeQiTiTemp.Foreground = System.Windows.Media.Brushes.Orange;
                                    }
                                    else if (data.IsQGQT == 2)
                                    {
                                        tb_selectQieGeQiTiTemp.Foreground = System.Windows.Media.Brushes.Red;
                                    }

                                    // The ruler text is Focus times a factor chosen by model group
                                    // and DeviceGlassType, printed with two decimals. For example,
                                    // Focus 2 on an LCH20B with glass type 1 gives 12.5 and
                                    // "12.50mm", and Focus 2 on an LCK30 with glass type 0 gives 9
                                    // and "9.00mm".
                                    if (tempDeviceInfo.DeviceType == "LCH15B" ||
                                        tempDeviceInfo.DeviceType == "LCH20B" ||
                                        tempDeviceInfo.DeviceType == "LCH30B")
                                    {
                                        if (tempDeviceInfo.DeviceGlassType == 0)
                                        {
                                            tb_selectRuler.Text = (data.Focus * 4).ToString("0.00") + "mm";
                                        }
                                        else if (tempDeviceInfo.DeviceGlassType == 1)
                                        {
                                            tb_selectRuler.Text = (data.Focus * 6.25).ToString("0.00") + "mm";
                                        }
                                        else if (tempDeviceInfo.DeviceGlassType == 2)
                                        {
                                            tb_selectRuler.Text = (data.Focus * 9).ToString("0.00") + "mm";
                                        }
                                    }
                                    else if (tempDeviceInfo.DeviceType == "LCH15" ||
                                        tempDeviceInfo.DeviceType == "LCH20" ||
                                        tempDeviceInfo.DeviceType == "LCH30" ||
                                        tempDeviceInfo.DeviceType == "LCK20" ||
                                        tempDeviceInfo.DeviceType == "LCK30" ||
                                        tempDeviceInfo.DeviceType == "LCK40" ||
                                        tempDeviceInfo.DeviceType == "LCK60")
                                    {
                                        if (tempDeviceInfo.DeviceGlassType == 0)
                                        {
                                            tb_selectRuler.Text = (data.Focus * 4.5).ToString("0.00") + "mm";
                                        }
                                        else if (tempDeviceInfo.DeviceGlassType == 1)
                                        {
                                            tb_selectRuler.Text = (data.Focus * 6.5).ToString("0.00") + "mm";
                                        }
                                        else if (tempDeviceInfo.DeviceGlassType == 2)
                                        {
                                            tb_selectRuler.Text = (data.Focus * 7.5).ToString("0.00") + "mm";
                                        }
                                    }

                                    // The three boolean states use two fixed texts each, green for
                                    // false and red for true, matching the texts the list items
                                    // get above.
                                    if (data.IsDrawer == false)
                                    {
                                        tb_selectDarwer.Text = "关闭";
                                        tb_selectDarwer.Foreground = System.Windows.Media.Brushes.Green;
                                    }
                                    else
                                    {
                                        tb_selectDarwer.Text = "打开";
                                        tb_selectDarwer.Foreground = System.Windows.Media.Brushes.Red;
                                    }

                                    if (data.IsTouch == false)
                                    {
                                        tb_selectPengZhuang.Text = "正常";
                                        tb_selectPengZhuang.Foreground = System.Windows.Media.Brushes.Green;
                                    }
                                    else
                                    {
                                        tb_selectPengZhuang.Text = "断开";
                                        tb_selectPengZhuang.Foreground = System.Windows.Media.Brushes.Red;
                                    }

                                    if (data.IsFindAir == false)
                                    {
                                        tb_selectLouQi.Text = "正常";
                                        tb_selectLouQi.Foreground = System.Windows.Media.Brushes.Green;
                                    }
                                    else
                                    {
                                        tb_selectLouQi.Text = "漏气";
                                        tb_selectLouQi.Foreground = System.Windows.Media.Brushes.Red;
                                    }
                                    if (tempDeviceInfo.DeviceSatus == 1)
                                    {
                                        tb_online.Text = "在线";
                                        tb_online.Foreground = System.Windows.Media.Brushes.Green;
                                    }
                                    else
                                    {
                                        tb_online.Text = "离线";
                                        tb_online.Foreground = System.Windows.Media.Brushes.Red;
                                    }

                                    // The three main temperature flags follow the same 0 green, 1
                                    // orange, 2 red mapping, with the tests written in 0, 2, 1
                                    // order.
                                    if (data.IsQieGe == 0)
                                    {
                                        tb_selectQieGeTemp.Foreground = System.Windows.Media.Brushes.Green;
                                    }
                                    else if (data.IsQieGe == 2)
                                    {
                                        tb_selectQieGeTemp.Foreground = System.Windows.Media.Brushes.Red;
                                    }
                                    else if (data.IsQieGe == 1)
                                    {
                                        tb_selectQieGeTemp.Foreground = System.Windows.Media.Brushes.Orange;
                                    }
                                    if (data.IsJuJiao == 0)
                                    {
                                        tb_selectJuJiaoTemp.Foreground = System.Windows.Media.Brushes.Green;
                                    }
                                    else if (data.IsJuJiao == 2)
                                    {
                                        tb_selectJuJiaoTemp.Foreground = System.Windows.Media.Brushes.Red;
                                    }
                                    else if (data.IsJuJiao == 1)
                                    {
                                        tb_selectJuJiaoTemp.Foreground = System.Windows.Media.Brushes.Orange;
                                    }
                                    if (data.IsZunZhi == 0)
                                    {
                                        tb_selectZhunZhiTemp.Foreground = System.Windows.Media.Brushes.Green;
                                    }
                                    else if (data.IsZunZhi == 2)
                                    {
                                        tb_selectZhunZhiTemp.Foreground = System.Windows.Media.Brushes.Red;
                                    }
                                    else if (data.IsZunZhi == 1)
                                    {
                                        tb_selectZhunZhiTemp.Foreground = System.Windows.Media.Brushes.Orange;
                                    }
                                    if (data.IsJJNP == 0)
                                    {
                                        tb_selectJuJiaoNoProtectTemp.Foreground = System.Windows.Media.Brushes.Green;
                                    }
                                    else if (data.IsJJNP == 2)
                                    {
                                        tb_selectJuJiaoNoProtectTemp.Foreground = System.Windows.Media.Brushes.Red;
                                    }
                                    else if (data.IsJJNP == 1)
                                    {
                                        tb_selectJuJiaoNoProtectTemp.Foreground = System.Windows.Media.Brushes.Orange;
                                    }
                                    tb_selectData.Text = data.CreateDate.ToString("yyyy-MM-dd HH:mm:ss");
                                    // Apps.client.GetDeviceHourAmount is called inside
                                    // Dispatcher.Invoke, so the UI thread waits for it to return.
                                    // Its result is shown with "分钟" appended.
                                    tb_TotleDate.Text = Apps.client.GetDeviceHourAmount(data.DeviceNo) + "分钟";

                                    // The left labels are bound from the type and data row, then
                                    // coloured according to DeviceSatus.
                                    bindLeftLabelByDeviceType(tempDeviceInfo.DeviceType, data);

                                    if (tempDeviceInfo.DeviceSatus == 1)
                                    {
                                        fillGreenLeftLabelByDeviceType();
                                    }
                                    else
                                    {
                                        fillGrayLeftLabelByDeviceType();
                                    }
                                }
                                else
                                {
                                    //离线
                                    tb_online.Text = "离线";
                                    // The else branch shows fixed zero values in the same units as
                                    // the live branch, and takes the timestamp and hour total from
                                    // the device record instead of a data row.
                                    tb_online.Foreground = System.Windows.Media.Brushes.Red;

                                    tb_selectQieGeTemp.Text = "0°C";
                                    tb_selectJuJiaoTemp.Text = "0°C";
                                    tb_selectZhunZhiTemp.Text = "0°C";
                                    tb_selectJuJiaoNoProtectTemp.Text = "0°C";
                                    tb_selectPenZuiTemp.Text = "0°C";
                                    tb_selectQieGeQiTiTemp.Text = "0°C";
                                    tb_selectShangBaoHuSanGuang.Text = "0cd";
                                    tb_selectXiaBaoHuSanGuang.Text = "0cd";
                                    tb_selectInsideTemp.Text = "0°C";
                                    tb_selectInsideHumidty.Text = "0%";
                                    tb_selectAir.Text = "0Bar";
                                    tb_selectRuler.Text = "0.00mm";
                                    tb_selectData.Text = tempDeviceInfo.LastEndDate.ToString("yyyy-MM-dd HH:mm:ss");
                                    tb_TotleDate.Text = Apps.client.GetDeviceHourAmount(tempDeviceInfo.DeviceNo) + "分钟";
                                    if (tempDeviceInfo != null)
                                    {
                                        // The left labels get zero values for the device's type.
                                        bindLeftLabelByDeviceTypeWith0(tempDeviceInfo.DeviceType);
                                    }
                                }
                            }
                        }

                        // Called on every pass that gets this far, even when no device is
                        // selected. In that case it gets the uppercased text-box value and an
                        // empty type.
                        LoadErrorMessageTask(strThisLastDeviceNo, strThisLastDeviceType);
                    });
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
