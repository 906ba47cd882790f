/*
 * A WPF window whose constructor only builds its content from companion XAML markup.
 */
namespace MiriDor
{
    /// <summary>
    /// WindowLoading
    /// </summary>
    public partial class WindowLoading : System.Windows.Window
    {
        public WindowLoading()
        {
            // Must run first, or named XAML elements stay null.
            InitializeComponent();
        }
    }
}
