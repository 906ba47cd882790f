/*
 * Shows the current device's picture in a window titled with its type. WinMain.strThisDevicePic
 * must hold an absolute URI before the window is created, or the Uri constructor throws.
 */
using Telerik.Windows.Controls;

namespace MiriDor
{
    /// <summary>
    /// WinShowPic.xaml 的交互逻辑
    /// </summary>
    public partial class WinShowPic : RadWindow
    {
        public WinShowPic()
        {
            InitializeComponent();
            //加载图片
            System.Uri uri = new System.Uri(WinMain.strThisDevicePic, System.UriKind.Absolute);

            System.Windows.Media.Imaging.BitmapImage _img = new System.Windows.Media.Imaging.BitmapImage(uri);
            img_Logo.Source = _img;
            Header = WinMain.strThisDevicePicType + "产品图片";
        }
    }
}
