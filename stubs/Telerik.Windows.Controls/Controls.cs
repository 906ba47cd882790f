// A plain stand-in for the few parts of Telerik UI for WPF that MiriDor uses. Telerik is served
// by no package registry here; this library keeps the same names and behaves as a plain WPF
// control would, with no theming.
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Threading;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// A window whose Header is its title. Closed reports the DialogResult, and OnPreviewClosed
    /// may keep the window open by setting Cancel.
    /// </summary>
    public class RadWindow : Window
    {
        public object Header
        {
            get { return Title; }
            set { Title = value == null ? null : value.ToString(); }
        }

        public new event EventHandler<WindowClosedEventArgs> Closed;

        protected virtual void OnPreviewClosed(WindowPreviewClosedEventArgs args)
        {
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            WindowPreviewClosedEventArgs args = new WindowPreviewClosedEventArgs();
            OnPreviewClosed(args);
            e.Cancel = args.Cancel;
            base.OnClosing(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            Closed?.Invoke(this, new WindowClosedEventArgs { DialogResult = DialogResult });
        }

        /// <summary>
        /// Shows a modal OK/Cancel dialog. The window's Content is a RadConfirm holding the given
        /// Content, and Closed gets DialogResult true, false, or null when no button was used.
        /// </summary>
        public static void Confirm(DialogParameters parameters)
        {
            RadConfirm confirm = new RadConfirm { Content = parameters.Content };
            RadWindow dialog = new RadWindow
            {
                Header = parameters.Header,
                Content = confirm,
                SizeToContent = SizeToContent.WidthAndHeight,
                MinWidth = 260,
                ResizeMode = ResizeMode.NoResize,
                WindowStartupLocation = WindowStartupLocation.CenterScreen
            };
            // A hidden owner would hide the dialog with it.
            if (parameters.Owner != null && parameters.Owner.IsVisible)
            {
                dialog.Owner = parameters.Owner;
                dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            dialog.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler((s, e) =>
            {
                dialog.DialogResult = ((Button)e.OriginalSource).IsDefault;
            }));
            if (parameters.Closed != null)
            {
                dialog.Closed += parameters.Closed;
            }
            dialog.ShowDialog();
        }
    }

    /// <summary>
    /// The body of a confirm dialog: its Content above an OK and a Cancel button.
    /// </summary>
    public class RadConfirm : ContentControl
    {
        public RadConfirm()
        {
            Margin = new Thickness(10);
            Template = (ControlTemplate)XamlReader.Parse(
                "<ControlTemplate xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' TargetType='ContentControl'>" +
                "<DockPanel><StackPanel DockPanel.Dock='Bottom' Orientation='Horizontal' HorizontalAlignment='Right' Margin='0,10,0,0'>" +
                "<Button Content='确定' IsDefault='True' MinWidth='70' Margin='5,0'/>" +
                "<Button Content='取消' IsCancel='True' MinWidth='70' Margin='5,0'/>" +
                "</StackPanel><ContentPresenter/></DockPanel></ControlTemplate>");
        }

        /// <summary>
        /// The type name, ": " and the text typed into a TextBox content (the content's own text
        /// otherwise), which is what a Closed handler reads back from the dialog.
        /// </summary>
        public override string ToString()
        {
            return GetType().FullName + ": " + (Content is TextBox box ? box.Text : Content?.ToString());
        }
    }

    public class DialogParameters
    {
        public object Header { get; set; }
        public object Content { get; set; }
        public EventHandler<WindowClosedEventArgs> Closed { get; set; }
        public Window Owner { get; set; }
    }

    public class WindowClosedEventArgs : EventArgs
    {
        public bool? DialogResult { get; set; }
    }

    public class WindowPreviewClosedEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    public class RadButton : Button
    {
    }

    public class RadTabControl : TabControl
    {
    }

    public class RadTabItem : TabItem
    {
    }

    public enum AlertScreenPosition
    {
        BottomRight
    }

    public class DesktopAlertParameters
    {
        public object Header { get; set; }
        public object Content { get; set; }
        public object Icon { get; set; }
        public double IconColumnWidth { get; set; }
        public Thickness IconMargin { get; set; }
        public bool CanAutoClose { get; set; }
        public int ShowDuration { get; set; }
    }

    /// <summary>
    /// Shows small alert windows in the bottom right corner of the work area, the given distance
    /// from its edges.
    /// </summary>
    public class RadDesktopAlertManager
    {
        private readonly double distance;

        public RadDesktopAlertManager(AlertScreenPosition screenPosition, double alertsDistance)
        {
            distance = alertsDistance;
        }

        public void ShowAlert(DesktopAlertParameters parameters, bool useAnimation)
        {
            Grid grid = new Grid { Margin = new Thickness(5) };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(parameters.IconColumnWidth) });
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            ContentPresenter icon = new ContentPresenter { Content = parameters.Icon, Margin = parameters.IconMargin };
            StackPanel text = new StackPanel();
            text.Children.Add(new ContentPresenter { Content = parameters.Header });
            text.Children.Add(new ContentPresenter { Content = parameters.Content });
            Grid.SetColumn(text, 1);
            grid.Children.Add(icon);
            grid.Children.Add(text);

            Window alert = new Window
            {
                Content = grid,
                WindowStyle = WindowStyle.ToolWindow,
                ResizeMode = ResizeMode.NoResize,
                SizeToContent = SizeToContent.WidthAndHeight,
                ShowInTaskbar = false,
                ShowActivated = false,
                Topmost = true
            };
            alert.Loaded += (s, e) =>
            {
                Rect area = SystemParameters.WorkArea;
                alert.Left = area.Right - alert.ActualWidth - distance;
                alert.Top = area.Bottom - alert.ActualHeight - distance;
            };
            alert.Show();
            if (parameters.CanAutoClose)
            {
                DispatcherTimer timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(parameters.ShowDuration) };
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    alert.Close();
                };
                timer.Start();
            }
        }
    }

    public class Theme
    {
    }

    public class VisualStudio2019Theme : Theme
    {
    }

    /// <summary>
    /// Keeps the application theme that App sets; the stand-in draws no themes.
    /// </summary>
    public static class StyleManager
    {
        public static Theme ApplicationTheme { get; set; }
    }
}
