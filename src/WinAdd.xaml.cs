/*
 * Lets the logged-in customer register a device by number, device type and glass type, and on
 * success shows it at once in the caller's lists without reloading. The constructor fills the
 * device-type combo box from Apps.type and selects the first entry.
 * cb_selectTypeDevice_SelectionChanged refills the glass-type combo box with the GlassTypes of the
 * type just selected. On add, the number is checked locally and sent to the service with the
 * account ID, and the returned code decides the message. Code 0 adds new placeholder items to the
 * matching per-type list and to the all-devices list.
 */
using MiriDor.Control;
using MiriDor.Model;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace MiriDor
{
    /// <summary>
    /// WinAdd.xaml 的交互逻辑
    /// </summary>
    public partial class WinAdd : RadWindow
    {
        /// <summary>
        /// These are the caller's own list boxes: one for all devices and one per device-type name.
        /// Items added here appear in those lists directly.
        /// </summary>
        private ListBox listALL;
        private ListBox listLCK20;
        private ListBox listLCK30;
        private ListBox listLCK40;
        private ListBox listLCK60;
        private ListBox listLCH15;
        private ListBox listLCH20;
        private ListBox listLCH30;
        private ListBox listLCH15B;
        private ListBox listLCH20B;
        private ListBox listLCH30B;
        private ListBox listLCM08B;

        /// <summary>
        /// Apps.type and Apps.account must be set before this window is created, because the
        /// constructor reads both without null checks.
        /// </summary>
        public WinAdd(ListBox _listALL, ListBox _listLCK20, ListBox _listLCK30, ListBox _listLCK40, ListBox _listLCK60, ListBox _listLCH15, ListBox _listLCH20, ListBox _listLCH30, ListBox _listLCH15B, ListBox _listLCH20B, ListBox _listLCH30B, ListBox _listLCM08B)
        {
            InitializeComponent();
            //加载设备列表
            cb_selectTypeDevice.Items.Clear();
            Apps.type.ForEach(t =>
            {
                cb_selectTypeDevice.Items.Add(new ComboBoxItem() { Content = t.TypeName });
            });
            //选中第一个设备类型
            if (cb_selectTypeDevice.Items.Count > 0)
            {
                ((ComboBoxItem)cb_selectTypeDevice.Items[0]).IsSelected = true;
            }
            //时间
            tb_AddDate.Text = DateTime.Now.ToString();
            //客户端
            tb_CustomerName.Text = Apps.account.Name;
            //表单集合
            listALL = _listALL;
            listLCK20 = _listLCK20;
            listLCK30 = _listLCK30;
            listLCK40 = _listLCK40;
            listLCK60 = _listLCK60;
            listLCH15 = _listLCH15;
            listLCH20 = _listLCH20;
            listLCH30 = _listLCH30;
            listLCH15B = _listLCH15B;
            listLCH20B = _listLCH20B;
            listLCH30B = _listLCH30B;
            listLCM08B = _listLCM08B;
        }

        /// <summary>
        /// 添加数据模板
        /// </summary>
        /// <param name="name"></param>
        /// <param name="DeviceGlassType"></param>
        /// <returns></returns>
        private DataItem addDataTem(string name, int DeviceGlassType)
        {
            // Builds an offline placeholder entry for the typed device number, with zero
            // temperatures and cleared protection flags. Its first-date text says that the real
            // date appears at the next login.
            var temp = new DataItem();
            temp.DeviceNo = tb_DeviceNo.Text;
            temp.IsOnline = false;
            temp.FirstDate = "下次登录显示日期";
            temp.DeviceType = name;
            temp.DeviceGlassType = DeviceGlassType;
            temp.JuJiaoNoProtectTemp = "0";
            temp.IsShangBaoHuSanGuang = 0;
            temp.IsXiaBaoHuSanGuang = 0;
            temp.JuJiaoTemp = "0";
            temp.QieGeTemp = "0";
            temp.ZhunZhiTemp = "0";
            // The delete button of a new entry only shows a message, so an item added in this
            // session cannot be deleted from these lists.
            temp.bt_Delete.MouseUp += (sender, e) =>
            {
                MessageBox.Show("新增的条目无法删除，请下次删除！");
            };
            return temp;
        }

        //添加
        private void RadButton_Click(object sender, RoutedEventArgs e)
        {
            var strNo = tb_DeviceNo.Text.ToUpper();
            // The number is upper-cased only for this check: it must be exactly 18 characters and
            // start with P or I. So "p" followed by 17 characters passes, while 17 characters or a
            // leading "X" shows the input-error message. The service still receives the text
            // exactly as typed.
            if (strNo.Length == 18 && (strNo[0] == 'P' || strNo[0] == 'I'))
            {
                // SelectedIndex must be valid here; the constructor selects index 0 whenever any
                // device types exist.
                var typeItem = (ComboBoxItem)cb_selectTypeDevice.Items[cb_selectTypeDevice.SelectedIndex];
                var glassItem = (ComboBoxItem)cb_selectType.SelectedItem;
                var typeName = typeItem.Content.ToString();
                // The selection handler stored the glass type's ID in the item's Tag, and it is
                // converted back to an int for the service.
                var glass = Convert.ToInt32(glassItem.Tag);
                // The messages below show what the result codes mean: 0 added, 1 account not
                // found, 2 error, 3 duplicate device. Any other value shows nothing.
                int result = Apps.client.AddDeveceNo(tb_DeviceNo.Text, Apps.account.ID, glass, typeName);
                if (result == 0)
                {
                    var itemTemp = addDataTem(typeName, glass);
                    // The device-type name picks the per-type list. A name matching none of these
                    // eleven puts the item in no per-type list, but the all-devices copy below is
                    // still added.
                    if (itemTemp.DeviceType == "LCK20") listLCK20.Items.Add(itemTemp);
                    if (itemTemp.DeviceType == "LCK30") listLCK30.Items.Add(itemTemp);
                    if (itemTemp.DeviceType == "LCK40") listLCK40.Items.Add(itemTemp);
                    if (itemTemp.DeviceType == "LCK60") listLCK60.Items.Add(itemTemp);
                    if (itemTemp.DeviceType == "LCH15") listLCH15.Items.Add(itemTemp);
                    if (itemTemp.DeviceType == "LCH20") listLCH20.Items.Add(itemTemp);
                    if (itemTemp.DeviceType == "LCH30") listLCH30.Items.Add(itemTemp);
                    if (itemTemp.DeviceType == "LCH15B") listLCH15B.Items.Add(itemTemp);
                    if (itemTemp.DeviceType == "LCH20B") listLCH20B.Items.Add(itemTemp);
                    if (itemTemp.DeviceType == "LCH30B") listLCH30B.Items.Add(itemTemp);
                    if (itemTemp.DeviceType == "LCM08B") listLCM08B.Items.Add(itemTemp);
                    itemTemp.changeImg();

                    // A second DataItem is built for the all-devices list, so each list holds its
                    // own instance rather than sharing itemTemp.
                    var itemTemp2 = addDataTem(typeName, glass);
                    listALL.Items.Add(itemTemp2);
                    itemTemp2.changeImg();
                    MessageBox.Show("添加成功！", "提示", MessageBoxButton.OK);
                }
                else if (result == 1)
                {
                    MessageBox.Show("找不到此账户！", "提示", MessageBoxButton.OK);
                }
                else if (result == 2)
                {
                    MessageBox.Show("添加异常，请重试！", "提示", MessageBoxButton.OK);
                }
                else if (result == 3)
                {
                    MessageBox.Show("此设备已存在，请勿重复添加！", "提示", MessageBoxButton.OK);
                }
            }
            else
            {
                MessageBox.Show("蓝牙编号输入错误,请检查！", "提示", MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Only a newly selected item is handled: the glass-type box is cleared and refilled, and
        /// nothing happens while cb_selectType is still null.
        /// </summary>
        private void cb_selectTypeDevice_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                if (cb_selectType != null)
                {
                    cb_selectType.Items.Clear();
                    //玻璃类型
                    var temp = (ComboBoxItem)e.AddedItems[0];
                    // The selected content must match a TypeName in Apps.type; otherwise
                    // FirstOrDefault yields no entry to read GlassTypes from.
                    var glassTypes = Apps.type.FirstOrDefault(s => s.TypeName == temp.Content.ToString()).GlassTypes;
                    glassTypes.ForEach(t =>
                    {
                        // Each glass type shows its Description and keeps its ID in Tag for
                        // RadButton_Click to read.
                        cb_selectType.Items.Add(new ComboBoxItem() { Content = t.Description, Tag = t.ID });
                    });
                    // Selecting the first glass type gives the add button a selected glass item to
                    // read.
                    if (cb_selectType.Items.Count > 0)
                    {
                        ((ComboBoxItem)cb_selectType.Items[0]).IsSelected = true;
                    }
                }
            }
        }
    }
}
