/*
 * Adds a parameterless XyCalibration method to the scan window; its body is empty.
 */
using System.Windows;
using EllaRia;

namespace DraviTec
{
    /// <summary>
    /// ScanWnd.xaml 的互動邏輯
    /// </summary>
    public partial class ScanWnd : Window
    {
        void XyCalibration()
        {
        }
    }
}
