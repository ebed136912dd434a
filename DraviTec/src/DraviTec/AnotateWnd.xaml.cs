using System.Windows;

namespace DraviTec
{
    /// <summary>
    /// Shows the saved result in a 3D view of its own, where the SDK lets the user annotate it.
    /// </summary>
    public partial class AnotateWnd : Window
    {
        // The SDK's view number of the annotation view, after the five views of ScanWnd.
        private const int ANOTATE_VIEW = 5;

        public AnotateWnd()
        {
            InitializeComponent();
            D3ViewAnotate.Child = new ControlHost(ANOTATE_VIEW);
        }

        /// <summary>
        /// nFather names the window that opens this one: 0 is ScanWnd.
        /// </summary>
        public void SetFather(int nFather)
        {
            if (nFather == 0)
            {
                Owner = ScanWnd.hScanWnd;
            }
        }
    }
}
