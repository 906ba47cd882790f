/*
 * Main window that lists the signed-in customer's devices as rows in a set of list boxes: one for
 * all devices, one for each listed device type, one for online devices and one for search results.
 * The constructor loads the account's devices from the service, asks the service to initialize
 * devices that have never started, and then calls UserInitData. UserInitData pulls the latest
 * readings in batches of 1000 and fills every list, giving each device either a live row from
 * AddDataItem or a zero-filled row from AddDataItemNull. Both builders record all-devices rows in
 * dicDevicesLog, wire the row's delete and remark buttons, and replace any existing row for the
 * same device in place. A worker thread and a delayed task then keep the lists refreshed and pass
 * offline devices to a removal step.
 */
using MiriDor.LCService;
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Interop;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using MiriDor.Control;
using System.Windows;
using System.Windows.Controls;

namespace MiriDor
{
    public partial class WinMain : Telerik.Windows.Controls.RadWindow
    {
        /// <summary>
        /// The account's devices, sorted descending by DeviceNo; DeleteDataItem removes entries
        /// here so the list stays in step with the rows on screen.
        /// </summary>
        private List<DeviceInfo> list;
        private RadDesktopAlertManager desktopAlertManager;
        /// <summary>
        /// Set by UserInitData to run UpdateData; the null check there means only one such thread
        /// is started.
        /// </summary>
        private System.Threading.Thread thread;
        private System.Threading.Thread thread2;

        public WinMain( )
        {
            InitializeComponent();
            desktopAlertManager = new RadDesktopAlertManager(AlertScreenPosition.BottomRight, 5d);
            tb_title.Text = Apps.account.Name;
                // The descending DeviceNo order fixes the order in which rows are first added to
                // every list box.
                list = Apps.client.GetDeviceInfoByCustomerID(Apps.account.ID).OrderByDescending(c => c.DeviceNo).ToList();
            // A device with no FirstStartDate gets its own thread-pool task asking the service to
            // initialize it. The loop does not wait for these calls, and UserInitData keeps
            // working from this already-fetched list.
            foreach (var item in list.Where(c => c.FirstStartDate == null))
            {
                Task.Run(() =>
                {
                    Apps.client.InitDeviceDataAsync(item.DeviceNo);
                });
            }
            // Must run before LoadErrorLogAndMessageTaskFirst and the refresh thread, because it
            // clears and refills every list box.
            UserInitData(list);
            LoadErrorLogAndMessageTaskFirst();
            // This thread is held only in a local variable. It is separate from the thread field
            // that UserInitData checks before starting UpdateData.
            Thread thread = new Thread(FlashDeviceRefreshLoop);
            thread.Start();
            SearchTextInput.Text = "";
            // Default device picture and type, built by appending the relative image path to the
            // application base directory.
            strThisDevicePic = AppDomain.CurrentDomain.BaseDirectory + @"Resources\Images\LCH15_Online.png";
            strThisDevicePicType = "LCH15";
        }

        protected override void OnPreviewClosed(WindowPreviewClosedEventArgs args)
        {
            // Asks the user to confirm leaving the application. Only a Yes answer lets the window
            // close.
            if (MessageBox.Show("您是否要退出5G-LINK智能激光头远程服务系统?", "提醒消息", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                args.Cancel = false;
                Application.Current.Shutdown();
                // Ends the process at once. The threads started here are plain Thread objects,
                // which are foreground by default and would otherwise keep the process running
                // after Shutdown.
                Environment.Exit(0);
            }
            else
            {
                // Any answer other than Yes cancels the close and leaves the window open.
                args.Cancel = true;
            }
        }

        /// <summary>
        /// Deletes the device on the service, then removes its rows from the given list box and its
        /// entry from list. The device number is read from the image's Tag.
        /// </summary>
        private void DeleteDataItem(Image img, ListBox listBox)
        {
            // This service call runs on every invocation, so one confirmed delete reaches the
            // service once for each list box the handler passes in.
            Apps.client.DeleteDeveceNo(img.Tag.ToString(), Apps.account.ID);
            // The items are copied to an array first, because removing from Items while
            // enumerating it directly would invalidate the enumerator.
            object[] item = new object[listBox.Items.Count];
            listBox.Items.CopyTo(item, 0);
            // Each item is cast to DataItem, so the list box must hold only DataItem rows or the
            // loop throws.
            foreach (DataItem di in item)
            {
                if (di.DeviceNo == img.Tag.ToString())
                {
                    // If list has no match, FirstOrDefault yields null and Remove simply returns
                    // false.
                    list.Remove(list.FirstOrDefault(s => s.DeviceNo == di.DeviceNo));
                    if (listBox.Items.Count > 0)
                       listBox.Items.Remove(di);
                }
            }
        }

        /// <summary>
        /// Removes the device's rows from this list only; the device stays on the service.
        /// </summary>
        private void DeleteDataItem(ListBox listBox, DataItem dataItem)
        {
            // The items are copied to an array so that rows can be removed during the loop; every
            // row with a matching DeviceNo is removed, duplicates included.
            object[] item = new object[listBox.Items.Count];
            listBox.Items.CopyTo(item, 0);
            foreach (DataItem di in item)
            {
                if (di.DeviceNo == dataItem.DeviceNo)
                    listBox.Items.Remove(di);
            }
        }

        /// <summary>
        /// Builds a live row from a device's record and its latest reading, then adds it to listBox
        /// or replaces that device's existing row there. With IsAll true, the row is also stored in
        /// dicDevicesLog under the device number.
        /// </summary>
        private void AddDataItem(DeviceInfo deviceInfo, DeviceData data, ListBox listBox, int intDeviceUseTime, Boolean IsAll = false)
        {
            DataItem item = new DataItem();
            item.DeviceGlassType = deviceInfo.DeviceGlassType ?? 0;
            item.DeviceNo = deviceInfo.DeviceNo;
            item.IsNull = false;
            item.DeviceType = deviceInfo.DeviceType;
            if (deviceInfo.FirstStartDate != null)
            {
                // Whole days between the first start and the reading's CreateDate: a reading 2
                // days and 5 hours after the first start gives 2, shown as "2天". Zero or negative
                // spans show "0天".
                int day = (data.CreateDate - (DateTime)deviceInfo.FirstStartDate).Days;
                item.DeviceUseDay = day > 0 ? day + "天" : "0天";
            }
            else
            {
                item.DeviceUseDay = "0天";
            }
            if (deviceInfo.FirstStartDate != null)
            {
                item.FirstDate = ((DateTime)deviceInfo.FirstStartDate).ToString("yyyy-MM-dd HH:mm:ss");
                item.EndDate = deviceInfo.LastEndDate.ToString("yyyy-MM-dd HH:mm:ss");
                item.OnlyFirstDate = ((DateTime)deviceInfo.FirstStartDate).ToString("yyyy-MM-dd");
                item.OnlyEndDate = deviceInfo.LastEndDate.ToString("yyyy-MM-dd");
                
            
            }
            else
            {
                // Devices that have never started get all-zero placeholder date strings instead of
                // formatted dates.
                item.FirstDate = "0000-00-00 00:00:00";
                item.EndDate = "0000-00-00 00:00:00";
                item.OnlyFirstDate = "0000-00-00";
                item.OnlyEndDate = "0000-00-00";
            }
            // Convert.ToBoolean maps any nonzero status to online and 0 to offline.
            item.IsOnline = Convert.ToBoolean(deviceInfo.DeviceSatus);
            item.CustomerMessage = CheckCustomerMessage(deviceInfo);

            // Each reading is turned into display text with a unit suffix, degrees Celsius for
            // temperatures and cd for the two light readings.
            item.JuJiaoNoProtectTemp = data.JJNPTemperature.ToString() + "°C";
            item.ShangBaoHuSanGuang = data.SBHSGValue.ToString() + "cd";
            item.XiaBaoHuSanGuang = data.XBHSGValue.ToString() + "cd";
            item.JuJiaoTemp = data.JJTemperature.ToString() + "°C";
            item.QieGeTemp = data.QGTemperature.ToString() + "°C";
            item.ZhunZhiTemp = data.ZZTemperature.ToString() + "°C";
            item.AirPressure = data.AirPressure.ToString();
            item.Ruler = data.Focus.ToString();
            // The flags become status words: drawer open or closed, touch disconnected or normal,
            // and air leak or normal.
            item.IsDrawer = data.IsDrawer ? "打开" : "关闭";
            item.IsPengZhuang = data.IsTouch ? "断开" : "正常";
            item.IsFindAir = data.IsFindAir ? "漏气" : "正常";
            item.TotalMinute = intDeviceUseTime.ToString() + "分钟";
            if (IsAll)
            {
                // The old entry is removed before Add, because Dictionary.Add throws on a
                // duplicate key. A refresh therefore replaces the stored row.
                if (dicDevicesLog.ContainsKey(data.DeviceNo))
                {
                    dicDevicesLog.Remove(data.DeviceNo);

                }
                dicDevicesLog.Add(data.DeviceNo, item);
            }

            // Passed by ref, so the call may replace item. The handlers below are attached to
            // whatever item holds after it returns.
            getDataItemClearedByDeviceType(deviceInfo.DeviceType, data, ref item);
            // The delete handler asks for confirmation, then removes the device from its type list
            // and from the all, online and search lists. A type not named here is removed only
            // from those three shared lists.
            item.bt_Delete.MouseUp += (sender, e) =>
            {
                Apps.Confirm("确定要删除这条数据吗？", () =>
                {
                    // Walks up from the button to its Grid and then to the DataItem. This assumes
                    // the button sits directly in a Grid that is the row's direct child.
                    Grid grid = (Grid)item.bt_Delete.Parent;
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
            // The remark button opens a message window for this row's device number.
            item.bt_Remark.MouseUp += (sender, e) =>
            {
                Grid grid = (Grid)item.bt_Delete.Parent;
                DataItem dataItem = (DataItem)grid.Parent;
                WinShowMessage win = new WinShowMessage(dataItem.DeviceNo);
                win.Show();
            };
            // Finds the last row in listBox with the same device number. For rows [A, B, C],
            // updating B gives index 1, so the new row goes back at position 1 and the list keeps
            // its order; a device with no row is appended.
            int NewIndex = 0, DeleteIndex = -1;
            foreach (DataItem i in listBox.Items)
            {
                if (i.DeviceNo == deviceInfo.DeviceNo)
                    DeleteIndex = NewIndex;
                NewIndex++;
            }
            if (DeleteIndex >= 0)
            {
                listBox.Items.RemoveAt(DeleteIndex);
                listBox.Items.Insert(DeleteIndex, item);
            }
            else
                listBox.Items.Add(item);
        }
        /// <summary>
        /// Builds a zero-filled, offline row for a device that has no usable reading. It places the
        /// row like AddDataItem, replacing the device's existing row in listBox or appending a new
        /// one.
        /// </summary>
        private void AddDataItemNull(DeviceInfo deviceInfo, ListBox listBox, Boolean IsAll = false)
        {
            DataItem item = new DataItem();

            item.DeviceNo = deviceInfo.DeviceNo;
            item.DeviceType = deviceInfo.DeviceType;
            item.DeviceGlassType = deviceInfo.DeviceGlassType ?? 0;
            item.IsOnline = false;
            item.IsNull = true;
            item.FirstDate = deviceInfo.FirstStartDate == null ? "0000-00-00 00:00:00" : ((DateTime)deviceInfo.FirstStartDate).ToString("yyyy-MM-dd HH:mm:ss");
            // LastEndDate is formatted even for a device that has never started, unlike
            // AddDataItem, which uses placeholder text in that case.
            item.EndDate = deviceInfo.LastEndDate.ToString("yyyy-MM-dd HH:mm:ss");
            item.OnlyFirstDate = deviceInfo.FirstStartDate == null ? "0000-00-00" : ((DateTime)deviceInfo.FirstStartDate).ToString("yyyy-MM-dd");
            item.OnlyEndDate = deviceInfo.LastEndDate.ToString("yyyy-MM-dd");

            // All readings show zero with their units, and the three status flags are left empty
            // rather than reporting open or normal.
            item.JuJiaoNoProtectTemp = "0°C";
            item.ShangBaoHuSanGuang = "0cd";
            item.XiaBaoHuSanGuang = "0cd";
            item.JuJiaoTemp = "0°C";
            item.QieGeTemp = "0°C";
            item.ZhunZhiTemp = "0°C";
            item.AirPressure = "0";
            item.Ruler = "0";
            item.IsDrawer = "";
            item.IsPengZhuang =  "";
            item.IsFindAir = "";

            item.CustomerMessage = CheckCustomerMessage(deviceInfo);
            if (deviceInfo.FirstStartDate != null)
            {
                // Days run from the first start to LastEndDate, since there is no reading date to
                // measure against.
                int day = (deviceInfo.LastEndDate - (DateTime)deviceInfo.FirstStartDate).Days;
                item.DeviceUseDay = day > 0 ? day + "天" : "0天";
            }
            else
            {
                item.DeviceUseDay = "0天";
            }
            if (IsAll)
            {
                // Same replace-then-add step as in AddDataItem, so a refresh never throws on an
                // existing key.
                if (dicDevicesLog.ContainsKey(item.DeviceNo))
                {
                    dicDevicesLog.Remove(item.DeviceNo);

                }
                dicDevicesLog.Add(item.DeviceNo, item);
            }

            // Applies the zero-row variant of the per-type adjustment and then refreshes the gray
            // left labels. The labels are refreshed once for every null row built.
            getDataItemClearedByDeviceTypeWith0(deviceInfo.DeviceType, ref item);
            fillGrayLeftLabelByDeviceType();
            // Same delete flow as in AddDataItem: confirm, remove from the type list, then from
            // the all, online and search lists.
            item.bt_Delete.MouseUp += (sender, e) =>
            {
                Apps.Confirm("确定要删除这条数据吗？", () =>
                {
                    Grid grid = (Grid)item.bt_Delete.Parent;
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
            // Opens the message window for this device, as in AddDataItem.
            item.bt_Remark.MouseUp += (sender, e) =>
            {
                Grid grid = (Grid)item.bt_Delete.Parent;
                DataItem dataItem = (DataItem)grid.Parent;
                WinShowMessage win = new WinShowMessage(dataItem.DeviceNo);
                win.Show();
            };
            // Same in-place replacement as in AddDataItem, so the row keeps its position when the
            // device already has one.
            int NewIndex = 0, DeleteIndex = -1;
            foreach (DataItem i in listBox.Items)
            {
                if (i.DeviceNo == deviceInfo.DeviceNo)
                    DeleteIndex = NewIndex;
                NewIndex++;
            }
            if (DeleteIndex >= 0)
            {
                listBox.Items.RemoveAt(DeleteIndex);
                listBox.Items.Insert(DeleteIndex, item);
            }
            else
                listBox.Items.Add(item);
        }

        /// <summary>
        /// Returns the device's newest customer message, cut to a short preview.
        /// </summary>
        private string CheckCustomerMessage(DeviceInfo item)
        {
            // Loads all of the account's customer messages once and caches them. If the service
            // returns none, the cache stays empty and the next call queries again.
            if (ListAllCustomerMessageListView.Count==0)
            {
                ListAllCustomerMessageListView= Apps.client.DeviceCustomerMessageListView(Apps.account.ID).ToList();
            }
            // Picks the most recent message by CreateDate for this device. No message, or an empty
            // one, gives an empty string.
            CustomerMessage customMessage = ListAllCustomerMessageListView.Where(c => c.DeviceNo == item.DeviceNo).OrderByDescending(c => c.CreateDate).FirstOrDefault();
            if (customMessage == null) return "";
            else if (string.IsNullOrEmpty(customMessage.Message))
                return "";
            else
                return customMessage.Message.Length > 6 ? customMessage.Message.Substring(0, 6) + "..." : customMessage.Message;

        }


        /// <summary>
        /// Fetches the latest reading and use time for every device number, in batches of 1000, and
        /// merges the results into one object whose two lists are never null.
        /// </summary>
        private DeviceDataAndMyDeviceUseTime getDeviceDataAndMyDeviceUseTime(List<string> deviceNoList)
        {
            int intTotalCount = deviceNoList.Count;
            int intTakeCount = 1000;
            // Integer division plus one: 2500 devices give 3 batches of 1000, 1000 and 500.
            // Exactly 2000 also gives 3, the last sending an empty array, and 0 devices give one
            // empty call.
            int intLoopCount = intTotalCount / intTakeCount + 1;
            DeviceDataAndMyDeviceUseTime deviceDataAndUseTime = new DeviceDataAndMyDeviceUseTime();

            deviceDataAndUseTime.myDeviceData = new List<DeviceData>();
            deviceDataAndUseTime.myDeviceUseTime = new List<MyDeviceUseTime>();
            for (int i = 0; i < intLoopCount; i++)
            {
                try
                {
                    // Skip and Take select batch i; e.g. batch 2 covers positions 2000 to 2999.
                    var temp = Apps.client.DeviceDataTop1ListNew(deviceNoList.Skip(i * intTakeCount).Take(intTakeCount).ToArray());
                    // A null batch result is skipped. If a batch throws, the empty catch below
                    // drops it, and its devices are left without readings and later get
                    // zero-filled rows.
                    if (temp != null)
                    {
                        deviceDataAndUseTime.myDeviceData.AddRange(temp.myDeviceData.ToList());
                        deviceDataAndUseTime.myDeviceUseTime.AddRange(temp.myDeviceUseTime.ToList());
                    }
                }
                catch (Exception ex)
                {
                }
            }
            return deviceDataAndUseTime;
        }


        /// <summary>
        /// Rebuilds every list box from scratch: clears all of them, then adds a row per device to
        /// the all-devices list, to its type list and, when the status is 1, to the online list.
        /// </summary>
        private void UserInitData(List<DeviceInfo> list)
        {
            Stopwatch stopw = new Stopwatch();
            stopw.Start();

            // The device numbers are sent to the service in the same descending order as list.
            List<string> deviceNoList = list.Select(s => s.DeviceNo).ToList();

            deviceDataAndUseTime = getDeviceDataAndMyDeviceUseTime(deviceNoList);
            if (deviceDataAndUseTime == null) return;

            var deviceDataList = deviceDataAndUseTime.myDeviceData;
            var useTimeList = deviceDataAndUseTime.myDeviceUseTime;

            // The millisecond count is divided as a decimal, so 2500 ms prints as 2.5.
            Console.WriteLine("获取DataListDeviceUseTimeAll" + (stopw.ElapsedMilliseconds / 1000m).ToString() + "秒");
            // The all, eleven type, online and search lists are all cleared. The search results
            // must be rebuilt by a new search afterwards.
            _listData_All.Items.Clear();
            _listData_LCK20.Items.Clear();
            _listData_LCK30.Items.Clear();
            _listData_LCK40.Items.Clear();
            _listData_LCK60.Items.Clear();
            _listData_LCH15.Items.Clear();
            _listData_LCH20.Items.Clear();
            _listData_LCH30.Items.Clear();
            _listData_LCH15B.Items.Clear();
            _listData_LCH20B.Items.Clear();
            _listData_LCH30B.Items.Clear();
            _listData_LCM08B.Items.Clear();
            _listData_Online.Items.Clear();
            _listData_Search.Items.Clear();
            if (deviceDataList != null)
            {
                foreach (var modeldevice in list)
                {
                    // A reading matches on the exact device number or on its lowercase form, so a
                    // reading stored in lowercase is still found.
                    var modeldeviceData = deviceDataList.FirstOrDefault(s => s.DeviceNo == modeldevice.DeviceNo || s.DeviceNo == modeldevice.DeviceNo.ToLower());
                    var deviceUseTime = useTimeList.Where(s => s.DeviceNo == modeldevice.DeviceNo || s.DeviceNo == modeldevice.DeviceNo.ToLower()).FirstOrDefault();
                    // A device with no use-time record gets 0, shown as "0分钟".
                    var useTime = deviceUseTime == null ? 0 : deviceUseTime.UseTime;
                    // Live readings are shown only when a reading exists and the status is 1.
                    // Everything else gets a zero-filled row from AddDataItemNull.
                    if (modeldeviceData != null && modeldevice.DeviceSatus == 1)
                    {
                        // Only the all-devices call passes IsAll true, so dicDevicesLog holds one
                        // row per device rather than one per list.
                        AddDataItem(modeldevice, modeldeviceData, _listData_All, useTime, true);

                        if (modeldevice.DeviceType == "LCK20")
                            AddDataItem(modeldevice, modeldeviceData, _listData_LCK20, useTime, false);
                        else if (modeldevice.DeviceType == "LCK30")
                            AddDataItem(modeldevice, modeldeviceData, _listData_LCK30, useTime, false);
                        else if (modeldevice.DeviceType == "LCK40")
                            AddDataItem(modeldevice, modeldeviceData, _listData_LCK40, useTime, false);
                        else if (modeldevice.DeviceType == "LCK60")
                            AddDataItem(modeldevice, modeldeviceData, _listData_LCK60, useTime, false);
                        else if (modeldevice.DeviceType == "LCH15")
                        {
                            AddDataItem(modeldevice, modeldeviceData, _listData_LCH15, useTime, false);
                        }
                        else if (modeldevice.DeviceType == "LCH20")
                       AddDataItem(modeldevice, modeldeviceData, _listData_LCH20, useTime, false);
                        else if (modeldevice.DeviceType == "LCH30")
                            AddDataItem(modeldevice, modeldeviceData, _listData_LCH30, useTime, false);
                        else if (modeldevice.DeviceType == "LCH15B")
                            AddDataItem(modeldevice, modeldeviceData, _listData_LCH15B, useTime, false);
                        else if (modeldevice.DeviceType == "LCH20B")
                            AddDataItem(modeldevice, modeldeviceData, _listData_LCH20B, useTime, false);
                        else if (modeldevice.DeviceType == "LCH30B")
                            AddDataItem(modeldevice, modeldeviceData, _listData_LCH30B, useTime, false);
                        else if (modeldevice.DeviceType == "LCM08B")
                            AddDataItem(modeldevice, modeldeviceData, _listData_LCM08B, useTime, false);
                        if (modeldevice.DeviceSatus == 1)
                        {
                            AddDataItem(modeldevice, modeldeviceData, _listData_Online, useTime, false);
                        }
                    }
                    else
                    {
                        // A device with status 1 but no reading still lands in the online list, as
                        // a zero-filled row.
                        AddDataItemNull(modeldevice, _listData_All, true);
                        if (modeldevice.DeviceType == "LCK20") AddDataItemNull(modeldevice, _listData_LCK20, false);
                        if (modeldevice.DeviceType == "LCK30") AddDataItemNull(modeldevice, _listData_LCK30, false);
                        if (modeldevice.DeviceType == "LCK40") AddDataItemNull(modeldevice, _listData_LCK40, false);
                        if (modeldevice.DeviceType == "LCK60") AddDataItemNull(modeldevice, _listData_LCK60, false);
                        if (modeldevice.DeviceType == "LCH15")
                        {
                            AddDataItemNull(modeldevice, _listData_LCH15, false);
                        }
                        if (modeldevice.DeviceType == "LCH20") AddDataItemNull(modeldevice, _listData_LCH20, false);
                        if (modeldevice.DeviceType == "LCH30") AddDataItemNull(modeldevice, _listData_LCH30, false);
                        if (modeldevice.DeviceType == "LCH15B") AddDataItemNull(modeldevice, _listData_LCH15B, false);
                        if (modeldevice.DeviceType == "LCH20B") AddDataItemNull(modeldevice, _listData_LCH20B, false);
                        if (modeldevice.DeviceType == "LCH30B") AddDataItemNull(modeldevice, _listData_LCH30B, false);
                        if (modeldevice.DeviceType == "LCM08B") AddDataItemNull(modeldevice, _listData_LCM08B, false);
                        if (modeldevice.DeviceSatus == 1)
                        {
                            AddDataItemNull(modeldevice, _listData_Online, false);
                        }
                    }
                }
            }
            // The UpdateData thread is started only on the first call, while the field is still
            // null.
            if (thread == null)
            {
                thread = new Thread(UpdateData);
                thread.Start();
            }
            // After a 120000 ms (two minute) wait on a task, the offline-device pass runs once.
            // Each call to this method schedules another pass.
            Task.Factory.StartNew(() =>
            {
                Thread.Sleep(120000);
                UpdateRemoveSelfList();
            });

        }

        /// <summary>
        /// Re-reads the account's devices and the latest readings for the device ids of type
        /// strLastDeviceType, then passes devices with status 0 to RemoveSelfListItemByDeviceData.
        /// When called from UserInitData, it runs on the delayed task.
        /// </summary>
        public void UpdateRemoveSelfList()
        {
            List<DeviceInfo> list = Apps.client.GetDeviceInfoByCustomerID(Apps.account.ID).OrderByDescending(c => c.DeviceNo).ToList();
            int[] intArray = Apps.client.DeviceIdListByCustomerId(Apps.account.ID, strLastDeviceType);
            // The ids are joined with commas, so [3, 7, 9] becomes "3,7,9" for the service call.
            string strArray = string.Join(",", intArray);
            var devices = Apps.client.DeviceDataTop1ListByStrListId(strArray);
            var removeList = list.Where(s => s.DeviceSatus == 0).ToList();
            // The removal step is skipped when no device has status 0.
            if (removeList.Count > 0)
            {
                RemoveSelfListItemByDeviceData(devices, removeList);
            }
        }
    }
}
