/*
 * Declares the Win32 entry points used by the scan window: ShellExecute from shell32, which opens
 * or runs a file through the shell, and BlockInput from user32, which stops keyboard and mouse
 * input reaching applications.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Windows.Media.Media3D;
using System.Windows.Controls.Primitives;
using System.Threading;
using Microsoft.Win32.SafeHandles;
using System.Net.NetworkInformation;
using System.Windows.Media.Animation;
using System.Text;
using System.Drawing.Imaging;
using System.Windows.Threading;
using System.Runtime.InteropServices;
using DraviTec.Extended;
using System.Management;
using System.Linq.Expressions; 

using System.IO.Ports;

namespace DraviTec
{
    #region ScanWnd
    public partial class ScanWnd : Window
    {
        #region Var Define
        /// <summary>
        /// The return value is a handle-sized code, where values above 32 mean the shell accepted
        /// the request.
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
        /// Passing true blocks input and false releases it again; a false result means the call
        /// failed.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern bool BlockInput(

    bool fBlockIt
    );


        #endregion
    }
        #endregion
}
