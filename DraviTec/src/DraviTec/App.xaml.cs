using System.Threading;
using System.Windows;
using EllaRia;

namespace DraviTec
{
    public partial class App : Application
    {
        /// <summary>
        /// The scanner SDK of the whole program; it exists before any window opens.
        /// </summary>
        public static LSR_SDK mylsrSdk = new LSR_SDK();
        /// <summary>
        /// Holds the mutex of the shared-memory task link while it is read or written.
        /// </summary>
        public static Mutex mutexMMF;
        /// <summary>
        /// The data-entry state channel to the on-screen keyboard helper (ScanWnd.DataEntryState.cs);
        /// null while no helper is attached, and nothing in the program attaches one.
        /// </summary>
        public static XPOD_ROCKET_LIBRARY.InputEventChannelForever DataEntryChannel;
        /// <summary>
        /// The scan's data of the second generation; com_scan.model holds the scanned models.
        /// </summary>
        public static XPOD_ROCKET_LIBRARY.PRInfo PR = new XPOD_ROCKET_LIBRARY.PRInfo();
        /// <summary>
        /// The names of the workflow tabs, rebuilt by ScanWnd.DO_WHICH_TAB.
        /// </summary>
        public static System.Collections.Generic.List<string> TransmitTab = new System.Collections.Generic.List<string>();
    }
}
