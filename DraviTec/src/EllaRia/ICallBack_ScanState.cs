/*
 * Declares a COM callback interface, called through IUnknown rather than IDispatch, which a
 * managed object implements to receive scan state changes and data notifications.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
namespace EllaRia
{
    #pragma warning disable 1591
    [TypeIdentifier()]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("00985581-5470-4A3E-93A8-25D9A341D7FF")]
    public interface ICallBack_ScanState
    {
        [DispId(1610678272)]
        void Scan_State([In] int nStateLeft, [In] int nStateRight);
        /// <summary>
        /// pData is marshaled as a pointer to a byte, with nCount passed beside it.
        /// </summary>
        [DispId(1610678273)]
        void Analyze_Data([In] int nType, [In] int nIndex, [In] ref byte pData, [In] int nCount);
    }
}
