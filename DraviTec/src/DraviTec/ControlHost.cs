using System;
using System.Runtime.InteropServices;
using System.Windows.Interop;

namespace DraviTec
{
    /// <summary>
    /// A native child window inside a WPF element. The scanner SDK draws the 3D view with the given
    /// number into it; the window is handed to the SDK as soon as it exists.
    /// </summary>
    public class ControlHost : HwndHost
    {
        private const int WS_CHILD = 0x40000000;
        private const int WS_VISIBLE = 0x10000000;
        private const int WS_CLIPCHILDREN = 0x02000000;

        private int _nView;

        [DllImport("user32.dll", EntryPoint = "CreateWindowEx", CharSet = CharSet.Unicode)]
        private static extern IntPtr CreateWindowEx(int dwExStyle, string lpszClassName, string lpszWindowName, int style,
                                                    int x, int y, int width, int height, IntPtr hwndParent, IntPtr hMenu,
                                                    IntPtr hInst, IntPtr pvParam);

        [DllImport("user32.dll", EntryPoint = "DestroyWindow", CharSet = CharSet.Unicode)]
        private static extern bool DestroyWindow(IntPtr hwnd);

        public ControlHost(int nView)
        {
            _nView = nView;
        }

        protected override HandleRef BuildWindowCore(HandleRef hwndParent)
        {
            IntPtr hwndHost = CreateWindowEx(0, "static", "", WS_CHILD | WS_VISIBLE | WS_CLIPCHILDREN,
                                             0, 0, (int)ActualWidth, (int)ActualHeight, hwndParent.Handle,
                                             IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
            App.mylsrSdk.SetViewWindow(_nView, hwndHost);
            return new HandleRef(this, hwndHost);
        }

        protected override void DestroyWindowCore(HandleRef hwnd)
        {
            App.mylsrSdk.SetViewWindow(_nView, IntPtr.Zero);
            DestroyWindow(hwnd.Handle);
        }
    }
}
