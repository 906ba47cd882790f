/*
 * Keeps the main window's device list boxes in step with readings from the service. A loop wakes
 * once a second and, when needFlashDeviceNo names a device, rebuilds that device's rows in the
 * all-devices list and in its model list. AddOnlineList appends devices not yet in the online
 * list, then moves alerting and abnormal devices to its top. AddRealList rebuilds a device's row
 * at the top of its model list. The CheckL*DataItemAdd methods send a newly online device through
 * both, in that order. Both fill the shared deviceDataAndUseTime cache if it is still null, so the
 * first one called does the fetch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace MiriDor
{
    public partial class WinMain : RadWindow
    {
        /// <summary>
        /// Runs for the window's life and never returns, because its loop has no exit. Other code
        /// requests a refresh by setting needFlashDeviceNo. The loop serves at most one request per
        /// tick, so a number set twice within a second is refreshed once.
        /// </summary>
        private async void FlashDeviceRefreshLoop()
        {
            while (true)
            {
                // Checks for a flagged device once a second rather than flooding the UI thread.
                await System.Threading.Tasks.Task.Delay(1000);
                // Any exception in the refresh is swallowed, and the loop waits for the next tick.
                try
                {
                    // Invoke blocks until the refresh finishes on the UI thread, so the next delay
                    // starts only after it ends.
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        // An empty or null request means nothing to do this tick.
                        if (string.IsNullOrEmpty(needFlashDeviceNo)) return;

                        string deviceNo = needFlashDeviceNo;
                        // The request is cleared before any service call, so it is used once even
                        // if a later step throws.
                        needFlashDeviceNo = "";
                        // The customer's full device list is fetched only to find this one
                        // device's info. The match here is exact and case-sensitive, unlike the
                        // lowercase matches below.
                        List<LCService.DeviceInfo> deviceInfoList = Apps.client.GetDeviceInfoByCustomerID(Apps.account.ID).OrderByDescending(c => c.DeviceNo).ToList();
                        LCService.DeviceInfo deviceInfo = deviceInfoList.Where(s => s.DeviceNo == deviceNo).FirstOrDefault();

                        string[] DeviceNoArray = new string[] { deviceNo };
                        // This one device's data goes to a local of the same name, so the shared
                        // cache of every device's use time stays whole.
                        DeviceDataAndMyDeviceUseTime deviceDataAndUseTime = getDeviceDataAndMyDeviceUseTime(DeviceNoArray.ToList());
                        // A null result ends this tick with the request already cleared.
                        if (deviceDataAndUseTime == null) return;
                        List<LCService.DeviceData> DataList = deviceDataAndUseTime.myDeviceData;
                        List<LCService.MyDeviceUseTime> myDeviceUseTime = deviceDataAndUseTime.myDeviceUseTime;

                        int UseTime = 0;

                        // deviceInfo is null when the device is not among the customer's devices;
                        // nothing is refreshed then.
                        if (DataList != null && deviceInfo != null)
                        {
                            // Readings are matched without regard to case, e.g. "ab12" matches
                            // "AB12".
                            LCService.DeviceData datum = DataList.Where(s => s.DeviceNo.ToLower() == deviceNo.ToLower()).FirstOrDefault();
                            LCService.MyDeviceUseTime myDeviceUseTimeItem = myDeviceUseTime.Where(s => s.DeviceNo.ToLower() == deviceNo.ToLower()).FirstOrDefault();
                            // A device with no use-time entry is shown with a use time of 0.
                            UseTime = myDeviceUseTimeItem == null ? 0 : myDeviceUseTimeItem.UseTime;

                            if (datum != null)
                            {
                                // The row goes to the all-devices list with true and to the model
                                // list with false. A type not in this chain updates only the
                                // all-devices list.
                                AddDataItem(deviceInfo, datum, _listData_All, UseTime, true);
                                if (deviceInfo.DeviceType == "LCK20") AddDataItem(deviceInfo, datum, _listData_LCK20, UseTime, false);
                                else if (deviceInfo.DeviceType == "LCK30") AddDataItem(deviceInfo, datum, _listData_LCK30, UseTime, false);
                                else if (deviceInfo.DeviceType == "LCK40") AddDataItem(deviceInfo, datum, _listData_LCK40, UseTime, false);
                                else if (deviceInfo.DeviceType == "LCK60") AddDataItem(deviceInfo, datum, _listData_LCK60, UseTime, false);
                                else if (deviceInfo.DeviceType == "LCH15") AddDataItem(deviceInfo, datum, _listData_LCH15, UseTime, false);
                                else if (deviceInfo.DeviceType == "LCH20") AddDataItem(deviceInfo, datum, _listData_LCH20, UseTime, false);
                                else if (deviceInfo.DeviceType == "LCH30") AddDataItem(deviceInfo, datum, _listData_LCH30, UseTime, false);
                                else if (deviceInfo.DeviceType == "LCH15B") AddDataItem(deviceInfo, datum, _listData_LCH15B, UseTime, false);
                                else if (deviceInfo.DeviceType == "LCH20B") AddDataItem(deviceInfo, datum, _listData_LCH20B, UseTime, false);
                                else if (deviceInfo.DeviceType == "LCH30B") AddDataItem(deviceInfo, datum, _listData_LCH30B, UseTime, false);
                                else if (deviceInfo.DeviceType == "LCM08B") AddDataItem(deviceInfo, datum, _listData_LCM08B, UseTime, false);
                            }
                            else
                            {
                                // No reading for this device, so its rows are rebuilt through
                                // AddDataItemNull.
                                AddDataItemNull(deviceInfo, _listData_All, true);
                                // Device types are distinct strings, so at most one of these
                                // checks matches.
                                if (deviceInfo.DeviceType == "LCK20") AddDataItemNull(deviceInfo, _listData_LCK20, false);
                                if (deviceInfo.DeviceType == "LCK30") AddDataItemNull(deviceInfo, _listData_LCK30, false);
                                if (deviceInfo.DeviceType == "LCK40") AddDataItemNull(deviceInfo, _listData_LCK40, false);
                                if (deviceInfo.DeviceType == "LCK60") AddDataItemNull(deviceInfo, _listData_LCK60, false);
                                if (deviceInfo.DeviceType == "LCH15") AddDataItemNull(deviceInfo, _listData_LCH15, false);
                                if (deviceInfo.DeviceType == "LCH20") AddDataItemNull(deviceInfo, _listData_LCH20, false);
                                if (deviceInfo.DeviceType == "LCH30") AddDataItemNull(deviceInfo, _listData_LCH30, false);
                                if (deviceInfo.DeviceType == "LCH15B") AddDataItemNull(deviceInfo, _listData_LCH15B, false);
                                if (deviceInfo.DeviceType == "LCH20B") AddDataItemNull(deviceInfo, _listData_LCH20B, false);
                                if (deviceInfo.DeviceType == "LCH30B") AddDataItemNull(deviceInfo, _listData_LCH30B, false);
                                if (deviceInfo.DeviceType == "LCM08B") AddDataItemNull(deviceInfo, _listData_LCM08B, false);
                            }

                        }
                    }));
                }
                catch (Exception ex) { }
            }
        }


        //呼叫初始化時的設備
        private void AddOnlineList(List<LCService.DeviceInfo> listDeviceInfo, LCService.DeviceData[] DataList)
        {
            // shownDeviceNoList holds the numbers already in the online list, and newDeviceNoList
            // holds those still to add.
            List<string> shownDeviceNoList = new List<string>();
            // Only the device numbers are taken from listDeviceInfo. Infos for new rows are looked
            // up in the list field.
            List<string> DeviceList = listDeviceInfo.Select(c => c.DeviceNo).ToList();
            List<string> newDeviceNoList = new List<string>();

            // The cache is filled for every device in list owned by the current account, not just
            // the ones passed in. Later calls then reuse it.
            if (deviceDataAndUseTime == null)
            {
                string[] DeviceNoArray = list.Where(c => c.CustomerID == Apps.account.ID).Select(c => c.DeviceNo).ToArray();
                deviceDataAndUseTime = getDeviceDataAndMyDeviceUseTime(DeviceNoArray.ToList());
                if (deviceDataAndUseTime == null) return;
            }
            List<LCService.MyDeviceUseTime> myDeviceUseTime = deviceDataAndUseTime.myDeviceUseTime;
            // Without use times nothing is added or reordered.
            if (myDeviceUseTime == null) return;

            //加入在線設備
            foreach (var item in _listData_Online.Items)
            {
                // Every online item is read as a Control.DataItem.
                shownDeviceNoList.Add(((Control.DataItem)item).DeviceNo);
            }

            // Devices already shown are skipped, so calling this again for the same device adds no
            // duplicate row.
            foreach (var item in DeviceList)
            {
                if (!shownDeviceNoList.Contains(item))
                {
                    newDeviceNoList.Add(item);
                }
            }
            // Descending order appends higher numbers first, e.g. D1, D3, D2 are added as D3, D2,
            // D1.
            newDeviceNoList = newDeviceNoList.OrderByDescending(c => c).ToList();

            List<string> AlertList = new List<string>();
            List<string> AbnormalList = new List<string>();

            foreach (var item in newDeviceNoList)
            {
                // When a device has several readings, the one with the latest CreateDate is used.
                // Matching is case-insensitive.
                var DeviceData = DataList.OrderByDescending(c => c.CreateDate).Where(s => s.DeviceNo.ToUpper() == item.ToUpper()).FirstOrDefault();
                var deviceInfo = list.Where(s => s.DeviceNo.ToUpper() == item.ToUpper()).FirstOrDefault();
                var myDeviceUseTimeItem = myDeviceUseTime.Where(s => s.DeviceNo.ToUpper() == item.ToUpper()).FirstOrDefault();
                int UseTime = myDeviceUseTimeItem == null ? 0 : myDeviceUseTimeItem.UseTime;

                // A device without a reading or without an info in list gets no row.
                if (DeviceData != null && deviceInfo != null)
                {
                    var NewItem = getDataItemByDeviceData(DeviceData, new Control.DataItem(), deviceInfo, UseTime);
                    _listData_Online.Items.Add(NewItem);
                }
            }


            // Every item is classed, including rows present before this call.
            foreach (Control.DataItem item in _listData_Online.Items)
            {
                // Any warning at level 2, or IsFindAir holding that particular string, marks the
                // device abnormal. The else-if means an abnormal device never also lands in
                // AlertList.
                if (item.IsQieGeYuJing == 2 ||
                    item.IsZhunZhiYuJing == 2 ||
                    item.IsJuJiaoYuJing == 2 ||
                    item.IsJuJiaoNoProtectYuJing == 2 ||
                    item.IsPenZuiYuJing == 2 ||
                    item.IsQieGeQiTiYuJing == 2 ||
                    item.IsFindAir == "漏气")
                {
                    AbnormalList.Add(item.DeviceNo);
                }
                else if (item.IsQieGeYuJing == 1 ||
                    item.IsZhunZhiYuJing == 1 ||
                    item.IsJuJiaoYuJing == 1 || 
                    item.IsJuJiaoNoProtectYuJing == 1)
                {
                    // Alert devices are those with at least one of four warnings at level 1.
                    AlertList.Add(item.DeviceNo);
                }
            }


            // Alert devices are handled before abnormal ones and each is inserted at index 0.
            // The abnormal devices therefore end above the alerts, and within each group the last
            // one ends topmost. E.g. alerts [A, B] and abnormal [C] give C, B, A.
            foreach (string DeviceNo in AlertList)
            {
                // The item's current position is looked up again, since earlier moves shift
                // indexes.
                int ItemIndex = getOnlineIndex(_listData_Online, DeviceNo);
                if (ItemIndex >= 0)
                {
                    // The old row is removed before the rebuilt one is inserted, so the device
                    // appears once.
                    _listData_Online.Items.RemoveAt(ItemIndex);

                    // The row is rebuilt from the newest reading rather than moving the old
                    // object.
                    var datum = DataList.OrderByDescending(c => c.CreateDate).Where(s => s.DeviceNo.ToUpper() == DeviceNo.ToUpper()).FirstOrDefault();
                    var deviceInfo = list.Where(s => s.DeviceNo.ToUpper() == DeviceNo.ToUpper()).FirstOrDefault();
                    var myDeviceUseTimeItem = myDeviceUseTime.Where(s => s.DeviceNo.ToUpper() == DeviceNo.ToUpper()).FirstOrDefault();
                    int UseTime = myDeviceUseTimeItem == null ? 0 : myDeviceUseTimeItem.UseTime;

                    if (datum != null && deviceInfo != null)
                    {
                        var NewItem = getDataItemByDeviceData(datum, new Control.DataItem(), deviceInfo, UseTime);
                        _listData_Online.Items.Insert(0, NewItem);
                        // The list scrolls to the moved row only while isClickItem is 0.
                        if (isClickItem == 0) _listData_Online.ScrollIntoView(NewItem);
                    }
                }
            }
            // This pass runs second, so abnormal devices end above the alerts.
            foreach (string DeviceNo in AbnormalList)
            {
                int ItemIndex = getOnlineIndex(_listData_Online, DeviceNo);
                if (ItemIndex >= 0)
                {
                    _listData_Online.Items.RemoveAt(ItemIndex);

                    var datum = DataList.OrderByDescending(c => c.CreateDate).Where(s => s.DeviceNo.ToUpper() == DeviceNo.ToUpper()).FirstOrDefault();
                    var deviceInfo = list.Where(s => s.DeviceNo.ToUpper() == DeviceNo.ToUpper()).FirstOrDefault();
                    var myDeviceUseTimeItem = myDeviceUseTime.Where(s => s.DeviceNo.ToUpper() == DeviceNo.ToUpper()).FirstOrDefault();
                    int UseTime = myDeviceUseTimeItem == null ? 0 : myDeviceUseTimeItem.UseTime;

                    if (datum != null && deviceInfo != null)
                    {
                        var NewItem = getDataItemByDeviceData(datum, new Control.DataItem(), deviceInfo, UseTime);
                        _listData_Online.Items.Insert(0, NewItem);
                        if (isClickItem == 0) _listData_Online.ScrollIntoView(NewItem);
                    }
                }
            }
        }


        /// <summary>
        /// For each passed device, this rebuilds its row at the top of its model's list box. It
        /// uses the same cache step as AddOnlineList.
        /// </summary>
        private void AddRealList(List<LCService.DeviceInfo> listDeviceInfo, LCService.DeviceData[] DataList)
        {
            if (deviceDataAndUseTime == null)
            {
                string[] DeviceNoArray = list.Where(c => c.CustomerID == Apps.account.ID).Select(c => c.DeviceNo).ToArray();
                deviceDataAndUseTime = getDeviceDataAndMyDeviceUseTime(DeviceNoArray.ToList());
                if (deviceDataAndUseTime == null) return;
            }
            List<LCService.MyDeviceUseTime> myDeviceUseTime = deviceDataAndUseTime.myDeviceUseTime;
            if (myDeviceUseTime == null) return;

            foreach (var item in listDeviceInfo)
            {
                // A type not listed below keeps this new empty ListBox, which is not in the
                // window. Any change made to it is never shown.
                ListBox DeviceTypeList = new ListBox();

                switch (item.DeviceType)
                {
                    case "LCK20": DeviceTypeList = _listData_LCK20; break;
                    case "LCK30": DeviceTypeList = _listData_LCK30; break;
                    case "LCK40": DeviceTypeList = _listData_LCK40; break;
                    case "LCK60": DeviceTypeList = _listData_LCK60; break;
                    case "LCH15": DeviceTypeList = _listData_LCH15; break;
                    case "LCH20": DeviceTypeList = _listData_LCH20; break;
                    case "LCH30": DeviceTypeList = _listData_LCH30; break;
                    case "LCH15B": DeviceTypeList = _listData_LCH15B; break;
                    case "LCH20B": DeviceTypeList = _listData_LCH20B; break;
                    case "LCH30B": DeviceTypeList = _listData_LCH30B; break;
                    case "LCM08B": DeviceTypeList = _listData_LCM08B; break;
                }

                // A row that getOnlineIndex reports as marked is left in place and not refreshed.
                int ItemIndex = getOnlineIndex(DeviceTypeList, item.DeviceNo, out bool isMarked);
                if (ItemIndex >= 0 && !isMarked)
                {
                    // Remove-then-insert moves the refreshed device to the top of its model list.
                    DeviceTypeList.Items.RemoveAt(ItemIndex);

                    // Takes the newest reading for the device, matched without regard to case.
                    var datum = DataList.OrderByDescending(c => c.CreateDate).Where(s => s.DeviceNo.ToUpper() == item.DeviceNo.ToUpper()).FirstOrDefault();
                    var myDeviceUseTimeItem = myDeviceUseTime.Where(s => s.DeviceNo.ToUpper() == item.DeviceNo.ToUpper()).FirstOrDefault();
                    int UseTime = myDeviceUseTimeItem == null ? 0 : myDeviceUseTimeItem.UseTime;

                    if (datum != null && item != null)
                    {
                        var NewItem = getDataItemByDeviceData(datum, new Control.DataItem(), item, UseTime);
                        // If no reading is found, the removed row is not put back.
                        DeviceTypeList.Items.Insert(0, NewItem);
                    }
                }
            }
        }

        /// <summary>
        /// 新上线的设备：加入在线列表，并刷新其型号列表中的行
        /// </summary>
        private void CheckLCKDataItemAdd(ListBox listBox, LCService.DeviceData data, LCService.DeviceInfo deviceInfo, LCService.DeviceData[] DataList, string useTime)
        {
            // Wrapping the one device in a list lets it go through the same path as a batch. The
            // online list is updated before the model list.
            List<LCService.DeviceInfo> newOnline = new List<LCService.DeviceInfo> { deviceInfo };
            AddOnlineList(newOnline, DataList);
            AddRealList(newOnline, DataList);
        }

        /// <summary>
        /// LCH devices take the same path as LCK devices.
        /// </summary>
        private void CheckLCHDataItemAdd(ListBox listBox, LCService.DeviceData data, LCService.DeviceInfo deviceInfo, LCService.DeviceData[] DataList, string useTime)
        {
            CheckLCKDataItemAdd(listBox, data, deviceInfo, DataList, useTime);
        }

        /// <summary>
        /// LCM devices also take the LCK path.
        /// </summary>
        private void CheckLCMDataItemAdd(ListBox listBox, LCService.DeviceData data, LCService.DeviceInfo deviceInfo, LCService.DeviceData[] DataList, string useTime)
        {
            CheckLCKDataItemAdd(listBox, data, deviceInfo, DataList, useTime);
        }

    }
}
