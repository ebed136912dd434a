using System;
using System.Windows;
using System.Windows.Controls;
using Intersoft.Client.UI.Controls;
using Microsoft.Win32;
using Intersoft.Client.UI.Data;
using System.Windows.Media.Media3D;
using System.Windows.Controls.Primitives;
using Intersoft.Client.UI.Aqua;
using System.Threading;
using BusyIndicator;
using Microsoft.Win32.SafeHandles;
using System.Net.NetworkInformation;
using System.Windows.Media.Animation;
using zxing;
using zxing.common;
using System.Text;
using System.Drawing.Imaging;
using System.Windows.Threading;
using System.Runtime.InteropServices;
using RenneTo.Extended;
using System.Management;
using System.Linq.Dynamic;
using System.Linq.Expressions; 

using System.IO.Ports;
using System.Windows.Controls.DataVisualization.Charting;

namespace RenneTo
{
    #region ScanWnd
    public partial class ScanWnd : Window
    {
        #region Var Define
        internal const int LBN_SELCHANGE = 1;
        public static ScanWnd hScanWnd;
         ControlHost  Control3DViewLeft;
         ControlHost  Control3DViewRight;
         ControlHost  Control3DViewLeft_A;
         ControlHost  Control3DViewRight_A;
         ControlHost Control3DViewLeft_A_ISO;
        /// <summary>
        /// These codes must match the Win32 values, for example WM_COMMAND 0x111, LB_ADDSTRING
        /// 0x180 and LB_GETCURSEL 0x188.
        /// </summary>
        internal const int WM_COMMAND = 273;
        internal const int WM_MOVE = 3;
        internal const int LB_GETCURSEL = 392;
        internal const int LB_GETTEXTLEN = 394;
        internal const int LB_ADDSTRING = 384;
        internal const int LB_GETTEXT = 393;
        internal const int LB_DELETESTRING = 386;
        internal const int LB_GETCOUNT = 395;
        /// <summary>
        /// A return above 32 means success; 32 or below is an error code.
        /// </summary>
        [DllImport("shell32.dll")]
        public static extern IntPtr ShellExecute(
            IntPtr hwnd,
            string lpszOp,
            string lpszFile,
            string lpszParams,
            string lpszDir,
            ShowWindowCommands FsShowCmd
            );

        /// <summary>
        /// dwReserved must be zero; the connection flags come back through dwFlag.
        /// </summary>
        [DllImport("winInet.dll")]
        static extern bool InternetGetConnectedState(ref int dwFlag, int dwReserved);

        /// <summary>
        /// GDI handles are not freed by the garbage collector, so each one obtained must be deleted
        /// here exactly once.
        /// </summary>
        [DllImport("gdi32")]
        private static extern int DeleteObject(IntPtr o);

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern int SendMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// The buffer must hold at least the LB_GETTEXTLEN result plus one for the terminating
        /// null, or LB_GETTEXT writes past its end.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern int SendMessage(IntPtr hwnd, int msg, int wParam, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lParam);
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern IntPtr SendMessage(IntPtr hwnd, int msg, IntPtr wParam, string lParam);
        /// <summary>
        /// Input stays blocked until the same thread calls this with false or exits; Ctrl+Alt+Del
        /// also releases it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern bool BlockInput(

    bool fBlockIt
    );


        #endregion

        #region Window Load
        private double _dbOldWndWidth = 0;
        private double _dbOldWndLeft = 0;
        private int m_nSelectIndex;
        bool _Busy = false;
        private static ThreadStart ak;
        public bool _bFileSaved = false;
        private string custominfo;
        bool _bCanFTP = false;
        public int _ScanMode = 0;
        public int _nANALYZE = 0; 
        public int _nSHOESELECT = 0;
        public int _nRxForm = 0;
        public int _QRSelectValue = 0;
        public bool _bInit;
         int nDeviceType;
         bool _bHasFootLR=true;
        public int _nSelectedShoeIndex;
        SITEINFO _siteInfo = new SITEINFO();
        #endregion
    }
        #endregion
}
