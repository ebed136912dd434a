using System.Windows;

namespace DraviTec
{
    /// <summary>
    /// A warning with OK and Cancel; ShowDialog answers true for OK and false for Cancel.
    /// </summary>
    public partial class MyDialogBox : Window
    {
        public MyDialogBox()
        {
            InitializeComponent();
        }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
