/*
 * Start window. It labels its two buttons from the shared language table, then opens the scan
 * window modally or a converter window without blocking.
 */
using System;
using System.Windows;

namespace DraviTec
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Read once, when the MainWindow type is first used, from Language.txt beside the
        /// executable. A missing file, or a line without a number before '=', throws at that point.
        /// </summary>
        public static LanguageConverter LanguageConverter = new LanguageConverter(AppDomain.CurrentDomain.BaseDirectory + "Language.txt");
        /// <summary>
        /// Set while a ConvertWnd is open, so that only one is opened.
        /// </summary>
        public static bool bConvertWndOpen = false;
        public static int nDeviceType = 0;

        public MainWindow()
        {
            InitializeComponent();
            BtnScan.Content = LanguageConverter.Convert(24);
            BtnConvert.Content = LanguageConverter.Convert(308);
        }

        private void BtnScan_Click(object sender, RoutedEventArgs e)
        {
            ScanWnd scanWnd = new ScanWnd();
            scanWnd.Owner = this;
            // Blocks until the scan window closes. Owner keeps the scan window above this one.
            scanWnd.ShowDialog();
        }

        private void BtnConvert_Click(object sender, RoutedEventArgs e)
        {
            if (bConvertWndOpen)
                return;
            ConvertWnd convertWnd = new ConvertWnd();
            convertWnd.Owner = this;
            convertWnd.Show();
        }
    }
}
