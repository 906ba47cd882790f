/*
 * Shows one monitored device as a row of values. Most properties pass strings straight to and from
 * named TextBlocks declared in the XAML, so the control's own text is the only storage for them.
 * Alarm-style properties keep no field either: each stores its state as a TextBlock's Foreground
 * brush and reads it back by comparing that brush with the shared Brushes instances. Online state
 * is the only backed field. Setting or even reading IsOnline repaints the row through
 * ShowIsOnline, which picks a background image from DeviceType and DeviceNo and then grays or
 * re-greens the text. Because graying overwrites alarm colors, DeviceType and DeviceNo must be set
 * before IsOnline, and alarm levels must be applied after the row is shown as online.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace MiriDor.Control
{
    /// <summary>
    /// DataItem.xaml 的交互逻辑
    /// </summary>
    public partial class DataItem : UserControl
    {
        /// <summary>
        /// A plain stored value. Nothing in this class reads it, so changing it has no visible
        /// effect on the row.
        /// </summary>
        public int DeviceGlassType { get; set; }
        public DataItem()
        {
            // Every text-backed property reads or writes a tb_ field, and those fields are only
            // assigned when the XAML loads here. Touching any property before this call would
            // dereference null.
            InitializeComponent();
        }
        public string DeviceNo
        {
            get
            {
                return this.tb_DeviceNo.Text;
            }
            set
            {
                // ShowIsOnline compares this text with WinMain.strThisDeviceNo to choose the
                // highlighted image variant. Set it before IsOnline so the first repaint picks the
                // right image.
                this.tb_DeviceNo.Text = value;
                // The same number is also placed in the delete button's Tag. Whatever reads that
                // Tag can then tell which device the row belongs to without reaching back into
                // this control.
                this.bt_Delete.Tag = value;
            }
        }
        /// <summary>
        /// 设备使用时长
        /// </summary>
        public string DeviceUseDay
        {
            get
            {
                return this.tb_DeviceUseDay.Text;
            }
            set
            {
                // tb_DeviceUseDay is one of the fields that fillGrayRowByDeviceType and
                // fillGreenRowByDeviceType recolor. Only its text is set here, never its color.
                this.tb_DeviceUseDay.Text = value;
            }
        }
        /// <summary>
        /// 设备类型
        /// </summary>
        public string DeviceType { get; set; }
        /// <summary>
        /// 切割温度
        /// </summary>
        public string QieGeTemp
        {
            get
            {
                return this.tb_QieGeTemp.Text;
            }
            set
            {
                // Only the text is written here. The color of this field belongs to IsQieGeYuJing
                // and to the online/offline recoloring.
                this.tb_QieGeTemp.Text = value;
            }
        }
        /// <summary>
        /// 准直温度
        /// </summary>
        public string ZhunZhiTemp
        {
            get
            {
                return this.tb_ZhunZhiTemp.Text;
            }
            set
            {
                this.tb_ZhunZhiTemp.Text = value;
            }
        }
        /// <summary>
        /// 聚焦温度 有保护
        /// </summary>
        public string JuJiaoTemp
        {
            get
            {
                return this.tb_JuJiaoTemp.Text;
            }
            set
            {
                // This field shares its brush with IsJuJiaoYuJing. Putting the row offline grays
                // it and drops any alarm level shown on it.
                this.tb_JuJiaoTemp.Text = value;
            }
        }
        /// <summary>
        /// 聚焦温度 无保护
        /// </summary>
        public string JuJiaoNoProtectTemp
        {
            get
            {
                return this.tb_JuJiaoNoProtectTemp.Text;
            }
            set
            {
                // This field shares its brush with IsJuJiaoNoProtectYuJing. Like the other
                // temperature fields, it is grayed when the row goes offline.
                this.tb_JuJiaoNoProtectTemp.Text = value;
            }
        }
        /// <summary>
        /// 上报护三光
        /// </summary>
        public string ShangBaoHuSanGuang
        {
            get
            {
                return this.tb_ShangBaoHuSanGuang.Text;
            }
            set
            {
                this.tb_ShangBaoHuSanGuang.Text = value;
            }
        }
        /// <summary>
        /// 下包护三光
        /// </summary>
        public string XiaBaoHuSanGuang
        {
            get
            {
                return this.tb_XiaBaoHuSanGuang.Text;
            }
            set
            {
                this.tb_XiaBaoHuSanGuang.Text = value;
            }
        }
        /// <summary>
        /// 排锥温度
        /// </summary>
        public string PenZuiTemp
        {
            get
            {
                // This property is backed by tb_SelectPenZuiTemp, which neither recoloring method
                // touches. Its alarm color therefore survives online/offline switches, unlike the
                // four temperature fields above.
                return this.tb_SelectPenZuiTemp.Text;
            }
            set
            {
                this.tb_SelectPenZuiTemp.Text = value;
            }
        }
        /// <summary>
        /// 切割期体温度
        /// </summary>
        public string QieGeQiTiTemp
        {
            get
            {
                return this.tb_SelectQieGeQiTiTemp.Text;
            }
            set
            {
                // tb_SelectQieGeQiTiTemp is also outside the gray/green sets, so IsQieGeQiTiYuJing
                // keeps its color when the row goes offline.
                this.tb_SelectQieGeQiTiTemp.Text = value;
            }
        }
        /// <summary>
        /// 是否排锥预警.0正常 1预警 2报警
        /// </summary>
        public int IsPenZuiYuJing
        {
            get
            {
                // The level is read back by brush identity: Orange gives 1 and Red gives 2. Any
                // other brush gives 0, including Green, Gray or whatever the XAML assigned first.
                if (this.tb_SelectPenZuiTemp.Foreground == Brushes.Orange)
                {
                    return 1;
                }
                else if (this.tb_SelectPenZuiTemp.Foreground == Brushes.Red)
                {
                    return 2;
                }
                else
                    return 0;
            }
            set
            {
                // Only 1 and 2 are recognized. Any other value, such as 0, -1 or 5, paints Green,
                // so setting 5 reads back as 0.
                if (value == 1)
                {
                    this.tb_SelectPenZuiTemp.Foreground = Brushes.Orange;
                }
                else if (value == 2)
                {
                    this.tb_SelectPenZuiTemp.Foreground = Brushes.Red;
                }
                else
                    this.tb_SelectPenZuiTemp.Foreground = Brushes.Green;
            }
        }
        /// <summary>
        /// 是否切割期体预警. 0正常 1预警 2报警
        /// </summary>
        public int IsQieGeQiTiYuJing
        {
            get
            {
                // This decodes in the same way as IsPenZuiYuJing. Because this field is never
                // grayed, the value read back always matches the last level set, after the same
                // mapping of unknown values to 0.
                if (this.tb_SelectQieGeQiTiTemp.Foreground == Brushes.Orange)
                {
                    return 1;
                }
                else if (this.tb_SelectQieGeQiTiTemp.Foreground == Brushes.Red)
                {
                    return 2;
                }
                else
                    return 0;
            }
            set
            {
                // As with the other levels, anything except 1 or 2 becomes Green and is read back
                // as 0.
                if (value == 1)
                {
                    this.tb_SelectQieGeQiTiTemp.Foreground = Brushes.Orange;
                }
                else if (value == 2)
                {
                    this.tb_SelectQieGeQiTiTemp.Foreground = Brushes.Red;
                }
                else
                    this.tb_SelectQieGeQiTiTemp.Foreground = Brushes.Green;
            }
        }
        /// <summary>
        /// 高压气压
        /// </summary>
        public string AirPressure
        {
            get
            {
                return this.tb_AirPressure.Text;
            }
            set
            {
                // Pressure and ruler text are only displayed. No alarm property or recoloring
                // method changes their colors.
                this.tb_AirPressure.Text = value;
            }
        }
        /// <summary>
        /// 标尺
        /// </summary>
        public string Ruler
        {
            get
            {
                return this.tb_Ruler.Text;
            }
            set
            {
                this.tb_Ruler.Text = value;
            }
        }

        public string EndDate
        {
            get
            {
                // EndDate and FirstDate write tb_EndDate and tb_FirstDate. The recoloring methods
                // skip these two fields, while the Only variants below are recolored with the rest
                // of the row.
                return this.tb_EndDate.Text;
            }
            set
            {
                this.tb_EndDate.Text = value;
            }
        }
        public string FirstDate
        {
            get
            {
                return this.tb_FirstDate.Text;
            }
            set
            {
                this.tb_FirstDate.Text = value;
            }
        }
        public string OnlyEndDate
        {
            get
            {
                // tb_OnlyEndDate and tb_OnlyFirstDate turn gray when the device is offline and
                // green when it is online.
                return this.tb_OnlyEndDate.Text;
            }
            set
            {
                this.tb_OnlyEndDate.Text = value;
            }
        }
        public string OnlyFirstDate
        {
            get
            {
                return this.tb_OnlyFirstDate.Text;
            }
            set
            {
                this.tb_OnlyFirstDate.Text = value;
            }
        }
        /// <summary>
        /// 总用时
        /// </summary>
        public string TotalMinute { get; set; }

        /// <summary>
        /// This is the backing flag for IsOnline. It starts as false, but nothing is painted until
        /// IsOnline is first read or set.
        /// </summary>
        private bool _IsOnline = false;
        
        /// <summary>
        /// 是否在线 在线或断开
        /// </summary>
        public bool IsOnline
        {
            get
            {
                // Reading the property repaints the row from the stored flag. On an offline row, a
                // plain read therefore grays the eleven shared fields again and erases any alarm
                // colors set on them since the last repaint.
                ShowIsOnline(_IsOnline);
                return _IsOnline;
            }
            set
            {
                // The row is drawn from the incoming value before that value is stored. If
                // ShowIsOnline throws, for example on a missing image, the flag keeps its old
                // value.
                ShowIsOnline(value);
                _IsOnline = value;
                
            }
        }

        /// <summary>
        /// A plain flag with no effect inside this control.
        /// </summary>
        public bool IsNull { get; set; }

        /// <summary>
        /// The image path is built as BaseDirectory + "/Resources/Images/bgItem_" + image name +
        /// "_1" (online) or "_0" (offline) + "_S" (current device only) + ".png". For example,
        /// DeviceType "LCH20", online, with DeviceNo equal to WinMain.strThisDeviceNo gives
        /// bgItem_LCH20_1_S.png. The method is public, so callers can repaint the row without
        /// changing the stored flag.
        /// </summary>
        public void ShowIsOnline(bool value)
        {
            // The match uses C# string equality, which is ordinal. Two nulls also count as equal,
            // so an unset DeviceNo matches an unset WinMain.strThisDeviceNo.
            string strThisDeviceNo = WinMain.strThisDeviceNo;
            string strImg = "";
            if (this.DeviceNo == strThisDeviceNo)
            {
                strImg = "_S";
            }
            else
            {
                strImg = "";
            }
            // DeviceType must exactly equal one of eleven codes. Any other value, null included,
            // leaves both the background and the text colors unchanged.
            if (this.DeviceType == "LCK20")
            {
                if (value)
                {
                    // Image names do not always match the type code. LCK20, LCK30, LCK40 and LCH15
                    // use LC200, LC300, LC400 and LC150, while the other seven codes use the code
                    // itself.
                    Uri uriOn = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LC200_1"+ strImg + ".png", UriKind.Absolute);
                    BitmapImage bitmapOn = new BitmapImage(uriOn);
                    this.Background = new ImageBrush(bitmapOn);
                    // The text is recolored after the background is swapped. Only fields that are
                    // currently Gray become Green, so an orange or red level set while the row is
                    // online is kept.
                    fillGreenRowByDeviceType();
                }
                else
                {
                    Uri uriOn = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LC200_0" + strImg + ".png", UriKind.Absolute);
                    BitmapImage bitmapOn = new BitmapImage(uriOn);
                    this.Background = new ImageBrush(bitmapOn);
                    // The offline path grays all eleven shared fields, replacing any orange or red
                    // level they were showing.
                    fillGrayRowByDeviceType();
                }
            }
            else if (this.DeviceType == "LCK30")
            {
                if (value)
                {
                    Uri uriOn = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LC300_1" + strImg + ".png", UriKind.Absolute);
                    BitmapImage bitmapOn = new BitmapImage(uriOn);
                    this.Background = new ImageBrush(bitmapOn);
                    fillGreenRowByDeviceType();
                }
                else
                {
                    Uri uriOn = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LC300_0" + strImg + ".png", UriKind.Absolute);
                    BitmapImage bitmapOn = new BitmapImage(uriOn);
                    this.Background = new ImageBrush(bitmapOn);
                    fillGrayRowByDeviceType();
                }
            }
            else if (this.DeviceType == "LCK40")
            {
                if (value)
                {
                    Uri uriOn = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LC400_1" + strImg + ".png", UriKind.Absolute);
                    BitmapImage bitmapOn = new BitmapImage(uriOn);
                    this.Background = new ImageBrush(bitmapOn);
                    fillGreenRowByDeviceType();
                }
                else
                {
                    Uri uriOn = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LC400_0" + strImg + ".png", UriKind.Absolute);
                    BitmapImage bitmapOn = new BitmapImage(uriOn);
                    this.Background = new ImageBrush(bitmapOn);
                    fillGrayRowByDeviceType();
                }
            }
            else if (this.DeviceType == "LCK60")
            {
                if (value)
                {
                    Uri uriOn = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LCK60_1" + strImg + ".png", UriKind.Absolute);
                    BitmapImage bitmapOn = new BitmapImage(uriOn);
                    this.Background = new ImageBrush(bitmapOn);
                    fillGreenRowByDeviceType();
                }
                else
                {
                    Uri uriOn = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LCK60_0" + strImg + ".png", UriKind.Absolute);
                    BitmapImage bitmapOn = new BitmapImage(uriOn);
                    this.Background = new ImageBrush(bitmapOn);
                    fillGrayRowByDeviceType();
                }
            }
            else if (this.DeviceType == "LCH15")
            {
                if (value)
                {
                    // LCH15 is one of the four codes whose image uses a different name; here it is
                    // LC150.
                    Uri uriOn = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LC150_1" + strImg + ".png", UriKind.Absolute);
                    BitmapImage bitmapOn = new BitmapImage(uriOn);
                    this.Background = new ImageBrush(bitmapOn);
                    fillGreenRowByDeviceType();
                }
                else
                {
                    Uri uriOff = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LC150_0" + strImg + ".png", UriKind.Absolute);
                    BitmapImage bitmapOff = new BitmapImage(uriOff);
                    this.Background = new ImageBrush(bitmapOff);
                    fillGrayRowByDeviceType();
                }
            }
            else if (this.DeviceType == "LCH20")
            {
                if (value)
                {
                    Uri uriOn = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LCH20_1" + strImg + ".png", UriKind.Absolute);
                    BitmapImage bitmapOn = new BitmapImage(uriOn);
                    this.Background = new ImageBrush(bitmapOn);
                    fillGreenRowByDeviceType();
                }
                else
                {
                    Uri uriOn = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LCH20_0" + strImg + ".png", UriKind.Absolute);
                    BitmapImage bitmapOn = new BitmapImage(uriOn);
                    this.Background = new ImageBrush(bitmapOn);
                    fillGrayRowByDeviceType();
                }
            }
            else if (this.DeviceType == "LCH30")
            {
                if (value)
                {
                    Uri uriOn = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LCH30_1" + strImg + ".png", UriKind.Absolute);
                    BitmapImage bitmapOn = new BitmapImage(uriOn);
                    this.Background = new ImageBrush(bitmapOn);
                    fillGreenRowByDeviceType();
                }
                else
                {
                    Uri uriOn = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LCH30_0" + strImg + ".png", UriKind.Absolute);
                    BitmapImage bitmapOn = new BitmapImage(uriOn);
                    this.Background = new ImageBrush(bitmapOn);
                    fillGrayRowByDeviceType();
                }
            }
            else if (this.DeviceType == "LCH15B")
            {
                if (value)
                {
                    Uri uriOn = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LCH15B_1" + strImg + ".png", UriKind.Absolute);
                    BitmapImage bitmapOn = new BitmapImage(uriOn);
                    this.Background = new ImageBrush(bitmapOn);
                    fillGreenRowByDeviceType();
                }
                else
                {
                    Uri uriOn = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LCH15B_0" + strImg + ".png", UriKind.Absolute);
                    BitmapImage bitmapOn = new BitmapImage(uriOn);
                    this.Background = new ImageBrush(bitmapOn);
                    fillGrayRowByDeviceType();
                }
            }
            else if (this.DeviceType == "LCH20B")
            {
                if (value)
                {
                    Uri uriOn = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LCH20B_1" + strImg + ".png", UriKind.Absolute);
                    BitmapImage bitmapOn = new BitmapImage(uriOn);
                    this.Background = new ImageBrush(bitmapOn);
                    fillGreenRowByDeviceType();
                }
                else
                {
                    Uri uriOn = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LCH20B_0" + strImg + ".png", UriKind.Absolute);
                    BitmapImage bitmapOn = new BitmapImage(uriOn);
                    this.Background = new ImageBrush(bitmapOn);
                    fillGrayRowByDeviceType();
                }
            }
            else if (this.DeviceType == "LCH30B")
            {
                if (value)
                {
                    Uri uriOn = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LCH30B_1" + strImg + ".png", UriKind.Absolute);
                    BitmapImage bitmapOn = new BitmapImage(uriOn);
                    this.Background = new ImageBrush(bitmapOn);
                    fillGreenRowByDeviceType();
                }
                else
                {
                    Uri uriOn = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LCH30B_0" + strImg + ".png", UriKind.Absolute);
                    BitmapImage bitmapOn = new BitmapImage(uriOn);
                    this.Background = new ImageBrush(bitmapOn);
                    fillGrayRowByDeviceType();
                }
            }
            else if (this.DeviceType == "LCM08B")
            {
                if (value)
                {
                    Uri uriOn = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LCM08B_1" + strImg + ".png", UriKind.Absolute);
                    BitmapImage bitmapOn = new BitmapImage(uriOn);
                    this.Background = new ImageBrush(bitmapOn);
                    fillGreenRowByDeviceType();
                }
                else
                {
                    Uri uriOn = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LCM08B_0" + strImg + ".png", UriKind.Absolute);
                    BitmapImage bitmapOn = new BitmapImage(uriOn);
                    this.Background = new ImageBrush(bitmapOn);
                    fillGrayRowByDeviceType();
                }
            }
        }

        /// <summary>
        /// 切割是否预警
        /// </summary>
        public int IsQieGeYuJing
        {
            get
            {
                // tb_QieGeTemp is in the gray set, so after an offline repaint this returns 0 even
                // if 1 or 2 was set earlier.
                if (this.tb_QieGeTemp.Foreground == Brushes.Orange)
                {
                    return 1;
                }
                else if (this.tb_QieGeTemp.Foreground == Brushes.Red)
                {
                    return 2;
                }
                else
                    return 0;
            }
            set
            {
                // On an offline row, setting a level paints over the gray. The next IsOnline read
                // with the flag false grays the field again.
                if (value == 1)
                {
                    this.tb_QieGeTemp.Foreground = Brushes.Orange;
                }
                else if (value == 2)
                {
                    this.tb_QieGeTemp.Foreground = Brushes.Red;
                }
                else
                    this.tb_QieGeTemp.Foreground = Brushes.Green;
            }
        }
        /// <summary>
        /// 准值是否预警
        /// </summary>
        public int IsZhunZhiYuJing
        {
            get
            {
                // The decoding follows the same brush rule as the other levels. The value read
                // back depends on whether an offline repaint has happened since the last set.
                if (this.tb_ZhunZhiTemp.Foreground == Brushes.Orange)
                {
                    return 1;
                }
                else if (this.tb_ZhunZhiTemp.Foreground == Brushes.Red)
                {
                    return 2;
                }
                else
                    return 0;
            }
            set
            {
                // Values other than 1 and 2 paint Green. A later fillGreenRowByDeviceType leaves
                // that Green in place.
                if (value == 1)
                {
                    this.tb_ZhunZhiTemp.Foreground = Brushes.Orange;
                }
                else if (value == 2)
                {
                    this.tb_ZhunZhiTemp.Foreground = Brushes.Red;
                }
                else
                    this.tb_ZhunZhiTemp.Foreground = Brushes.Green;
            }
        }
        /// <summary>
        /// 聚焦是否预警
        /// </summary>
        public int IsJuJiaoYuJing
        {
            get
            {
                // This field is grayed with the row, so an offline repaint resets the reported
                // level to 0.
                if (this.tb_JuJiaoTemp.Foreground == Brushes.Orange)
                {
                    return 1;
                }
                else if (this.tb_JuJiaoTemp.Foreground == Brushes.Red)
                {
                    return 2;
                }
                else
                    return 0;
            }
            set
            {
                // A level set here on an online row survives a later online repaint, because only
                // Gray is converted to Green.
                if (value == 1)
                {
                    this.tb_JuJiaoTemp.Foreground = Brushes.Orange;
                }
                else if (value == 2)
                {
                    this.tb_JuJiaoTemp.Foreground = Brushes.Red;
                }
                else
                    this.tb_JuJiaoTemp.Foreground = Brushes.Green;
            }
        }
        /// <summary>
        /// 聚焦不保护预警
        /// </summary>
        public int IsJuJiaoNoProtectYuJing
        {
            get
            {
                // This decodes the same way as IsJuJiaoYuJing and shares the same gray/green
                // exposure.
                if (this.tb_JuJiaoNoProtectTemp.Foreground == Brushes.Orange)
                {
                    return 1;
                }
                else if (this.tb_JuJiaoNoProtectTemp.Foreground == Brushes.Red)
                {
                    return 2;
                }
                else
                    return 0;
            }
            set
            {
                // Values other than 1 and 2 paint Green.
                if (value == 1)
                {
                    this.tb_JuJiaoNoProtectTemp.Foreground = Brushes.Orange;
                }
                else if (value == 2)
                {
                    this.tb_JuJiaoNoProtectTemp.Foreground = Brushes.Red;
                }
                else
                    this.tb_JuJiaoNoProtectTemp.Foreground = Brushes.Green;
            }
        }
        /// <summary>
        /// 上报护三光预警
        /// </summary>
        public int IsShangBaoHuSanGuang
        {
            get
            {
                // This field is grayed with the row. While the device is offline this reads 0
                // until a level is set again.
                if (this.tb_ShangBaoHuSanGuang.Foreground == Brushes.Orange)
                {
                    return 1;
                }
                else if (this.tb_ShangBaoHuSanGuang.Foreground == Brushes.Red)
                {
                    return 2;
                }
                else
                    return 0;
            }
            set
            {
                // Values other than 1 and 2 paint Green.
                if (value == 1)
                {
                    this.tb_ShangBaoHuSanGuang.Foreground = Brushes.Orange;
                }
                else if (value == 2)
                {
                    this.tb_ShangBaoHuSanGuang.Foreground = Brushes.Red;
                }
                else
                    this.tb_ShangBaoHuSanGuang.Foreground = Brushes.Green;
            }
        }
        /// <summary>
        /// 下包护三光预警
        /// </summary>
        public int IsXiaBaoHuSanGuang
        {
            get
            {
                // This field is grayed with the row. While the device is offline this reads 0
                // until a level is set again.
                if (this.tb_XiaBaoHuSanGuang.Foreground == Brushes.Orange)
                {
                    return 1;
                }
                else if (this.tb_XiaBaoHuSanGuang.Foreground == Brushes.Red)
                {
                    return 2;
                }
                else
                    return 0;
            }
            set
            {
                // Values other than 1 and 2 paint Green.
                if (value == 1)
                {
                    this.tb_XiaBaoHuSanGuang.Foreground = Brushes.Orange;
                }
                else if (value == 2)
                {
                    this.tb_XiaBaoHuSanGuang.Foreground = Brushes.Red;
                }
                else
                    this.tb_XiaBaoHuSanGuang.Foreground = Brushes.Green;
            }
        }

        /// <summary>
        /// Gray is set on eleven TextBlocks: device number, use days, the four temperature
        /// readings, the two Only dates, both HuSanGuang values and the customer message. PenZui,
        /// QieGeQiTi, the plain dates, pressure, ruler, the workshop readings and the three switch
        /// indicators keep their colors.
        /// </summary>
        public void fillGrayRowByDeviceType()
        {
            this.tb_DeviceNo.Foreground = Brushes.Gray;
            this.tb_DeviceUseDay.Foreground = Brushes.Gray;
            this.tb_JuJiaoNoProtectTemp.Foreground = Brushes.Gray;
            this.tb_JuJiaoTemp.Foreground = Brushes.Gray;
            this.tb_OnlyEndDate.Foreground = Brushes.Gray;
            this.tb_OnlyFirstDate.Foreground = Brushes.Gray;
            this.tb_QieGeTemp.Foreground = Brushes.Gray;
            this.tb_ZhunZhiTemp.Foreground = Brushes.Gray;
            this.tb_XiaBaoHuSanGuang.Foreground = Brushes.Gray;
            this.tb_ShangBaoHuSanGuang.Foreground = Brushes.Gray;
            this.tb_CustomerMessage.Foreground = Brushes.Gray;
        }

        /// <summary>
        /// Gray becomes Green on the same eleven fields, and any other brush is left alone. A level
        /// that graying already erased therefore comes back as plain Green, not as its earlier
        /// orange or red.
        /// </summary>
        public void fillGreenRowByDeviceType()
        {
            // The comparison is by reference. Only the shared Brushes.Gray instance is converted,
            // and a separate brush of the same color would stay as it is.
            this.tb_DeviceNo.Foreground = this.tb_DeviceNo.Foreground == Brushes.Gray ? Brushes.Green : this.tb_DeviceNo.Foreground;
            this.tb_DeviceUseDay.Foreground = this.tb_DeviceUseDay.Foreground == Brushes.Gray ? Brushes.Green : this.tb_DeviceUseDay.Foreground;
            this.tb_JuJiaoNoProtectTemp.Foreground = this.tb_JuJiaoNoProtectTemp.Foreground == Brushes.Gray ? Brushes.Green : this.tb_JuJiaoNoProtectTemp.Foreground;
            this.tb_JuJiaoTemp.Foreground = this.tb_JuJiaoTemp.Foreground == Brushes.Gray ? Brushes.Green : this.tb_JuJiaoTemp.Foreground;
            this.tb_OnlyEndDate.Foreground = this.tb_OnlyEndDate.Foreground == Brushes.Gray ? Brushes.Green : this.tb_OnlyEndDate.Foreground;
            this.tb_OnlyFirstDate.Foreground = this.tb_OnlyFirstDate.Foreground == Brushes.Gray ? Brushes.Green : this.tb_OnlyFirstDate.Foreground;
            this.tb_QieGeTemp.Foreground = this.tb_QieGeTemp.Foreground == Brushes.Gray ? Brushes.Green : this.tb_QieGeTemp.Foreground;
            this.tb_ZhunZhiTemp.Foreground = this.tb_ZhunZhiTemp.Foreground == Brushes.Gray ? Brushes.Green : this.tb_ZhunZhiTemp.Foreground;
            this.tb_XiaBaoHuSanGuang.Foreground = this.tb_XiaBaoHuSanGuang.Foreground == Brushes.Gray ? Brushes.Green : this.tb_XiaBaoHuSanGuang.Foreground;
            this.tb_ShangBaoHuSanGuang.Foreground = this.tb_ShangBaoHuSanGuang.Foreground == Brushes.Gray ? Brushes.Green : this.tb_ShangBaoHuSanGuang.Foreground;
            this.tb_CustomerMessage.Foreground = this.tb_CustomerMessage.Foreground == Brushes.Gray ? Brushes.Green : this.tb_CustomerMessage.Foreground;
        }

        /// <summary>
        /// 车间温度
        /// </summary>
        public string InsideTemp
        {
            get
            {
                // The workshop readings are outside the gray/green sets. Their colors change only
                // through IsShiDuWenDu and IsShidu.
                return tb_InsideTemp.Text;
            }
            set
            {
                tb_InsideTemp.Text = value;
            }
        }
        /// <summary>
        /// 车间湿度
        /// </summary>
        public string InsideHumidity
        {
            get
            {
                return tb_InsideHumidity.Text;
            }
            set
            {
                tb_InsideHumidity.Text = value;
            }
        }
        /// <summary>
        /// 湿度是否报警 
        /// </summary>
        public bool IsShidu
        {
            get
            {
                // This is true only when the brush is exactly Brushes.Red. Any other brush reads
                // false, including one that was never set by this property.
                return tb_InsideHumidity.Foreground == Brushes.Red;
            }
            set
            {
                // The else branch always runs when the value is false. The setter thus maps true
                // to Red and false to Green.
                if (value)
                {
                    this.tb_InsideHumidity.Foreground = Brushes.Red;
                }
                else if(!value)
                {
                    this.tb_InsideHumidity.Foreground = Brushes.Green;
                }
            }
        }
        /// <summary>
        /// 温度是否报警
        /// </summary>
        public bool IsShiDuWenDu
        {
            get
            {
                // This reads the color of tb_InsideTemp, the same TextBlock that InsideTemp
                // writes, not the humidity field.
                return tb_InsideTemp.Foreground == Brushes.Red;
            }
            set
            {
                // true paints Red and false paints Green, so the value read back always matches
                // the last value set.
                if (value)
                {
                    this.tb_InsideTemp.Foreground = Brushes.Red;
                }
                else if (!value)
                {
                    this.tb_InsideTemp.Foreground = Brushes.Green;
                }
            }
        }
        /// <summary>
        /// 碰撞
        /// </summary>
        public string IsPengZhuang
        {
            get
            {
                // Green reads as "正常" and every other brush reads as "断开". An indicator whose
                // starting brush is not exactly Brushes.Green reports "断开" before anything is set.
                if (this.tb_SelectPengZhuang.Foreground == Brushes.Green)
                {
                    return "正常";
                }
                else
                {
                    return "断开";
                }
            }
            set
            {
                // Only the exact string "正常" gives Green. Null, other text, or the same text with
                // extra spaces gives Red, so setting "OK" reads back as "断开".
                if (value == "正常")
                {
                    this.tb_SelectPengZhuang.Foreground = Brushes.Green;
                }
                else
                {
                    this.tb_SelectPengZhuang.Foreground = Brushes.Red;
                }
            }
        }
        /// <summary>
        /// 抽屉
        /// </summary>
        public string IsDrawer
        {
            get
            {
                // Green reads as "关闭" and any other brush reads as "打开".
                if (this.tb_SelectDarwer.Foreground == Brushes.Green)
                {
                    return "关闭";
                }
                else
                {
                    return "打开";
                }
            }
            set
            {
                // Only "关闭" paints Green. Anything else, null included, paints Red and reads back
                // as "打开".
                if (value == "关闭")
                {
                    this.tb_SelectDarwer.Foreground = Brushes.Green;
                }
                else
                {
                    this.tb_SelectDarwer.Foreground = Brushes.Red;
                }
            }
        }
        /// <summary>
        /// 漏气
        /// </summary>
        public string IsFindAir
        {
            get
            {
                // Green reads as "正常" and any other brush reads as "漏气".
                if (this.tb_SelectLouQi.Foreground == Brushes.Green)
                {
                    return "正常";
                }
                else
                {
                    return "漏气";
                }
            }
            set
            {
                // Only "正常" paints Green. Any other value, null included, paints Red and reads
                // back as "漏气".
                if (value == "正常")
                {
                    this.tb_SelectLouQi.Foreground = Brushes.Green;
                }
                else
                {
                    this.tb_SelectLouQi.Foreground = Brushes.Red;
                }
            }
        }

        public string CustomerMessage
        {
            get
            {
                // This returns the displayed text, which may be shortened, not the value last set.
                // After setting "ABCDEFGHIJ" it returns "ABCDEFGH...", and the full value is kept
                // only in the ToolTip.
                return this.tb_CustomerMessage.Text;
            }
            set
            {
                // The TextBlock receives the shortened form while the ToolTip is given the
                // original value, null included. A null value therefore shows empty text and sets
                // a null ToolTip.
                this.tb_CustomerMessage.Text = CheckCustomerMessage(value);
                this.tb_CustomerMessage.ToolTip = value;
            }
        }

        /// <summary>
        /// Null and empty strings both give "". A longer string keeps its first 8 characters plus
        /// "...", so "ABCDEFGHI" (9 characters) becomes "ABCDEFGH...", and an 8-character string is
        /// shown unchanged.
        /// </summary>
        private string CheckCustomerMessage(string customerMessage)
        {
            if (customerMessage == null)
                return "";
            else if (string.IsNullOrEmpty(customerMessage))
                return "";
            else
                return customerMessage.Length > 8 ? customerMessage.Substring(0, 8) + "...": customerMessage;
        }
        /// <summary>
        /// These handlers are empty and leave e.Handled false. The mouse events keep routing as if
        /// no handler were attached.
        /// </summary>
        private void UserControl_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void Image_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void tb_Date_MouseDown(object sender, MouseButtonEventArgs e)
        {
        }
        
        /// <summary>
        /// This forces the offline background for the current DeviceType and grays the row. It
        /// always uses the image without "_S", even for the current device. It does not change
        /// _IsOnline, so the next IsOnline read or set repaints from the stored flag and can undo
        /// this.
        /// </summary>
        public void changeImg()
        {
            // The type-to-image mapping matches ShowIsOnline. An unknown or null DeviceType leaves
            // the row unchanged.
            if (this.DeviceType == "LCK20")
            {
                // Only the "_0" images are loaded here, so each supported type needs its offline
                // image present for this method to work.
                Uri uriOff = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LC200_0.png", UriKind.Absolute);
                BitmapImage bitmapOff = new BitmapImage(uriOff);
                this.Background = new ImageBrush(bitmapOff);
                fillGrayRowByDeviceType();
            }
            else if (this.DeviceType == "LCK30")
            {
                Uri uriOff = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LC300_0.png", UriKind.Absolute);
                BitmapImage bitmapOff = new BitmapImage(uriOff);
                this.Background = new ImageBrush(bitmapOff);
                fillGrayRowByDeviceType();
            }
            else if (this.DeviceType == "LCK40")
            {
                Uri uriOff = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LC400_0.png", UriKind.Absolute);
                BitmapImage bitmapOff = new BitmapImage(uriOff);
                this.Background = new ImageBrush(bitmapOff);
                fillGrayRowByDeviceType();
            }
            else if (this.DeviceType == "LCK60")
            {
                Uri uriOff = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LCK60_0.png", UriKind.Absolute);
                BitmapImage bitmapOff = new BitmapImage(uriOff);
                this.Background = new ImageBrush(bitmapOff);
                fillGrayRowByDeviceType();
            }
            else if (this.DeviceType == "LCH15")
            {
                Uri uriOff = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LC150_0.png", UriKind.Absolute);
                BitmapImage bitmapOff = new BitmapImage(uriOff);
                this.Background = new ImageBrush(bitmapOff);
                fillGrayRowByDeviceType();
            }
            else if (this.DeviceType == "LCH20")
            {
                Uri uriOff = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LCH20_0.png", UriKind.Absolute);
                BitmapImage bitmapOff = new BitmapImage(uriOff);
                this.Background = new ImageBrush(bitmapOff);
                fillGrayRowByDeviceType();
            }
            else if (this.DeviceType == "LCH30")
            {
                Uri uriOff = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LCH30_0.png", UriKind.Absolute);
                BitmapImage bitmapOff = new BitmapImage(uriOff);
                this.Background = new ImageBrush(bitmapOff);
                fillGrayRowByDeviceType();
            }
            else if (this.DeviceType == "LCH15B")
            {
                Uri uriOff = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LCH15B_0.png", UriKind.Absolute);
                BitmapImage bitmapOff = new BitmapImage(uriOff);
                this.Background = new ImageBrush(bitmapOff);
                fillGrayRowByDeviceType();
            }
            else if (this.DeviceType == "LCH20B")
            {
                Uri uriOff = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LCH20B_0.png", UriKind.Absolute);
                BitmapImage bitmapOff = new BitmapImage(uriOff);
                this.Background = new ImageBrush(bitmapOff);
                fillGrayRowByDeviceType();
            }
            else if (this.DeviceType == "LCH30B")
            {
                Uri uriOff = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LCH30B_0.png", UriKind.Absolute);
                BitmapImage bitmapOff = new BitmapImage(uriOff);
                this.Background = new ImageBrush(bitmapOff);
                fillGrayRowByDeviceType();
            }
            else if (this.DeviceType == "LCM08B")
            {
                Uri uriOff = new Uri(AppDomain.CurrentDomain.BaseDirectory + "/Resources/Images/bgItem_LCM08B_0.png", UriKind.Absolute);
                BitmapImage bitmapOff = new BitmapImage(uriOff);
                this.Background = new ImageBrush(bitmapOff);
                fillGrayRowByDeviceType();
            }
        }
    }
}
