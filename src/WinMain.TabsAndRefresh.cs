/*
 * Handles the main window's tab focus, search box, single-device refresh and logo click through
 * static fields shared across the partial class. Focusing any device-type tab clears the search
 * flag. Typing in the search box fills the search list through SearchData and makes its first hit
 * the current device in strThisDeviceNo. A refresh is requested by putting a device number into
 * needFlashDeviceNo; RefreshData consumes it, fetches that device's info, latest data and use
 * time, and re-adds it to the All list and the list for its type. RefreshSearchItem does the same
 * for a lone search result, and the logo click reopens the picture window.
 */
using MiriDor.Control;
using MiriDor.LCService;
using Telerik.Windows.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace MiriDor
{
    /// <summary>
    /// WinMain.xaml 的交互逻辑
    /// </summary>
    public partial class WinMain :RadWindow
    {

        /// <summary>
        /// 所有设备的日志
        /// </summary>
     private static Dictionary<string, DataItem> dicDevicesLog = new Dictionary<string, DataItem>();
        //设备数据和最新体检时间
      private static DeviceDataAndMyDeviceUseTime deviceDataAndUseTime = new DeviceDataAndMyDeviceUseTime();
        /// <summary>
        /// 所有设备记录最后的报警状态记录
        /// </summary>
        private static Dictionary<string, MiriDor.LCService.DeviceLog> ListAllLog = new Dictionary<string, LCService.DeviceLog>();
        /// <summary>
        /// Customer messages keyed by string; being static, the dictionary is shared by every
        /// WinMain instance.
        /// </summary>
        private static Dictionary<string, MiriDor.LCService.CustomerMessage> ListAllCustomerMessage = new Dictionary<string, LCService.CustomerMessage>();
        /// <summary>
        /// Public and static, so code outside WinMain can reach this list without an instance.
        /// </summary>
        public static List<MiriDor.LCService.CustomerMessage> ListAllCustomerMessageListView = new List<LCService.CustomerMessage>();
        /// <summary>
        /// Pairs a running number with a device number.
        /// </summary>
        public class DeviceNoList
        {
            public int number { get; set; }
            public string deviceNo { get; set; }
        }
        /// <summary>
        /// Carries two result lists from getDeviceDataAndMyDeviceUseTime; entries in each are
        /// matched to a device by DeviceNo, not by position.
        /// </summary>
        public class DeviceDataAndMyDeviceUseTime
        {
            public List<MiriDor.LCService.DeviceData> myDeviceData { set; get; }
            public List<MiriDor.LCService.MyDeviceUseTime> myDeviceUseTime { set; get; }


        }
        private static string strLastDeviceType="";
        /// <summary>
        /// In SearchTextInput_KeyUp it takes the old strThisDeviceNo just before that is
        /// overwritten, so it holds the device that was current one step earlier.
        /// </summary>
        public static string strLastDeviceNo = "";
        /// <summary>
        /// The device treated as selected; RadButton_Click_1 passes it to LoadErrorMessageTask.
        /// </summary>
        public static string strThisDeviceNo = "";

        /// <summary>
        /// Checked by img_Logo_MouseUp; while empty, clicking the logo opens nothing.
        /// </summary>
        public static string strThisDevicePic = "";
        public static string strThisDevicePicType = "";
        /// <summary>
        /// Set to 1 by a key press in the search box and reset to 0 whenever a device-type tab gets
        /// focus.
        /// </summary>
        private static int isSearch = 0;
        /// <summary>
        /// Request slot for RefreshData: a non-empty value asks for one device to be refreshed, and
        /// RefreshData clears it before any service call, so each request is handled once even if a
        /// later call throws.
        /// </summary>
        public static string needFlashDeviceNo = "";
        //是否点击进入listview [0,2]
        private static int isClickItem = 0;

        /// <summary>
        /// One picture window kept across clicks so the previous one can be closed before a new one
        /// opens.
        /// </summary>
        private static WinShowPic winpic = null;
        /// <summary>
        /// Each tab's GotFocus handler leaves search mode; the explicit cast needs the focused
        /// element's DataContext to be null or a DataItem, and isClickItem is reset only when the
        /// focused element is bound to an item.
        /// </summary>
        private void tab_LCH30_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            isSearch = 0;
            var dataitem = (DataItem)((System.Windows.FrameworkElement)e.OriginalSource).DataContext;
            if(dataitem!=null)
            isClickItem = 0;
        }

        private void tab_LCH20_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            isSearch = 0;
            var dataitem = (DataItem)((System.Windows.FrameworkElement)e.OriginalSource).DataContext;
            if (dataitem != null)
                isClickItem = 0;
        }

        private void tab_LCH15_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            isSearch = 0;
            var dataitem = (DataItem)((System.Windows.FrameworkElement)e.OriginalSource).DataContext;
            if (dataitem != null)
                isClickItem = 0;
        }

        private void tab_LCK40_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            isSearch = 0;
            var dataitem = (DataItem)((System.Windows.FrameworkElement)e.OriginalSource).DataContext;
            if (dataitem != null)
                isClickItem = 0;
        }

        private void tab_LCK60_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            isSearch = 0;
            var dataitem = (DataItem)((System.Windows.FrameworkElement)e.OriginalSource).DataContext;
            if (dataitem != null)
                isClickItem = 0;
        }

        private void tab_LCK30_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            isSearch = 0;
            var dataitem = (DataItem)((System.Windows.FrameworkElement)e.OriginalSource).DataContext;
            if (dataitem != null)
                isClickItem = 0;
        }

        private void tab_LCK20_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            isSearch = 0;
            var dataitem = (DataItem)((System.Windows.FrameworkElement)e.OriginalSource).DataContext;
            if (dataitem != null)
                isClickItem = 0;
        }

        private void tab_Online_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            isSearch = 0;
            var dataitem = (DataItem)((System.Windows.FrameworkElement)e.OriginalSource).DataContext;
            if (dataitem != null)
                isClickItem = 0;
        }

        private void tab_All_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            isSearch = 0;
            var dataitem = (DataItem)((System.Windows.FrameworkElement)e.OriginalSource).DataContext;
            if (dataitem != null)
                isClickItem = 0;
        }

        private void SearchTextInput_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Trimmed first, so text of only spaces counts as empty and clears the results below.
            string strThis = SearchTextInput.Text.Trim().ToUpper();
            if (e.Key.ToString() != "P" && e.Key.ToString() != "I" && e.Key.ToString() == "C" && e.Key.ToString() == "D1" && e.Key.ToString() == "D2" && e.Key.ToString() == "D3" && e.Key.ToString()== "D4" && e.Key.ToString() == "D5" && e.Key.ToString() == "D6" && e.Key.ToString() == "D7" && e.Key.ToString() == "D8" && e.Key.ToString() == "D9" && e.Key.ToString() == "NumPad1" && e.Key.ToString() == "NumPad2" && e.Key.ToString() == "NumPad3" && e.Key.ToString() == "NumPad4" && e.Key.ToString() == "NumPad5" && e.Key.ToString() == "NumPad6" && e.Key.ToString() == "NumPad7" && e.Key.ToString() == "NumPad8" && e.Key.ToString() == "NumPad9" && e.Key.ToString() == "Enter" && e.Key.ToString() == "Back")
            {
                return;
            }
            // Set before the empty check, so clearing the box still leaves search mode on.
            isSearch = 1;
            if (string.IsNullOrEmpty(strThis))
            {
                this._listData_Search.Items.Clear();
                return;
            }
            // SearchData fills _listData_Search; only its first item is used afterwards.
            SearchData();

            if (_listData_Search.Items.Count > 0)
            {
                // The first hit becomes the current device: with current A and first hit B,
                // strLastDeviceNo becomes A and strThisDeviceNo B before getLastTitleStatus
                // receives the item.
                var dataitem = (DataItem)_listData_Search.Items[0];
                strLastDeviceNo = strThisDeviceNo;
                strThisDeviceNo = dataitem.DeviceNo;
                getLastTitleStatus(dataitem);
            }

        }

        /// <summary>
        /// Without a pending number in needFlashDeviceNo this returns at once, making no service
        /// call.
        /// </summary>
        private void RefreshData()
        {

            if (string.IsNullOrEmpty(needFlashDeviceNo))
            {
                return;
            }
            string deviceNo = needFlashDeviceNo;
            needFlashDeviceNo = "";

            // Fetches every device of the logged-in account; the match below is exact and
            // case-sensitive, while the data and use-time matches further down compare in lower
            // case.
            var deviceInfoList = Apps.client.GetDeviceInfoByCustomerID(Apps.account.ID).OrderByDescending(c => c.DeviceNo).ToList();
            // Only devices in the customer's own list are refreshed; if the number is not found,
            // deviceInfo is null and nothing is added.
            var deviceInfo = deviceInfoList.Where(s => s.DeviceNo == deviceNo)
                    .FirstOrDefault();

            // 获得指定设备的数据
            DeviceDataAndMyDeviceUseTime deviceDataAndUseTime = getDeviceDataAndMyDeviceUseTime(new List<string> { deviceNo });
            // The local variable above hides the static deviceDataAndUseTime field, so this
            // refresh leaves the cached field unchanged; a null result ends the refresh with no
            // list touched.
            if (deviceDataAndUseTime == null) return;
            var deviceDataList = deviceDataAndUseTime.myDeviceData;
            var useTimeList = deviceDataAndUseTime.myDeviceUseTime;

            // Both a data list and the device's own info are required; lacking either, no list is
            // updated.
            if (deviceDataList != null && deviceInfo != null)
            {
                var deviceData = deviceDataList.FirstOrDefault(s => s.DeviceNo.ToLower() == deviceNo.ToLower());
                var deviceUseTime = useTimeList.Where(s => s.DeviceNo.ToLower() == deviceNo.ToLower()).FirstOrDefault();
                // A device with no use-time record is shown with 0.
                int useTime = deviceUseTime == null ? 0 : deviceUseTime.UseTime;

                if (deviceData != null)
                {
                    // The device always goes into the All list, with the extra true argument, and
                    // then into at most one type list; types are compared exactly, so LCH15B goes
                    // to _listData_LCH15B and not _listData_LCH15, and a type not named here
                    // appears only in All.
                    AddDataItem(deviceInfo, deviceData, _listData_All, useTime, true);
                    if (deviceInfo.DeviceType == "LCK20")
                        AddDataItem(deviceInfo, deviceData, _listData_LCK20, useTime);
                    if (deviceInfo.DeviceType == "LCK30")
                        AddDataItem(deviceInfo, deviceData, _listData_LCK30, useTime);
                    if (deviceInfo.DeviceType == "LCK40")
                        AddDataItem(deviceInfo, deviceData, _listData_LCK40, useTime);
                    if (deviceInfo.DeviceType == "LCK60")
                        AddDataItem(deviceInfo, deviceData, _listData_LCK60, useTime);
                    if (deviceInfo.DeviceType == "LCH15")
                        AddDataItem(deviceInfo, deviceData, _listData_LCH15, useTime);
                    if (deviceInfo.DeviceType == "LCH20")
                        AddDataItem(deviceInfo, deviceData, _listData_LCH20, useTime);
                    if (deviceInfo.DeviceType == "LCH30")
                        AddDataItem(deviceInfo, deviceData, _listData_LCH30, useTime);
                    if (deviceInfo.DeviceType == "LCH15B")
                        AddDataItem(deviceInfo, deviceData, _listData_LCH15B, useTime);
                    if (deviceInfo.DeviceType == "LCH20B")
                        AddDataItem(deviceInfo, deviceData, _listData_LCH20B, useTime);
                    if (deviceInfo.DeviceType == "LCH30B")
                        AddDataItem(deviceInfo, deviceData, _listData_LCH30B, useTime);
                    if (deviceInfo.DeviceType == "LCM08B")
                        AddDataItem(deviceInfo, deviceData, _listData_LCM08B, useTime);
                }
                else
                {
                    // The device is known but has no data record, so the same lists get an item
                    // built from the device info alone.
                    AddDataItemNull(deviceInfo, _listData_All, true);
                    if (deviceInfo.DeviceType == "LCK20")
                        AddDataItemNull(deviceInfo, _listData_LCK20);
                    if (deviceInfo.DeviceType == "LCK30")
                        AddDataItemNull(deviceInfo, _listData_LCK30);
                    if (deviceInfo.DeviceType == "LCK40")
                        AddDataItemNull(deviceInfo, _listData_LCK40);
                    if (deviceInfo.DeviceType == "LCK60")
                        AddDataItemNull(deviceInfo, _listData_LCK60);
                    if (deviceInfo.DeviceType == "LCH15")
                        AddDataItemNull(deviceInfo, _listData_LCH15);
                    if (deviceInfo.DeviceType == "LCH20")
                        AddDataItemNull(deviceInfo, _listData_LCH20);
                    if (deviceInfo.DeviceType == "LCH30")
                        AddDataItemNull(deviceInfo, _listData_LCH30);
                    if (deviceInfo.DeviceType == "LCH15B")
                        AddDataItemNull(deviceInfo, _listData_LCH15B);
                    if (deviceInfo.DeviceType == "LCH20B")
                        AddDataItemNull(deviceInfo, _listData_LCH20B);
                    if (deviceInfo.DeviceType == "LCH30B")
                        AddDataItemNull(deviceInfo, _listData_LCH30B);
                    if (deviceInfo.DeviceType == "LCM08B")
                        AddDataItemNull(deviceInfo, _listData_LCM08B);
                }
            }

        }

        /// <summary>
        /// Refreshes only when the search shows exactly one device; zero or several results are
        /// left as they are.
        /// </summary>
        private void RefreshSearchItem()
        {
            if (_listData_Search.Items.Count != 1) return;
            var item = (DataItem)_listData_Search.Items[0];
            string[] deviceNos = new string[]
            {
                item.DeviceNo
            };
            // Latest record for that device; if several come back, the newest CreateDate wins. A
            // null list keeps the empty DeviceData created below, while an empty list yields null
            // and skips the update.
            var topList = Apps.client.DeviceDataTop1List(deviceNos);
            var deviceData = new MiriDor.LCService.DeviceData();
            if (topList != null)
                deviceData = topList.OrderByDescending(c => c.CreateDate).FirstOrDefault();
            // Looked up in list by device number, exactly or ignoring case.
            var deviceInfo = list.FirstOrDefault(s => s.DeviceNo == item.DeviceNo || s.DeviceNo.ToLower() == item.DeviceNo.ToLower());
            var myDeviceUseTime = deviceDataAndUseTime?.myDeviceUseTime;
            // Use time comes from the cached static deviceDataAndUseTime; if that or its list is
            // null, the ?. operators give null and use time falls back to 0. The number is tried
            // as given and in lower case.
            var useTimeItem = myDeviceUseTime?.Where(s => s.DeviceNo == item.DeviceNo || s.DeviceNo == item.DeviceNo.ToLower()).FirstOrDefault();
            int useTime = useTimeItem == null ? 0 : useTimeItem.UseTime;
            if (deviceData != null && deviceInfo != null)
            {
                DataItem dataitem = getDataItemByDeviceData(deviceData, new DataItem(), deviceInfo, useTime);
                // The list is cleared and refilled with one freshly built item instead of updating
                // the old item in place.
                _listData_Search.Items.Clear();
                _listData_Search.Items.Add(dataitem);
            }
        }

        private void RadButton_Click_1(object sender, RoutedEventArgs e)
        {
            // Uses whatever device number and picture type are current; either may still be an
            // empty string.
            LoadErrorMessageTask(strThisDeviceNo,strThisDevicePicType);
        }

        private void tab_LCH15B_GotFocus(object sender, RoutedEventArgs e)
        {
            isSearch = 0;
            var dataitem = (DataItem)((FrameworkElement)e.OriginalSource).DataContext;
            if (dataitem != null)
                isClickItem = 0;
        }

        private void tab_LCH20B_GotFocus(object sender, RoutedEventArgs e)
        {
            isSearch = 0;
            var dataitem = (DataItem)((FrameworkElement)e.OriginalSource).DataContext;
            if (dataitem != null)
                isClickItem = 0;
        }

        private void tab_LCH30B_GotFocus(object sender, RoutedEventArgs e)
        {
            isSearch = 0;
            var dataitem = (DataItem)((FrameworkElement)e.OriginalSource).DataContext;
            if (dataitem != null)
                isClickItem = 0;
        }

        private void tab_LCM08B_GotFocus(object sender, RoutedEventArgs e)
        {
            isSearch = 0;
            var dataitem = (DataItem)((FrameworkElement)e.OriginalSource).DataContext;
            if (dataitem != null)
                isClickItem = 0;
        }

        /// <summary>
        /// Nothing happens without a current picture. Each click opens a fresh WinShowPic, first
        /// closing the one kept from the previous click so repeated clicks do not pile up windows.
        /// </summary>
        private void img_Logo_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (!string.IsNullOrEmpty(strThisDevicePic))
            {
                if (winpic == null)
                {
                    winpic = new WinShowPic();
                    winpic.Show();
                }
                else
                {
                    winpic.Close();
                    winpic = new WinShowPic();
                    winpic.Show();
                }
            }
        }
    }
}
