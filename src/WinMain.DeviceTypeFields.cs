/*
 * Turns a device reading into display text for one grid row and for the selected-device label
 * panel, choosing the fields by model string. The three LCH*B strings share one branch, LCM08B has
 * its own, and every other string falls to a default that shows inside humidity and temperature. A
 * row has three modes: filled from a reading, blanked on unused fields only, or zeroed for an
 * offline row that is then greyed. The panel has matching binders that take either a raw reading
 * or a row that is already filled, so a row must be filled before its text is copied. Grey and
 * green methods colour the panel labels.
 */
using MiriDor.Control;
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Media;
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
        /// Fills a grid row from live data according to the model string. Each branch also blanks
        /// or zeroes the fields that belong to the other models, so a row that changes model keeps
        /// no stale readings. The flags are read through .Value, so they must be assigned before
        /// this call.
        /// </summary>
        public void getDataItemClearedByDeviceType(string DeviceType, LCService.DeviceData data, ref DataItem di)
        {
            // Matching is an exact, case-sensitive string comparison, so "lch15b", or "LCH15B"
            // with a trailing space, takes the default branch.
            switch (DeviceType)
            {
                // This branch does not touch QieGeTemp, ZhunZhiTemp, JuJiaoTemp, IsJuJiaoYuJing or
                // IsZhunZhiYuJing, so those keep whatever the row held before.
                case "LCH15B":
                case "LCH20B":
                case "LCH30B":
                    // The unit is appended to whatever ToString yields, so a reading of 12 shows
                    // as "12cd"; the row stores text, not the number.
                    di.ShangBaoHuSanGuang = data.SBHSGValue.ToString() + "cd";
                    // The reported warning levels are doubles; Convert.ToInt32 rounds each to the
                    // nearest whole level.
                    di.IsShangBaoHuSanGuang = Convert.ToInt32(data.IsSBHSG.Value);
                    di.XiaBaoHuSanGuang = data.XBHSGValue.ToString() + "cd";
                    di.IsXiaBaoHuSanGuang = Convert.ToInt32(data.IsXBHSG.Value);
                    di.JuJiaoNoProtectTemp = data.JJNPTemperature.ToString() + "°C";
                    di.IsJuJiaoNoProtectYuJing = Convert.ToInt32(data.IsJJNP.Value);
                    di.PenZuiTemp = data.PZTemperature.ToString() + "°C";
                    di.IsPenZuiYuJing = Convert.ToInt32(data.IsPZ.Value);
                    di.QieGeQiTiTemp = data.QGQTTemperature.ToString() + "°C";
                    di.IsQieGeQiTiYuJing = Convert.ToInt32(data.IsQGQT.Value);
                    // Pressure is written only in the LCH and LCM08B branches; the default branch
                    // leaves the row's pressure text as it was.
                    di.AirPressure = data.AirPressure.ToString() + "Bar";
                    // Only true maps to the alarm text. False and any other state map to the
                    // normal text, and the same holds for the drawer and collision lines below.
                    di.IsFindAir = data.IsFindAir == true ? "漏气" : "正常";
                    di.IsDrawer = data.IsDrawer == true ? "打开" : "关闭";
                    di.IsPengZhuang = data.IsTouch == true ? "断开" : "正常";
                    // LCH models show no inside humidity or temperature, so both texts become "-"
                    // and both warning flags false.
                    di.InsideHumidity = "-";
                    di.InsideTemp = "-";
                    di.IsShiDuWenDu = false;
                    di.IsShidu = false;
                    break;

                case "LCM08B":
                    // LCM08B shows the cutting and collimation temperatures and only the lower
                    // value; no other branch of this method writes these two temperature fields.
                    di.QieGeTemp = data.QGTemperature.ToString() + "°C";
                    di.ZhunZhiTemp = data.ZZTemperature.ToString() + "°C";
                    di.XiaBaoHuSanGuang = data.XBHSGValue.ToString() + "cd";
                    di.AirPressure = data.AirPressure.ToString() + "Bar";
                    // Only the lower flag is converted here; the upper flag is forced to 0 further
                    // down, because LCM08B shows no upper value.
                    di.IsXiaBaoHuSanGuang = Convert.ToInt32(data.IsXBHSG.Value);
                    // Copies the combined indicator from the reading.
                    di.IsZhunZhiYuJing = data.IsZunZhi;
                    // The focus temperature and its flag are blanked only in this branch; the LCH
                    // and default branches leave them untouched.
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

                    // The leak, drawer and collision texts are not written for LCM08B, so a row
                    // that held an LCH model keeps its last LCH state texts.
                    di.InsideHumidity = "-";
                    di.InsideTemp = "-";
                    di.IsShiDuWenDu = false;
                    di.IsShidu = false;
                    break;

                // Any model string not named above takes this branch, including null, because a
                // string switch on null falls to default. It shows the internal humidity and
                // temperature and blanks the cutting fields.
                default:
                    // Air pressure, the leak, drawer and collision texts, and the cutting,
                    // collimation and focus temperatures are not written here and keep their
                    // previous values.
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
                    // For example, a humidity of 45 shows as "45%" and a temperature of 23 as
                    // "23°C".
                    di.InsideHumidity = data.InternalHumidity.ToString() + "%";
                    di.InsideTemp = data.InternalTemperature.ToString() + "°C";
                    // Both flags are copied from the reading as they come, with no conversion.
                    di.IsShiDuWenDu = data.IsInternalTemperature;
                    di.IsShidu = data.IsInternalHumidity;
                    break;
            }
        }

        /// <summary>
        /// Takes no readings. It only blanks the fields a model does not use and leaves that
        /// model's own values as they are. For the LCH models that is just the inside humidity and
        /// temperature.
        /// </summary>
        public void getDataItemClearedByDeviceTypeOnlyLine(string DeviceType, ref DataItem di)
        {
            // Uses the same case-sensitive dispatch as the live fill; because no reading is taken,
            // a row's current values for its own model survive the call.
            switch (DeviceType)
            {
                case "LCH15B":
                case "LCH20B":
                case "LCH30B":
                    di.InsideHumidity = "-";
                    di.InsideTemp = "-";
                    di.IsShiDuWenDu = false;
                    di.IsShidu = false;
                    break;

                case "LCM08B":
                    // The live fill copies this flag from the reading, but here it is reset to 0.
                    // The cutting, collimation and lower readings and the pressure stay in place.
                    di.IsZhunZhiYuJing = 0;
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

                default:
                    // Blanks the same LCH fields as the live fill's default branch, so after
                    // either call those fields are identical.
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
                    // In the default branch only the humidity and temperature warning flags are
                    // cleared. The inside humidity and temperature text keeps its last value.
                    di.IsShiDuWenDu = false;
                    di.IsShidu = false;
                    break;
            }
        }

        /// <summary>
        /// Puts a row into its offline state. The model's own fields get zero readings and neutral
        /// states, for example "0cd", "0°C", "0Bar", "正常" and "关闭". Fields the model does not use
        /// get "-".
        /// </summary>
        public void getDataItemClearedByDeviceTypeWith0(string DeviceType, ref DataItem di)
        {
            // Each branch writes zeros only to the fields its model shows. For example, an offline
            // LCM08B row reads "0°C" for cutting and collimation but "-" for the upper value.
            switch (DeviceType)
            {
                case "LCH15B":
                case "LCH20B":
                case "LCH30B":
                    di.ShangBaoHuSanGuang = "0cd";
                    di.IsShangBaoHuSanGuang = 0;
                    di.XiaBaoHuSanGuang = "0cd";
                    di.IsXiaBaoHuSanGuang = 0;
                    di.JuJiaoNoProtectTemp = "0°C";
                    di.IsJuJiaoNoProtectYuJing = 0;
                    di.PenZuiTemp = "0°C";
                    di.IsPenZuiYuJing = 0;
                    di.QieGeQiTiTemp = "0°C";
                    di.IsQieGeQiTiYuJing = 0;
                    di.AirPressure = "0Bar";
                    // These three neutral texts equal the ones the live fill chooses when the
                    // reading is not true, so an offline row shows no leak, a closed drawer and no
                    // collision.
                    di.IsFindAir = "正常";
                    di.IsDrawer = "关闭";
                    di.IsPengZhuang = "正常";
                    di.InsideHumidity = "-";
                    di.InsideTemp = "-";
                    di.IsShiDuWenDu = false;
                    di.IsShidu = false;
                    break;

                case "LCM08B":
                    // As in the live fill, the leak, drawer and collision texts are not written
                    // for LCM08B and keep their previous text.
                    di.QieGeTemp = "0°C";
                    di.ZhunZhiTemp = "0°C";
                    di.XiaBaoHuSanGuang = "0cd";
                    di.AirPressure = "0Bar";
                    di.IsXiaBaoHuSanGuang = 0;
                    di.IsZhunZhiYuJing = 0;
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
                    // Here the default branch writes "0%" and "0°C" into the humidity and
                    // temperature texts, while air pressure and the state texts keep their
                    // previous values.
                    di.InsideHumidity = "0%";
                    di.InsideTemp = "0°C";
                    di.IsShiDuWenDu = false;
                    di.IsShidu = false;
                    break;
            }

            // Runs after the switch, so the row is greyed for every model, including unknown ones.
            di.fillGrayRowByDeviceType();
        }

        /// <summary>
        /// Fills the left-hand label panel for the selected device straight from raw data. The unit
        /// suffixes match those added in getDataItemClearedByDeviceType, so the label and its grid
        /// row read alike.
        /// </summary>
        private void bindLeftLabelByDeviceType(string DeviceType, LCService.DeviceData data)
        {
            // Uses the same case-sensitive dispatch as the row methods, so one model string sends
            // a row and the panel into matching branches.
            switch (DeviceType)
            {
                case "LCH15B":
                case "LCH20B":
                case "LCH30B":
                    // Each label gets its unit suffix here because the raw reading carries only
                    // the number; for example, an upper value of 8 becomes "8cd".
                    this.tb_selectShangBaoHuSanGuang.Text = data.SBHSGValue.ToString() + "cd";
                    this.tb_selectXiaBaoHuSanGuang.Text = data.XBHSGValue.ToString() + "cd";
                    this.tb_selectJuJiaoNoProtectTemp.Text = data.JJNPTemperature.ToString() + "°C";
                    this.tb_selectPenZuiTemp.Text = data.PZTemperature.ToString() + "°C";
                    this.tb_selectQieGeQiTiTemp.Text = data.QGQTTemperature.ToString() + "°C";
                    this.tb_selectAir.Text = data.AirPressure.ToString() + "Bar";
                    // Any value other than true shows the normal, closed or normal text, just as
                    // the row fill does.
                    this.tb_selectLouQi.Text = data.IsFindAir == true ? "漏气" : "正常";
                    this.tb_selectDarwer.Text = data.IsDrawer == true ? "打开" : "关闭";
                    this.tb_selectPengZhuang.Text = data.IsTouch == true ? "断开" : "正常";
                    // Unlike the row fill, the panel has no warning flags to clear; only the two
                    // label texts are blanked.
                    this.tb_selectInsideHumidty.Text = "-";
                    this.tb_selectInsideTemp.Text = "-";
                    break;

                case "LCM08B":
                    // The cutting and collimation labels are written only by the LCM08B branches,
                    // so for other models they keep earlier text.
                    this.tb_selectQieGeTemp.Text = data.QGTemperature.ToString() + "°C";
                    this.tb_selectZhunZhiTemp.Text = data.ZZTemperature.ToString() + "°C";
                    this.tb_selectXiaBaoHuSanGuang.Text = data.XBHSGValue.ToString() + "cd";
                    this.tb_selectAir.Text = data.AirPressure.ToString() + "Bar";
                    this.tb_selectShangBaoHuSanGuang.Text = "-";
                    this.tb_selectJuJiaoTemp.Text = "-";
                    this.tb_selectJuJiaoNoProtectTemp.Text = "-";
                    this.tb_selectPenZuiTemp.Text = "-";
                    this.tb_selectQieGeQiTiTemp.Text = "-";
                    this.tb_selectInsideHumidty.Text = "-";
                    this.tb_selectInsideTemp.Text = "-";
                    // For LCM08B the panel blanks leak, drawer and collision, while the row fill
                    // leaves those row fields untouched, so the panel and the row can differ for
                    // this model.
                    this.tb_selectLouQi.Text = "-";
                    this.tb_selectDarwer.Text = "-";
                    this.tb_selectPengZhuang.Text = "-";
                    // In these binders the ruler label is only ever set to "-", and only by the
                    // LCM08B branches.
                    this.tb_selectRuler.Text = "-";
                    break;

                // The air, leak, drawer, collision, ruler and cutting and collimation temperature
                // labels are not written here. They keep whatever text they had before.
                default:
                    // Humidity gets a "%" suffix and temperature "°C", matching the default row
                    // branch; for example, 60 and 25 become "60%" and "25°C".
                    this.tb_selectInsideHumidty.Text = data.InternalHumidity.ToString() + "%";
                    this.tb_selectInsideTemp.Text = data.InternalTemperature.ToString() + "°C";
                    this.tb_selectXiaBaoHuSanGuang.Text = "-";
                    this.tb_selectShangBaoHuSanGuang.Text = "-";
                    this.tb_selectJuJiaoNoProtectTemp.Text = "-";
                    this.tb_selectPenZuiTemp.Text = "-";
                    this.tb_selectQieGeQiTiTemp.Text = "-";
                    break;
            }
        }

        /// <summary>
        /// Copies text that has already been formatted from a row, so no units are added here. The
        /// row must be filled before this is called.
        /// </summary>
        private void bindLeftLabelByDeviceType(string DeviceType, DataItem data)
        {
            // If the row was filled under a different model string, the labels copy that model's
            // blanks, for example "-" for the fields the row's branch cleared.
            switch (DeviceType)
            {
                case "LCH15B":
                case "LCH20B":
                case "LCH30B":
                    // ToString on these row fields throws a NullReferenceException if the field is
                    // null, whereas the plain assignments for nozzle, cutting gas and the three
                    // state texts pass null straight to the label.
                    this.tb_selectShangBaoHuSanGuang.Text = data.ShangBaoHuSanGuang.ToString();
                    this.tb_selectXiaBaoHuSanGuang.Text = data.XiaBaoHuSanGuang.ToString();
                    this.tb_selectJuJiaoNoProtectTemp.Text = data.JuJiaoNoProtectTemp.ToString();
                    this.tb_selectPenZuiTemp.Text = data.PenZuiTemp;
                    this.tb_selectQieGeQiTiTemp.Text = data.QieGeQiTiTemp;
                    this.tb_selectAir.Text = data.AirPressure.ToString();
                    // The leak, drawer and collision words were chosen in the row fill, so the
                    // panel shows the same words as the grid.
                    this.tb_selectLouQi.Text = data.IsFindAir;
                    this.tb_selectDarwer.Text = data.IsDrawer;
                    this.tb_selectPengZhuang.Text = data.IsPengZhuang;
                    this.tb_selectInsideHumidty.Text = "-";
                    this.tb_selectInsideTemp.Text = "-";
                    break;

                case "LCM08B":
                    // In offline mode these row fields hold "0°C"; otherwise they hold the last
                    // live reading's text.
                    this.tb_selectQieGeTemp.Text = data.QieGeTemp.ToString();
                    this.tb_selectZhunZhiTemp.Text = data.ZhunZhiTemp.ToString();
                    this.tb_selectXiaBaoHuSanGuang.Text = data.XiaBaoHuSanGuang.ToString();
                    this.tb_selectAir.Text = data.AirPressure.ToString();
                    this.tb_selectShangBaoHuSanGuang.Text = "-";
                    this.tb_selectJuJiaoTemp.Text = "-";
                    this.tb_selectJuJiaoNoProtectTemp.Text = "-";
                    this.tb_selectPenZuiTemp.Text = "-";
                    this.tb_selectQieGeQiTiTemp.Text = "-";
                    this.tb_selectInsideHumidty.Text = "-";
                    this.tb_selectInsideTemp.Text = "-";
                    this.tb_selectLouQi.Text = "-";
                    this.tb_selectDarwer.Text = "-";
                    this.tb_selectPengZhuang.Text = "-";
                    this.tb_selectRuler.Text = "-";
                    break;

                default:
                    // Copies whatever the row holds. After the blank-only row method, this can
                    // still be an earlier reading's text.
                    this.tb_selectInsideHumidty.Text = data.InsideHumidity.ToString();
                    this.tb_selectInsideTemp.Text = data.InsideTemp.ToString();
                    //线条和控温仪模式下清除切割模式下其它字段值
                    this.tb_selectXiaBaoHuSanGuang.Text = "-";
                    this.tb_selectShangBaoHuSanGuang.Text = "-";
                    this.tb_selectJuJiaoNoProtectTemp.Text = "-";
                    this.tb_selectPenZuiTemp.Text = "-";
                    this.tb_selectQieGeQiTiTemp.Text = "-";
                    break;
            }
        }

        /// <summary>
        /// The label-panel counterpart of getDataItemClearedByDeviceTypeWith0. It writes the same
        /// zero and neutral texts, except that the default branch also sets air pressure to "0Bar".
        /// </summary>
        private void bindLeftLabelByDeviceTypeWith0(string DeviceType)
        {
            // Writes text only; colours are set separately by the grey and green methods.
            switch (DeviceType)
            {
                case "LCH15B":
                case "LCH20B":
                case "LCH30B":
                    this.tb_selectShangBaoHuSanGuang.Text = "0cd";
                    this.tb_selectXiaBaoHuSanGuang.Text = "0cd";
                    this.tb_selectJuJiaoNoProtectTemp.Text = "0°C";
                    this.tb_selectPenZuiTemp.Text = "0°C";
                    this.tb_selectQieGeQiTiTemp.Text = "0°C";
                    this.tb_selectAir.Text = "0Bar";
                    // Uses the same neutral words as the offline row, so the panel and a greyed
                    // row agree.
                    this.tb_selectLouQi.Text = "正常";
                    this.tb_selectDarwer.Text = "关闭";
                    this.tb_selectPengZhuang.Text = "正常";
                    this.tb_selectInsideHumidty.Text = "-";
                    this.tb_selectInsideTemp.Text = "-";
                    break;

                case "LCM08B":
                    this.tb_selectQieGeTemp.Text = "0°C";
                    this.tb_selectZhunZhiTemp.Text = "0°C";
                    this.tb_selectXiaBaoHuSanGuang.Text = "0cd";
                    this.tb_selectAir.Text = "0Bar";
                    this.tb_selectShangBaoHuSanGuang.Text = "-";
                    this.tb_selectJuJiaoTemp.Text = "-";
                    this.tb_selectJuJiaoNoProtectTemp.Text = "-";
                    this.tb_selectPenZuiTemp.Text = "-";
                    this.tb_selectQieGeQiTiTemp.Text = "-";
                    this.tb_selectInsideHumidty.Text = "-";
                    this.tb_selectInsideTemp.Text = "-";
                    this.tb_selectLouQi.Text = "-";
                    this.tb_selectDarwer.Text = "-";
                    this.tb_selectPengZhuang.Text = "-";
                    this.tb_selectRuler.Text = "-";
                    break;

                default:
                    // The default branch zeroes humidity and temperature with their units,
                    // matching the offline row's "0%" and "0°C".
                    this.tb_selectInsideHumidty.Text = "0%";
                    this.tb_selectInsideTemp.Text = "0°C";
                    this.tb_selectAir.Text = "0Bar";
                    this.tb_selectXiaBaoHuSanGuang.Text = "-";
                    this.tb_selectShangBaoHuSanGuang.Text = "-";
                    this.tb_selectJuJiaoNoProtectTemp.Text = "-";
                    this.tb_selectPenZuiTemp.Text = "-";
                    this.tb_selectQieGeQiTiTemp.Text = "-";
                    break;
            }
        }

        /// <summary>
        /// Only labels whose brush is exactly Brushes.Gray turn green. Any other brush, such as a
        /// warning colour, is kept. Brush has no == overload, so this compares references: it
        /// matches labels greyed by fillGrayLeftLabelByDeviceType, but not a separately created
        /// grey brush.
        /// </summary>
        private void fillGreenLeftLabelByDeviceType()
        {
            // Without an earlier call to fillGrayLeftLabelByDeviceType this changes no label,
            // because a brush that is not Brushes.Gray is written back unchanged whatever the
            // model.
            this.tb_selectShangBaoHuSanGuang.Foreground = tb_selectShangBaoHuSanGuang.Foreground == Brushes.Gray ? Brushes.Green : tb_selectShangBaoHuSanGuang.Foreground;
            this.tb_selectXiaBaoHuSanGuang.Foreground = tb_selectXiaBaoHuSanGuang.Foreground == Brushes.Gray ? Brushes.Green : tb_selectXiaBaoHuSanGuang.Foreground;
            this.tb_selectQieGeTemp.Foreground = tb_selectQieGeTemp.Foreground == Brushes.Gray ? Brushes.Green : tb_selectQieGeTemp.Foreground;
            this.tb_selectZhunZhiTemp.Foreground = tb_selectZhunZhiTemp.Foreground == Brushes.Gray ? Brushes.Green : tb_selectZhunZhiTemp.Foreground;
            this.tb_selectJuJiaoTemp.Foreground = tb_selectJuJiaoTemp.Foreground == Brushes.Gray ? Brushes.Green : tb_selectJuJiaoTemp.Foreground;
            this.tb_selectJuJiaoNoProtectTemp.Foreground = tb_selectJuJiaoNoProtectTemp.Foreground == Brushes.Gray ? Brushes.Green : tb_selectJuJiaoNoProtectTemp.Foreground;
            this.tb_selectPenZuiTemp.Foreground = tb_selectPenZuiTemp.Foreground == Brushes.Gray ? Brushes.Green : tb_selectPenZuiTemp.Foreground;
            this.tb_selectQieGeQiTiTemp.Foreground = tb_selectQieGeQiTiTemp.Foreground == Brushes.Gray ? Brushes.Green : tb_selectQieGeQiTiTemp.Foreground;
            this.tb_selectAir.Foreground = tb_selectAir.Foreground == Brushes.Gray ? Brushes.Green : tb_selectAir.Foreground;
            this.tb_selectLouQi.Foreground = tb_selectLouQi.Foreground == Brushes.Gray ? Brushes.Green : tb_selectLouQi.Foreground;
            this.tb_selectDarwer.Foreground = tb_selectDarwer.Foreground == Brushes.Gray ? Brushes.Green : tb_selectDarwer.Foreground;
            this.tb_selectPengZhuang.Foreground = tb_selectPengZhuang.Foreground == Brushes.Gray ? Brushes.Green : tb_selectPengZhuang.Foreground;
            this.tb_selectInsideHumidty.Foreground = tb_selectInsideHumidty.Foreground == Brushes.Gray ? Brushes.Green : tb_selectInsideHumidty.Foreground;
            this.tb_selectInsideTemp.Foreground = tb_selectInsideTemp.Foreground == Brushes.Gray ? Brushes.Green : tb_selectInsideTemp.Foreground;
            // The ruler label is recoloured too, although only the LCM08B branches ever give it
            // text.
            this.tb_selectRuler.Foreground = tb_selectRuler.Foreground == Brushes.Gray ? Brushes.Green : tb_selectRuler.Foreground;
        }

        /// <summary>
        /// Greys all fifteen panel labels regardless of model. fillGreenLeftLabelByDeviceType turns
        /// back exactly these labels.
        /// </summary>
        private void fillGrayLeftLabelByDeviceType()
        {
            // Greys every label, including those showing "-" for fields the current model does not
            // use; the label text itself is not changed.
            this.tb_selectShangBaoHuSanGuang.Foreground = Brushes.Gray;
            this.tb_selectXiaBaoHuSanGuang.Foreground = Brushes.Gray;
            this.tb_selectQieGeTemp.Foreground = Brushes.Gray;
            this.tb_selectZhunZhiTemp.Foreground = Brushes.Gray;
            this.tb_selectJuJiaoTemp.Foreground = Brushes.Gray;
            this.tb_selectJuJiaoNoProtectTemp.Foreground = Brushes.Gray;
            this.tb_selectPenZuiTemp.Foreground = Brushes.Gray;
            this.tb_selectQieGeQiTiTemp.Foreground = Brushes.Gray;
            this.tb_selectAir.Foreground = Brushes.Gray;
            this.tb_selectLouQi.Foreground = Brushes.Gray;
            this.tb_selectDarwer.Foreground = Brushes.Gray;
            this.tb_selectPengZhuang.Foreground = Brushes.Gray;
            this.tb_selectInsideHumidty.Foreground = Brushes.Gray;
            this.tb_selectInsideTemp.Foreground = Brushes.Gray;
            this.tb_selectRuler.Foreground = Brushes.Gray;
        }
    }
}
