// Stand-in for the Intersoft ClientUI control library, written from the program's calls:
// the controls of Intersoft.Client.UI.Controls and Intersoft.Client.UI.Controls.Interactivity.
using System.Windows.Controls;

namespace Intersoft.Client.UI.Controls
{
    public class UXTextBox : TextBox
    {
        public string WatermarkText { get; set; }
    }

    /// <summary>
    /// WPF's PasswordBox is sealed, so this one shows a PasswordBox as its content.
    /// </summary>
    public class UXPasswordBox : ContentControl
    {
        private readonly PasswordBox _box = new PasswordBox();

        public UXPasswordBox()
        {
            IsTabStop = false;
            Content = _box;
        }

        public string Password
        {
            get { return _box.Password; }
            set { _box.Password = value; }
        }
    }

    public class FieldLabel : HeaderedContentControl
    {
    }

    public class GroupBox : System.Windows.Controls.GroupBox
    {
    }

    public class StylishLabel : Label
    {
    }

    public class UXProgressBar : ProgressBar
    {
    }

    public class UXScrollViewer : ScrollViewer
    {
    }

    public class UXItemsControl : ItemsControl
    {
    }

    public class DockPanel : System.Windows.Controls.DockPanel
    {
    }

    public class DataGrid : System.Windows.Controls.DataGrid
    {
    }
}

namespace Intersoft.Client.UI.Controls.Interactivity
{
    public class UXStackPanel : StackPanel
    {
    }
}
