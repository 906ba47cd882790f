/*
 * Keeps the main window's device rows in step with the latest readings from the service. Each
 * reading or device record becomes a DataItem row that is added, replaced in place or removed
 * across one ListBox per device model and the shared online, search and all-device lists. Every
 * list-changing entry point wraps its work in Dispatcher.Invoke, so the ListBoxes are changed on
 * the UI thread, and use times are read from deviceDataAndUseTime. Search fills _listData_Search,
 * and a chosen row goes to getLastTitleStatus, which redraws the title, status and model picture.
 */
using MiriDor.LCService;
using MiriDor.Control;
using MiriDor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Telerik.Windows.Controls;

namespace MiriDor
{
    /// <summary>
    /// WinMain.xaml 的交互逻辑
    /// </summary>
    public partial class WinMain : RadWindow
    {
        /// <summary>
        /// 标题动态处理显示
        /// </summary>
        /// <param name="item"></param>
        private void getLastTitleStatus(DataItem item)
        {
            // The shown type text starts as the model name. It is replaced only when Apps.type has
            // an entry for this model whose GlassTypes contain an ID equal to
            // item.DeviceGlassType. For example, a model with an empty GlassTypes list keeps its
            // model name.
            string DeviceGlassType = item.DeviceType;
            // Each nested check repeats the same FirstOrDefault lookup. The Count test stops the
            // glass search on an empty list, and only the innermost line changes the text.
            if (Apps.type.FirstOrDefault(s => s.TypeName == item.DeviceType) != null)
            {
                if (Apps.type.FirstOrDefault(s => s.TypeName == item.DeviceType).GlassTypes.Count > 0)
                {
                    if (Apps.type.FirstOrDefault(s => s.TypeName == item.DeviceType).GlassTypes.FirstOrDefault(s => s.ID == item.DeviceGlassType) != null)
                    {
                        DeviceGlassType = Apps.type.FirstOrDefault(s => s.TypeName == item.DeviceType).GlassTypes.FirstOrDefault(s => s.ID == item.DeviceGlassType).Description;
                    }
                }
            }
            // For a device number N with glass description D, the title reads 当前设备:N, two spaces,
            // then D. The full number also goes into the data view's tooltip.
            tb_selectDeviceNo.Text = "当前设备:" + item.DeviceNo + "  " + DeviceGlassType;
            lb_viewData.ToolTip = item.DeviceNo;
            // Status text and colour follow only item.IsOnline: green 在线 or red 离线.
            if (item.IsOnline)
            {
                tb_online.Text = "在线";
                tb_online.Foreground = Brushes.Green;
            }
            else
            {
                tb_online.Text = "离线";
                tb_online.Foreground = Brushes.Red;
            }
            // Each of the eleven known models loads <model>_Online.png or <model>_Offline.png from
            // Resources\Images under the application base directory, and records that path and
            // model in strThisDevicePic and strThisDevicePicType. Any other model leaves the logo
            // and both fields as they were.
            if (item.DeviceType == "LCK20")
            {
                string path = "";
                if (item.IsOnline)
                    path = AppDomain.CurrentDomain.BaseDirectory + "Resources\\Images\\LCK20_Online.png";
                else
                    path = AppDomain.CurrentDomain.BaseDirectory + "Resources\\Images\\LCK20_Offline.png";
                // The path is built from the base directory, so the Uri is absolute and the
                // picture is read from that file on disk.
                Uri uri = new Uri(path, System.UriKind.Absolute);
                BitmapImage bean = new BitmapImage(uri);
                img_Logo.Source = bean;
                strThisDevicePic = path;
                strThisDevicePicType = "LCK20";
            }
            else if (item.DeviceType == "LCK30")
            {
                string path = "";
                if (item.IsOnline)
                    path = AppDomain.CurrentDomain.BaseDirectory + "Resources\\Images\\LCK30_Online.png";
                else
                    path = AppDomain.CurrentDomain.BaseDirectory + "Resources\\Images\\LCK30_Offline.png";
                Uri uri = new Uri(path, System.UriKind.Absolute);
                BitmapImage bean = new BitmapImage(uri);
                img_Logo.Source = bean;
                strThisDevicePic = path;
                strThisDevicePicType = "LCK30";
            }
            else if (item.DeviceType == "LCK40")
            {
                string path = "";
                if (item.IsOnline)
                    path = AppDomain.CurrentDomain.BaseDirectory + "Resources\\Images\\LCK40_Online.png";
                else
                    path = AppDomain.CurrentDomain.BaseDirectory + "Resources\\Images\\LCK40_Offline.png";
                Uri uri = new Uri(path, System.UriKind.Absolute);
                BitmapImage bean = new BitmapImage(uri);
                img_Logo.Source = bean;
                strThisDevicePic = path;
                strThisDevicePicType = "LCK40";
            }
            else if (item.DeviceType == "LCK60")
            {
                string path = "";
                if (item.IsOnline)
                    path = AppDomain.CurrentDomain.BaseDirectory + "Resources\\Images\\LCK60_Online.png";
                else
                    path = AppDomain.CurrentDomain.BaseDirectory + "Resources\\Images\\LCK60_Offline.png";
                Uri uri = new Uri(path, System.UriKind.Absolute);
                BitmapImage bean = new BitmapImage(uri);
                img_Logo.Source = bean;
                strThisDevicePic = path;
                strThisDevicePicType = "LCK60";
            }
            else if (item.DeviceType == "LCH15")
            {
                string path = "";
                if (item.IsOnline)
                    path = AppDomain.CurrentDomain.BaseDirectory + "Resources\\Images\\LCH15_Online.png";
                else
                    path = AppDomain.CurrentDomain.BaseDirectory + "Resources\\Images\\LCH15_Offline.png";
                Uri uri = new Uri(path, System.UriKind.Absolute);
                BitmapImage bean = new BitmapImage(uri);
                img_Logo.Source = bean;
                strThisDevicePic = path;
                strThisDevicePicType = "LCH15";
            }
            else if (item.DeviceType == "LCH20")
            {
                string path = "";
                if (item.IsOnline)
                    path = AppDomain.CurrentDomain.BaseDirectory + "Resources\\Images\\LCH20_Online.png";
                else
                    path = AppDomain.CurrentDomain.BaseDirectory + "Resources\\Images\\LCH20_Offline.png";
                Uri uri = new Uri(path, System.UriKind.Absolute);
                BitmapImage bean = new BitmapImage(uri);
                img_Logo.Source = bean;
                strThisDevicePic = path;
                strThisDevicePicType = "LCH20";
            }
            else if (item.DeviceType == "LCH30")
            {
                string path = "";
                if (item.IsOnline)
                    path = AppDomain.CurrentDomain.BaseDirectory + "Resources\\Images\\LCH30_Online.png";
                else
                    path = AppDomain.CurrentDomain.BaseDirectory + "Resources\\Images\\LCH30_Offline.png";
                Uri uri = new Uri(path, System.UriKind.Absolute);
                BitmapImage bean = new BitmapImage(uri);
                img_Logo.Source = bean;
                strThisDevicePic = path;
                strThisDevicePicType = "LCH30";
            }
            else if (item.DeviceType == "LCH15B")
            {
                string path = "";
                if (item.IsOnline)
                    path = AppDomain.CurrentDomain.BaseDirectory + "Resources\\Images\\LCH15B_Online.png";
                else
                    path = AppDomain.CurrentDomain.BaseDirectory + "Resources\\Images\\LCH15B_Offline.png";
                Uri uri = new Uri(path, System.UriKind.Absolute);
                BitmapImage bean = new BitmapImage(uri);
                img_Logo.Source = bean;
                strThisDevicePic = path;
                strThisDevicePicType = "LCH15B";
            }
            else if (item.DeviceType == "LCH20B")
            {
                string path = "";
                if (item.IsOnline)
                    path = AppDomain.CurrentDomain.BaseDirectory + "Resources\\Images\\LCH20B_Online.png";
                else
                    path = AppDomain.CurrentDomain.BaseDirectory + "Resources\\Images\\LCH20B_Offline.png";
                Uri uri = new Uri(path, System.UriKind.Absolute);
                BitmapImage bean = new BitmapImage(uri);
                img_Logo.Source = bean;
                strThisDevicePic = path;
                strThisDevicePicType = "LCH20B";
            }
            else if (item.DeviceType == "LCH30B")
            {
                string path = "";
                if (item.IsOnline)
                    path = AppDomain.CurrentDomain.BaseDirectory + "Resources\\Images\\LCH30B_Online.png";
                else
                    path = AppDomain.CurrentDomain.BaseDirectory + "Resources\\Images\\LCH30B_Offline.png";
                Uri uri = new Uri(path, System.UriKind.Absolute);
                BitmapImage bean = new BitmapImage(uri);
                img_Logo.Source = bean;
                strThisDevicePic = path;
                strThisDevicePicType = "LCH30B";
            }
            else if (item.DeviceType == "LCM08B")
            {
                string path = "";
                if (item.IsOnline)
                    path = AppDomain.CurrentDomain.BaseDirectory + "Resources\\Images\\LCM08B_Online.png";
                else
                    path = AppDomain.CurrentDomain.BaseDirectory + "Resources\\Images\\LCM08B_Offline.png";
                Uri uri = new Uri(path, System.UriKind.Absolute);
                BitmapImage bean = new BitmapImage(uri);
                img_Logo.Source = bean;
                strThisDevicePic = path;
                strThisDevicePicType = "LCM08B";
            }
            // Runs after the title and picture are set, and passes the same device number and
            // model to UpdateDataItem.
            UpdateDataItem(item.DeviceNo, item.DeviceType);
        }

        /// <summary>
        /// 根据设备数据添加在线表项
        /// </summary>
        /// <param name="DataList"></param>
        private void AddOnlineItemByDeviceData(DeviceData[] DataList,List<DeviceInfo> listDeviceInfo)
        {
            // Invoke runs the whole pass synchronously on the UI thread, so the caller waits until
            // every row in this batch has been added or refreshed.
            this.Dispatcher.Invoke(new Action(() =>
            {
                // t is reused for each new device. tList collects the devices not yet in
                // _listData_Online, so they are added only after the whole batch has been scanned.
                Tuple<DeviceInfo, DeviceData> t = null;
                List<Tuple<DeviceInfo, DeviceData>> tList = new List<Tuple<DeviceInfo, DeviceData>>();
                foreach (DeviceData d in DataList)
                {
                    // The reading is matched to its device record by exact DeviceNo. The record's
                    // DeviceNo, not the reading's, is then used for every lookup below.
                    DeviceInfo deviceInfo = listDeviceInfo.FirstOrDefault(s => s.DeviceNo == d.DeviceNo);
                    // Presence is tested against _listData_Online, not against the model's own
                    // list.
                    int indexLine = getOnlineIndex(_listData_Online, deviceInfo.DeviceNo, out bool IsOnline);
                    MyDeviceUseTime MyDeviceUseTimeData = new MyDeviceUseTime();
                    // A fresh MyDeviceUseTime (use time 0) is the fallback when the dictionary or
                    // its list is null, or when the list has no entry for this device.
                    if (deviceDataAndUseTime != null)
                        if (deviceDataAndUseTime.myDeviceUseTime != null)
                            MyDeviceUseTimeData = deviceDataAndUseTime.myDeviceUseTime.FirstOrDefault(s => s.DeviceNo == deviceInfo.DeviceNo) ?? MyDeviceUseTimeData;
                    //新的数据，有可能设备是新上线
                    if (indexLine == -1)
                    {
                        // Devices missing from the online list are only collected here, routed by
                        // the reading's DeviceType. A type outside the eleven listed is skipped.
                        switch (d.DeviceType)
                        {
                            case "LCK20":
                                t = new Tuple<DeviceInfo, DeviceData>(deviceInfo, d);
                                tList.Add(t);
                                break;
                            case "LCK30":
                                t = new Tuple<DeviceInfo, DeviceData>(deviceInfo, d);
                                tList.Add(t);
                                break;
                            case "LCK40":
                                t = new Tuple<DeviceInfo, DeviceData>(deviceInfo, d);
                                tList.Add(t);
                                break;
                            case "LCK60":
                                t = new Tuple<DeviceInfo, DeviceData>(deviceInfo, d);
                                tList.Add(t);
                                break;
                            case "LCH15":
                                t = new Tuple<DeviceInfo, DeviceData>(deviceInfo, d);
                                tList.Add(t);
                                break;
                            case "LCH20":
                                t = new Tuple<DeviceInfo, DeviceData>(deviceInfo, d);
                                tList.Add(t);
                                break;
                            case "LCH30":
                                t = new Tuple<DeviceInfo, DeviceData>(deviceInfo, d);
                                tList.Add(t);
                                break;
                            case "LCH15B":
                                t = new Tuple<DeviceInfo, DeviceData>(deviceInfo, d);
                                tList.Add(t);
                                break;
                            case "LCH20B":
                                t = new Tuple<DeviceInfo, DeviceData>(deviceInfo, d);
                                tList.Add(t);
                                break;
                            case "LCH30B":
                                t = new Tuple<DeviceInfo, DeviceData>(deviceInfo, d);
                                tList.Add(t);
                                break;
                            case "LCM08B":
                                t = new Tuple<DeviceInfo, DeviceData>(deviceInfo, d);
                                tList.Add(t);
                                break;
                        }
                    }
                    else
                    {
                        // For a device already in the online list, its row in the model's own list
                        // is replaced. UseTime is divided by 60 with integer division, so 150
                        // becomes "2" and 59 becomes "0". If the model list has no row for this
                        // device, updateListBoxItem changes nothing.
                        switch (d.DeviceType)
                        {
                            case "LCK20":
                                updateListBoxItem(_listData_LCK20, d, deviceInfo, (MyDeviceUseTimeData.UseTime / 60).ToString());
                                break;
                            case "LCK30":
                                updateListBoxItem(_listData_LCK30, d, deviceInfo, (MyDeviceUseTimeData.UseTime / 60).ToString());
                                break;
                            case "LCK40":
                                updateListBoxItem(_listData_LCK40, d, deviceInfo, (MyDeviceUseTimeData.UseTime / 60).ToString());
                                break;
                            case "LCK60":
                                updateListBoxItem(_listData_LCK60, d, deviceInfo, (MyDeviceUseTimeData.UseTime / 60).ToString());
                                break;
                            case "LCH15":
                                updateListBoxItem(_listData_LCH15, d, deviceInfo, (MyDeviceUseTimeData.UseTime / 60).ToString());
                                break;
                            case "LCH20":
                                updateListBoxItem(_listData_LCH20, d, deviceInfo, (MyDeviceUseTimeData.UseTime / 60).ToString());
                                break;
                            case "LCH30":
                                updateListBoxItem(_listData_LCH30, d, deviceInfo, (MyDeviceUseTimeData.UseTime / 60).ToString());
                                break;
                            case "LCH15B":
                                updateListBoxItem(_listData_LCH15B, d, deviceInfo, (MyDeviceUseTimeData.UseTime / 60).ToString());
                                break;
                            case "LCH20B":
                                updateListBoxItem(_listData_LCH20B, d, deviceInfo, (MyDeviceUseTimeData.UseTime / 60).ToString());
                                break;
                            case "LCH30B":
                                updateListBoxItem(_listData_LCH30B, d, deviceInfo, (MyDeviceUseTimeData.UseTime / 60).ToString());
                                break;
                            case "LCM08B":
                                updateListBoxItem(_listData_LCM08B, d, deviceInfo, (MyDeviceUseTimeData.UseTime / 60).ToString());
                                break;
                        }
                    }
                }
                // In the second pass, the K models go through CheckLCKDataItemAdd, the H models
                // (with and without B) through CheckLCHDataItemAdd, and LCM08B through
                // CheckLCMDataItemAdd. Each call also receives the whole batch DataList.
                if (tList.Count > 0)
                {
                    foreach (Tuple<DeviceInfo, DeviceData> t1 in tList)
                    {
                        MyDeviceUseTime MyDeviceUseTimeData = deviceDataAndUseTime?.myDeviceUseTime?.FirstOrDefault(s => s.DeviceNo == t1.Item1.DeviceNo) ?? new MyDeviceUseTime();
                        // This switch is on the device record's DeviceType rather than the
                        // reading's. A reading and record that disagree on model are therefore
                        // routed by the record here, but by the reading in the first loop.
                        switch (t1.Item1.DeviceType)
                        {
                            case "LCK20":
                                // Each new device gets its own UseTime / 60, looked up above.
                                CheckLCKDataItemAdd(_listData_LCK20, t1.Item2, t1.Item1, DataList, (MyDeviceUseTimeData.UseTime / 60).ToString());
                                break;
                            case "LCK30":
                                CheckLCKDataItemAdd(_listData_LCK30, t1.Item2, t1.Item1, DataList, (MyDeviceUseTimeData.UseTime / 60).ToString());
                                break;
                            case "LCK40":
                                CheckLCKDataItemAdd(_listData_LCK40, t1.Item2, t1.Item1, DataList, (MyDeviceUseTimeData.UseTime / 60).ToString());
                                break;
                            case "LCK60":
                                CheckLCKDataItemAdd(_listData_LCK60, t1.Item2, t1.Item1, DataList, (MyDeviceUseTimeData.UseTime / 60).ToString());
                                break;
                            case "LCH15":
                                CheckLCHDataItemAdd(_listData_LCH15, t1.Item2, t1.Item1, DataList, (MyDeviceUseTimeData.UseTime / 60).ToString());
                                break;
                            case "LCH20":
                                CheckLCHDataItemAdd(_listData_LCH20, t1.Item2, t1.Item1, DataList, (MyDeviceUseTimeData.UseTime / 60).ToString());
                                break;
                            case "LCH30":
                                CheckLCHDataItemAdd(_listData_LCH30, t1.Item2, t1.Item1, DataList, (MyDeviceUseTimeData.UseTime / 60).ToString());
                                break;
                            case "LCH15B":
                                CheckLCHDataItemAdd(_listData_LCH15B, t1.Item2, t1.Item1, DataList, (MyDeviceUseTimeData.UseTime / 60).ToString());
                                break;
                            case "LCH20B":
                                CheckLCHDataItemAdd(_listData_LCH20B, t1.Item2, t1.Item1, DataList, (MyDeviceUseTimeData.UseTime / 60).ToString());
                                break;
                            case "LCH30B":
                                CheckLCHDataItemAdd(_listData_LCH30B, t1.Item2, t1.Item1, DataList, (MyDeviceUseTimeData.UseTime / 60).ToString());
                                break;
                            case "LCM08B":
                                CheckLCMDataItemAdd(_listData_LCM08B, t1.Item2, t1.Item1, DataList, (MyDeviceUseTimeData.UseTime / 60).ToString());
                                break;
                        }
                    }
                }
            }));
        }

        /// <summary>
        /// 用新数据原位刷新列表中该设备的行
        /// </summary>
        private void updateListBoxItem(ListBox listBox, DeviceData data, DeviceInfo deviceInfo, string useTime)
        {
            // getOnlineIndex returns the last row with this exact DeviceNo, so when a number
            // appears twice only the later row is refreshed.
            int index = getOnlineIndex(listBox, deviceInfo.DeviceNo);
            // The row is swapped for a newly built DataItem rather than edited, so the new row
            // carries its own delete and remark handlers. useTime is parsed back to int; for
            // example "2" becomes 2 and is shown as 2分钟. A negative index means there is no row,
            // and the list is left alone.
            if (index >= 0)
                listBox.Items[index] = getDataItemByDeviceData(data, new DataItem(), deviceInfo, Convert.ToInt32(useTime));
        }

        /// <summary>
        /// 根据设备数据添加需要查看的左侧导航表
        /// </summary>
        /// <param name="DataList"></param>
        private void AddOnlineSelfListItemByDeviceData(DeviceData[] DataList,List<DeviceInfo> listDeviceInfo)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                // Returns without doing anything until use-time data has been loaded, even though
                // the use-time list is only passed through to removeListBoxItem.
                if (deviceDataAndUseTime == null) return;
                if (deviceDataAndUseTime.myDeviceUseTime == null) return;
                List<MyDeviceUseTime> DataListDeviceUseTimeAll = deviceDataAndUseTime.myDeviceUseTime;
                Tuple<DeviceInfo, DeviceData> t = null;
                List<Tuple<DeviceInfo, DeviceData>> tList = new List<Tuple<DeviceInfo, DeviceData>>();
                foreach (DeviceData d in DataList)
                {
                    DeviceInfo deviceInfo = listDeviceInfo.FirstOrDefault(s => s.DeviceNo == d.DeviceNo);
                    // Only devices found in _listData_Online lead to a removeListBoxItem pass over
                    // their model's list; devices absent from it are skipped.
                    int indexLine = getOnlineIndex(_listData_Online, deviceInfo.DeviceNo, out bool IsOnline);
                    //需要看到的列中存在该数据，有可能设备是新上线
                    if (indexLine != -1)
                    {
                        // Routing is by the device record's DeviceType; a model outside the eleven
                        // listed triggers no pass.
                        switch (deviceInfo.DeviceType)
                        {
                            case "LCK20":
                                removeListBoxItem(_listData_LCK20, deviceInfo, DataListDeviceUseTimeAll);
                                break;
                            case "LCK30":
                                removeListBoxItem(_listData_LCK30, deviceInfo, DataListDeviceUseTimeAll);
                                break;
                            case "LCK40":
                                removeListBoxItem(_listData_LCK40, deviceInfo, DataListDeviceUseTimeAll);
                                break;
                            case "LCK60":
                                removeListBoxItem(_listData_LCK60, deviceInfo, DataListDeviceUseTimeAll);
                                break;
                            case "LCH15":
                                removeListBoxItem(_listData_LCH15, deviceInfo, DataListDeviceUseTimeAll);
                                break;
                            case "LCH20":
                                removeListBoxItem(_listData_LCH20, deviceInfo, DataListDeviceUseTimeAll);
                                break;
                            case "LCH30":
                                removeListBoxItem(_listData_LCH30, deviceInfo, DataListDeviceUseTimeAll);
                                break;
                            case "LCH15B":
                                removeListBoxItem(_listData_LCH15B, deviceInfo, DataListDeviceUseTimeAll);
                                break;
                            case "LCH20B":
                                removeListBoxItem(_listData_LCH20B, deviceInfo, DataListDeviceUseTimeAll);
                                break;
                            case "LCH30B":
                                removeListBoxItem(_listData_LCH30B, deviceInfo, DataListDeviceUseTimeAll);
                                break;
                            case "LCM08B":
                                removeListBoxItem(_listData_LCM08B, deviceInfo, DataListDeviceUseTimeAll);
                                break;
                        }
                    }
                }
            }));
        }
        /// <summary>
        /// 根据设备数据添加搜索内容-at_DataItem_Stand
        /// </summary>
        private void UpdateSearchDataByDeviceData()
        {
            // Invoke blocks the calling thread until RefreshSearchItem has run on the UI thread.
            this.Dispatcher.Invoke(new Action(() =>
            {
                RefreshSearchItem();
            }));
        }

        /// <summary>
        /// 查找数据项是否存在，返回index
        /// </summary>
        /// <param name="listData_Online"></param>
        /// <param name="DeviceNo"></param>
        /// <returns></returns>
        private int getOnlineIndex(ListBox listData_Online, String DeviceNo)
        {
            // Scans every row and keeps overwriting count, so the result is the index of the last
            // row whose DeviceNo equals the key by case-sensitive ==, or -1 when none does. For
            // rows A, B, A searched for A, the result is 2. Each item is cast to DataItem, so the
            // ListBox must hold only DataItem rows.
            int i = 0;
            int count = -1;
            foreach (DataItem item in listData_Online.Items)
            {
                if (DeviceNo == item.DeviceNo)
                    count = i;
                i = i + 1;
            }
            return count;
        }

        /// <summary>
        /// 查找数据项是否存在，返回index
        /// </summary>
        /// <param name="listData_Online"></param>
        /// <param name="DeviceNo"></param>
        /// <returns></returns>
        private int getOnlineIndex(ListBox listData_Online, String DeviceNo, out bool IsOnline)
        {
            // IsOnline starts false, so a miss returns -1 with false. On a hit, IsOnline carries
            // the flag of the same last matching row whose index is returned.
            IsOnline = false;
            int i = 0;
            int count = -1;
            foreach (DataItem item in listData_Online.Items)
            {
                if (DeviceNo == item.DeviceNo)
                {
                    count = i;
                    IsOnline = item.IsOnline;
                }
                i = i + 1;
            }
            return count;
        }

        /// <summary>
        /// 在线的删除 - listData_Online.Items
        /// </summary>
        private void RemoveOnlineItemByDeviceData(DeviceData[] DataList, List<DeviceInfo> listDeviceInfo)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                // Nothing is removed until use-time data has been loaded into
                // deviceDataAndUseTime.
                if (deviceDataAndUseTime == null) return;
                if (deviceDataAndUseTime.myDeviceUseTime == null) return;
                List<MyDeviceUseTime> DataListDeviceUseTimeAll = deviceDataAndUseTime.myDeviceUseTime;
                // Each device record triggers one removeListBoxItem pass over its model's list,
                // and each pass removes at most one row, so a batch of n records can remove up to
                // n rows.
                foreach (DeviceInfo item in listDeviceInfo)
                {
                    // A model not named below keeps this new empty ListBox, so removeListBoxItem
                    // finds nothing to remove for it.
                    ListBox thisListBox = new ListBox();
                    switch (item.DeviceType)
                    {
                        case "LCK20":
                            thisListBox = _listData_LCK20;
                            break;
                        case "LCK30":
                            thisListBox = _listData_LCK30;
                            break;
                        case "LCK40":
                            thisListBox = _listData_LCK40;
                            break;
                        case "LCK60":
                            thisListBox = _listData_LCK60;
                            break;
                        case "LCH15":
                            thisListBox = _listData_LCH15;
                            break;
                        case "LCH20":
                            thisListBox = _listData_LCH20;
                            break;
                        case "LCH30":
                            thisListBox = _listData_LCH30;
                            break;
                        case "LCH15B":
                            thisListBox = _listData_LCH15B;
                            break;
                        case "LCH20B":
                            thisListBox = _listData_LCH20B;
                            break;
                        case "LCH30B":
                            thisListBox = _listData_LCH30B;
                            break;
                        case "LCM08B":
                            thisListBox = _listData_LCM08B;
                            break;
                    }
                    removeListBoxItem(thisListBox, item, DataListDeviceUseTimeAll);
                }
            }));
        }

        /// <summary>
        /// 在线的删除 - listData_SelfList.Items
        /// </summary>
        private void RemoveSelfListItemByDeviceData(DeviceData[] DataList, List<DeviceInfo> listDeviceInfo)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                // Works like the online variant: with no use-time data loaded the pass is skipped
                // entirely, and otherwise each device record gets one removal pass over its
                // model's list.
                if (deviceDataAndUseTime == null) return;
                if (deviceDataAndUseTime.myDeviceUseTime == null) return;
                List<MyDeviceUseTime> DataListDeviceUseTimeAll = deviceDataAndUseTime.myDeviceUseTime;
                foreach (DeviceInfo item in listDeviceInfo)
                {
                    // An unlisted model leaves this empty ListBox in place, so its pass has
                    // nothing to scan.
                    ListBox thisListBox = new ListBox();
                    switch (item.DeviceType)
                    {
                        case "LCK20":
                            thisListBox = _listData_LCK20;
                            break;
                        case "LCK30":
                            thisListBox = _listData_LCK30;
                            break;
                        case "LCK40":
                            thisListBox = _listData_LCK40;
                            break;
                        case "LCK60":
                            thisListBox = _listData_LCK60;
                            break;
                        case "LCH15":
                            thisListBox = _listData_LCH15;
                            break;
                        case "LCH20":
                            thisListBox = _listData_LCH20;
                            break;
                        case "LCH30":
                            thisListBox = _listData_LCH30;
                            break;
                        case "LCH15B":
                            thisListBox = _listData_LCH15B;
                            break;
                        case "LCH20B":
                            thisListBox = _listData_LCH20B;
                            break;
                        case "LCH30B":
                            thisListBox = _listData_LCH30B;
                            break;
                        case "LCM08B":
                            thisListBox = _listData_LCM08B;
                            break;
                    }
                    removeListBoxItem(thisListBox, item, DataListDeviceUseTimeAll);
                }
            }));
        }

        /// <summary>
        /// 如果不在线 则删除
        /// </summary>
        /// <param name="thisListBox"></param>
        /// <param name="deviceInfo"></param>
        private void removeListBoxItem(ListBox thisListBox, DeviceInfo deviceInfo, List<MyDeviceUseTime> DataListDeviceUseTimeAll)
        {
            // This Invoke is reached from inside the callers' own Invoke lambdas and runs inline
            // on the UI thread. The row chosen depends on each row's state in _listData_Online,
            // not on deviceInfo. The first row in list order whose number is missing there, or is
            // shown offline there, is deleted from the search and online lists and from this list.
            this.Dispatcher.Invoke(new Action(() =>
            {
                //判断在线表是否已存在此项
                foreach (DataItem item in thisListBox.Items)
                {
                    // For rows X (online), Y (absent from _listData_Online) and Z (offline), only
                    // Y goes on this call; Z waits for a later pass.
                    int indexLine = getOnlineIndex(_listData_Online, item.DeviceNo, out bool IsOnline);
                    if (indexLine == -1 || !IsOnline)
                    {
                        //删除数据
                        DeleteDataItem(_listData_Search, item);
                        DeleteDataItem(_listData_Online, item);
                        thisListBox.Items.Remove(item);
                        // Returning straight after Remove ends the foreach over the collection
                        // that was just changed. This is also why one call removes at most one
                        // row.
                        return;
                    }
                }
            }));
        }
        #region 私有方法-数据项(DataItem)
        /// <summary>
        /// 由设备数据返回标准数据对像
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private Control.DataItem getDataItemByDeviceData(DeviceData data, DataItem di, DeviceInfo deviceInfo, int intDeviceUseTime)
        {
            // Fills the caller's DataItem from the reading and the device record, and returns that
            // same object. The number is uppercased, temperatures get a °C suffix and humidity a %
            // suffix, each using the value's default ToString.
            di.DeviceNo = data.DeviceNo.ToUpper();
            di.DeviceType = deviceInfo.DeviceType;
            di.JuJiaoNoProtectTemp = data.JJNPTemperature.ToString() + "°C";
            di.PenZuiTemp = data.PZTemperature.ToString() + "°C";
            di.QieGeQiTiTemp = data.QGQTTemperature.ToString() + "°C";
            // These three flags are read through .Value and converted to int, so each must hold a
            // value when a row is built.
            di.IsJuJiaoNoProtectYuJing = Convert.ToInt32(data.IsJJNP.Value);
            di.IsPenZuiYuJing = Convert.ToInt32(data.IsPZ.Value);
            di.IsQieGeQiTiYuJing = Convert.ToInt32(data.IsQGQT.Value);
            di.InsideHumidity = data.InternalHumidity.ToString() + "%";
            di.InsideTemp = data.InternalTemperature.ToString() + "°C";
            di.IsShiDuWenDu = data.IsInternalTemperature;
            di.IsShidu = data.IsInternalHumidity;
            di.JuJiaoTemp = data.JJTemperature.ToString() + "°C";
            di.IsJuJiaoYuJing = data.IsJuJiao;
            di.QieGeTemp = data.QGTemperature.ToString() + "°C";
            di.IsQieGeYuJing = data.IsQieGe;
            di.ZhunZhiTemp = data.ZZTemperature.ToString() + "°C";
            di.IsZhunZhiYuJing = data.IsZunZhi;
            // Air pressure and focus are shown as bare numbers here, while
            // getDataItemNullByDeviceData writes 0Bar and 0mm.
            di.AirPressure = data.AirPressure.ToString();
            di.Ruler = data.Focus.ToString();
            // Booleans become display words: the drawer shows 打开 or 关闭, collision shows 断开 when
            // IsTouch is true, and leak shows 漏气 when IsFindAir is true; otherwise both show 正常.
            di.IsDrawer = data.IsDrawer ? "打开" : "关闭";
            di.IsPengZhuang = data.IsTouch ? "断开" : "正常";
            di.IsFindAir = data.IsFindAir ? "漏气" : "正常";
            // Without a first start date, both first-date texts are empty. The end-date texts
            // always come from the reading's CreateDate.
            di.FirstDate = deviceInfo.FirstStartDate == null ? "" : deviceInfo.FirstStartDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            di.OnlyFirstDate = deviceInfo.FirstStartDate == null ? "" : deviceInfo.FirstStartDate.Value.ToString("yyyy-MM-dd");
            di.EndDate = data.CreateDate.ToString("yyyy-MM-dd HH:mm:ss");
            di.OnlyEndDate = data.CreateDate.ToString("yyyy-MM-dd");
            // The online state comes from the device record's DeviceSatus via Convert.ToBoolean,
            // not from the reading.
            di.IsOnline = Convert.ToBoolean(deviceInfo.DeviceSatus);
            di.CustomerMessage = CheckCustomerMessage(deviceInfo);
            // intDeviceUseTime is shown as given with 分钟 appended; the list refresh path passes
            // UseTime / 60.
            di.TotalMinute = intDeviceUseTime + "分钟";
            // TimeSpan.Days keeps whole days only. A gap of 3 days 20 hours between first start
            // and this reading shows 3天. A reading dated before the first start gives a negative
            // count, which is shown as 0天.
            int deviceUseDay = deviceInfo.FirstStartDate == null ? 0 : (data.CreateDate - deviceInfo.FirstStartDate.Value).Days;
            di.DeviceUseDay = deviceUseDay > 0 ? deviceUseDay + "天" : "0天";
            // The model-specific step runs only after all common fields are set, and receives the
            // reading and the filled item by ref.
            getDataItemClearedByDeviceType(deviceInfo.DeviceType, data, ref di);
            // A handler is added on every call, so building into the same DataItem twice would
            // attach two delete handlers. The update path passes a new DataItem each time.
            di.bt_Delete.MouseUp += delegate (object sender, MouseButtonEventArgs e)
            {
                Apps.Confirm("确定要删除这条数据吗？", delegate ()
                {
                    // The row is found by walking up from bt_Delete: its parent must be a Grid
                    // whose parent is the DataItem, and the clicked sender must be an Image, or
                    // these casts throw.
                    Grid grid = (Grid)di.bt_Delete.Parent;
                    DataItem dataItem = (DataItem)grid.Parent;
                    Image image = (Image)sender;
                    // After confirmation, the row is deleted from its model's list first and then
                    // from the all, online and search lists, each time located through the clicked
                    // image.
                    if (dataItem.DeviceType == "LCK20")
                        DeleteDataItem(image, _listData_LCK20);
                    else if (dataItem.DeviceType == "LCK30")
                        DeleteDataItem(image, _listData_LCK30);
                    else if (dataItem.DeviceType == "LCK40")
                        DeleteDataItem(image, _listData_LCK40);
                    else if (dataItem.DeviceType == "LCK60")
                        DeleteDataItem(image, _listData_LCK60);
                    else if (dataItem.DeviceType == "LCH15")
                        DeleteDataItem(image, _listData_LCH15);
                    else if (dataItem.DeviceType == "LCH20")
                        DeleteDataItem(image, _listData_LCH20);
                    else if (dataItem.DeviceType == "LCH30")
                        DeleteDataItem(image, _listData_LCH30);
                    else if (dataItem.DeviceType == "LCH15B")
                        DeleteDataItem(image, _listData_LCH15B);
                    else if (dataItem.DeviceType == "LCH20B")
                        DeleteDataItem(image, _listData_LCH20B);
                    else if (dataItem.DeviceType == "LCH30B")
                        DeleteDataItem(image, _listData_LCH30B);
                    else if (dataItem.DeviceType == "LCM08B")
                        DeleteDataItem(image, _listData_LCM08B);
                    DeleteDataItem(image, _listData_All);
                    DeleteDataItem(image, _listData_Online);
                    DeleteDataItem(image, _listData_Search);
                });
            };
            //备注
            di.bt_Remark.MouseUp += delegate (object sender, MouseButtonEventArgs e)
            {
                // The remark window gets the device number of the DataItem that owns the delete
                // button's Grid. Show opens it without blocking this window.
                Grid grid = (Grid)di.bt_Delete.Parent;
                DataItem dataItem = (DataItem)grid.Parent;
                WinShowMessage showMsgForm = new WinShowMessage(dataItem.DeviceNo);
                showMsgForm.Show();
            };
            return di;
        }

        /// <summary>
        /// 由设备数据返回标准数据对像
        /// </summary>
        /// <returns></returns>
        private Control.DataItem getDataItemNullByDeviceData(DataItem di, DeviceInfo deviceInfo, int intDeviceUseTime)
        {
            // Builds a row for a device record that has no reading. Every measurement is zero or
            // the normal or closed text, and the record's LastEndDate is used where
            // getDataItemByDeviceData uses the reading's CreateDate.
            di.DeviceNo = deviceInfo.DeviceNo.ToUpper();
            di.DeviceType = deviceInfo.DeviceType;
            di.JuJiaoNoProtectTemp = "0°C";
            di.PenZuiTemp = "0°C";
            di.QieGeQiTiTemp ="0°C";
            di.IsJuJiaoNoProtectYuJing = 0;
            di.IsPenZuiYuJing = 0;
            di.IsQieGeQiTiYuJing =0 ;
            di.InsideHumidity = "0%";
            di.InsideTemp = "0°C";
            di.IsShiDuWenDu = false;
            di.IsShidu = false;
            di.JuJiaoTemp = "0°C";
            di.IsJuJiaoYuJing = 0;
            di.QieGeTemp = "0°C";
            di.IsQieGeYuJing = 0;
            di.ZhunZhiTemp = "0°C";
            di.IsZhunZhiYuJing = 0;
            di.AirPressure = "0Bar";
            di.Ruler = "0mm";
            di.IsDrawer = "关闭";
            di.IsPengZhuang = "正常";
            di.IsFindAir = "正常";
            di.FirstDate = deviceInfo.FirstStartDate == null ? "" : deviceInfo.FirstStartDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            di.OnlyFirstDate = deviceInfo.FirstStartDate == null ? "" : deviceInfo.FirstStartDate.Value.ToString("yyyy-MM-dd");
            di.EndDate = deviceInfo.LastEndDate.ToString("yyyy-MM-dd HH:mm:ss");
            di.OnlyEndDate = deviceInfo.LastEndDate.ToString("yyyy-MM-dd");
            di.IsOnline = Convert.ToBoolean(deviceInfo.DeviceSatus);
            di.CustomerMessage = CheckCustomerMessage(deviceInfo);
            di.TotalMinute = intDeviceUseTime + "分钟";
            // The day count follows the same whole-day rule but is measured to LastEndDate: a
            // negative count, or a gap under one day, shows 0天.
            int deviceUseDay = deviceInfo.FirstStartDate == null ? 0 : (deviceInfo.LastEndDate - deviceInfo.FirstStartDate.Value).Days;
            di.DeviceUseDay = deviceUseDay > 0 ? deviceUseDay + "天" : "0天";
            // The OnlyLine variant of the model step takes no reading, since this builder has
            // none.
            getDataItemClearedByDeviceTypeOnlyLine(deviceInfo.DeviceType, ref di);
            // The delete and remark wiring matches getDataItemByDeviceData, so rows from either
            // builder behave alike when clicked.
            di.bt_Delete.MouseUp += delegate (object sender, MouseButtonEventArgs e)
            {
                Apps.Confirm("确定要删除这条数据吗？", delegate ()
                {
                    Grid grid = (Grid)di.bt_Delete.Parent;
                    DataItem dataItem = (DataItem)grid.Parent;
                    Image image = (Image)sender;
                    if (dataItem.DeviceType == "LCK20")
                        DeleteDataItem(image, _listData_LCK20);
                    else if (dataItem.DeviceType == "LCK30")
                        DeleteDataItem(image, _listData_LCK30);
                    else if (dataItem.DeviceType == "LCK40")
                        DeleteDataItem(image, _listData_LCK40);
                    else if (dataItem.DeviceType == "LCK60")
                        DeleteDataItem(image, _listData_LCK60);
                    else if (dataItem.DeviceType == "LCH15")
                        DeleteDataItem(image, _listData_LCH15);
                    else if (dataItem.DeviceType == "LCH20")
                        DeleteDataItem(image, _listData_LCH20);
                    else if (dataItem.DeviceType == "LCH30")
                        DeleteDataItem(image, _listData_LCH30);
                    else if (dataItem.DeviceType == "LCH15B")
                        DeleteDataItem(image, _listData_LCH15B);
                    else if (dataItem.DeviceType == "LCH20B")
                        DeleteDataItem(image, _listData_LCH20B);
                    else if (dataItem.DeviceType == "LCH30B")
                        DeleteDataItem(image, _listData_LCH30B);
                    else if (dataItem.DeviceType == "LCM08B")
                        DeleteDataItem(image, _listData_LCM08B);
                    DeleteDataItem(image, _listData_All);
                    DeleteDataItem(image, _listData_Online);
                    DeleteDataItem(image, _listData_Search);
                });
            };
            //备注
            di.bt_Remark.MouseUp += delegate (object sender, MouseButtonEventArgs e)
            {
                Grid grid = (Grid)di.bt_Delete.Parent;
                DataItem dataItem = (DataItem)grid.Parent;
                WinShowMessage showMsgForm = new WinShowMessage(dataItem.DeviceNo);
                showMsgForm.Show();
            };
            return di;
        }
        #endregion
        #region 搜索
        /// <summary>
        /// 搜索
        /// </summary>
        private void RadButton_Click_Search(object sender, RoutedEventArgs e)
        {
            // The text is trimmed and uppercased before the empty check, so input of only spaces
            // counts as empty and clears the results.
            string SearchTextInputStr = SearchTextInput.Text.Trim().ToUpper();
            // isSearch is set before either branch, including the one that clears.
            isSearch = 1;
            if (string.IsNullOrEmpty(SearchTextInputStr))
            {
                _listData_Search.Items.Clear();
            }
            else
            {
                // SearchData can return early without clearing, either for text of four characters
                // or fewer or when the service returns null. In that case the first row used below
                // may be left from an earlier search.
                SearchData();
                if (_listData_Search.Items.Count > 0)
                {
                    Control.DataItem dataItem = (Control.DataItem)_listData_Search.Items[0];
                    // When SearchData got past its length check, it already set strThisDeviceNo to
                    // the search text, so that text is what moves into strLastDeviceNo here.
                    strLastDeviceNo = strThisDeviceNo;
                    strThisDeviceNo = dataItem.DeviceNo;
                    // The row's DeviceGlassType is used as it stands; tab_Search_GotFocus instead
                    // refreshes it from the device list first.
                    getLastTitleStatus(dataItem);
                }
            }
        }

        /// <summary>
        /// 搜索数据，所有客户
        /// </summary>
        private void SearchData()
        {
            // For example, LC12 has four characters and returns at once, while LC123 goes on. Both
            // checks run on the trimmed, uppercased text.
            string strSearchTextInput = SearchTextInput.Text.Trim().ToUpper();
            if (string.IsNullOrEmpty(strSearchTextInput)) return;
            if (strSearchTextInput.Length <= 4) return;
            // The current device number becomes the search text itself, which may be only part of
            // a number.
            strThisDeviceNo = strSearchTextInput;
            // This query keeps only the current account's devices. Like the display list below, it
            // compares the uppercased stored DeviceNo against the uppercased text; the display list
            // applies no customer filter.
            string[] Deviceno = list.Where(c => c.CustomerID == Apps.account.ID && c.DeviceNo.ToUpper().IndexOf(strSearchTextInput) > -1).Select(c => c.DeviceNo).ToArray();
            // One service call fetches the latest reading and use time for every matching number
            // owned by the current account.
            LCService.DeviceDataAndMyDeviceUseTime searchResult = Apps.client.DeviceDataTop1ListNew(Deviceno);
            // A null result returns with _listData_Search untouched.
            if (searchResult == null) return;
            DeviceData[] deviceList = searchResult.myDeviceData;
            MyDeviceUseTime[] useTimeList = searchResult.myDeviceUseTime;
            List<DeviceInfo> listfiltered = list.Where(c => c.DeviceNo.ToUpper().IndexOf(strSearchTextInput) > -1).ToList();
            // The list is cleared only after the service has replied; a null deviceList leaves it
            // empty.
            _listData_Search.Items.Clear();
            if (deviceList != null)
            {
                foreach (DeviceInfo temp in listfiltered)
                {
                    // Matching is case-insensitive, with ToUpper on both sides. The first reading
                    // and the first use time for each number are taken, and a missing use time
                    // counts as 0.
                    DeviceData deviceData = deviceList.FirstOrDefault(s => s.DeviceNo.ToUpper() == temp.DeviceNo.ToUpper());
                    MyDeviceUseTime deviceUseTime = useTimeList.Where(s => s.DeviceNo.ToUpper() == temp.DeviceNo.ToUpper()).FirstOrDefault();
                    // totalMinute is UseTime as stored, without the / 60 applied on the list
                    // refresh path. It goes only to AddDataItem, and AddDataItemNull receives no
                    // use time.
                    int totalMinute = deviceUseTime == null ? 0 : deviceUseTime.UseTime;
                    // Devices without a latest reading still get a row, built by AddDataItemNull.
                    if (deviceData != null)
                    {
                        AddDataItem(temp, deviceData, _listData_Search, totalMinute, true);
                    }
                    else
                    {
                        AddDataItemNull(temp, _listData_Search, true);
                    }
                }
            }
        }
        #endregion
        #region 基本方法
        /// <summary>
        /// 搜索界面收到焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tab_Search_GotFocus(object sender, RoutedEventArgs e)
        {
            // Focusing the search tab marks search mode whether or not the tab has rows.
            isSearch = 1;
            if (_listData_Search.Items.Count > 0)
            {
                // The focused element's DataContext is cast to DataItem, so focus on an element
                // whose DataContext is of another type throws. A null DataContext passes through
                // to the check below.
                Control.DataItem focusedItem = (Control.DataItem)((FrameworkElement)e.OriginalSource).DataContext;
                if (focusedItem != null)
                {
                    strLastDeviceNo = strThisDeviceNo;
                    strThisDeviceNo = focusedItem.DeviceNo;
                    // The record is found by exact or lower-cased match. Its DeviceGlassType.Value
                    // is copied onto the row so that getLastTitleStatus can resolve the glass
                    // description, so both the record and its glass type must be present.
                    DeviceInfo deviceInfo = list.FirstOrDefault(s => s.DeviceNo == focusedItem.DeviceNo || s.DeviceNo.ToLower() == focusedItem.DeviceNo.ToLower());
                    focusedItem.DeviceGlassType = deviceInfo.DeviceGlassType.Value;
                    getLastTitleStatus(focusedItem);
                }
            }
            // DataContext is read a second time for isClickItem, which is reset to 0 whenever the
            // focused element carries a row, even when the search list is empty.
            DataItem focusedData = (DataItem)((FrameworkElement)e.OriginalSource).DataContext;
            if (focusedData != null)
                isClickItem = 0;
        }
        #endregion
    }
}
