using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace EllaRia
{
	/// <summary>
	/// TypeIdentifier with this GUID ties the interface to the COM type; its method order defines
	/// the vtable.
	/// </summary>
	[ComImport, GuidAttribute("00985581-5470-4A3E-93A8-25D9A341D7FF"), TypeIdentifier, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ICallBack_ScanState
	{
		[DispId(0x60010000)]
		void Scan_State([In] int nStateLeft, [In] int nStateRight);

		/// <summary>
		/// pData is the first element of a buffer of nCount bytes.
		/// </summary>
		[DispId(0x60010001)]
		void Analyze_Data([In] int nType, [In] int nIndex, [In] ref byte pData, [In] int nCount);
	}
}
