// Stand-in for the scanner device SDK (the LSR_SDK class of the EllaRia COM interop), written from the
// program's calls. No scanner is attached: settings are kept and read back, calls that would drive the
// device change only the scan state, and a registered ICallBack_ScanState is told that state. It sends no
// measurement data.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

[assembly: ImportedFromTypeLib("EllaRia")]
[assembly: Guid("6F1D2C3B-8A4E-4C5D-9B7A-2E3F4A5B6C7D")]

namespace EllaRia
{
    /// <summary>
    /// The callback interface as the SDK defines it. The program holds an embedded copy with the same GUID;
    /// the runtime treats the two as one type.
    /// </summary>
    [ComImport, Guid("00985581-5470-4A3E-93A8-25D9A341D7FF"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICallBack_ScanState
    {
        void Scan_State([In] int nStateLeft, [In] int nStateRight);
        void Analyze_Data([In] int nType, [In] int nIndex, [In] ref byte pData, [In] int nCount);
    }

    public enum CONVERT_FORMAT
    {
        CONVERT_FORMAT_LEVEL1,
        CONVERT_FORMAT_LEVEL2,
        CONVERT_FORMAT_ZIP_EB,
        CONVERT_FORMAT_OLD_V4,
        CONVERT_FORMAT_OLD_V8A
    }

    public enum ConvertInfo
    {
        INFO_CONVERT_SUCCESSFULY,
        INFO_NEED_CONVERT,
        INFO_CONVERT_NOTSUCCESSFULY,
        INFO_CONVERT_DATA_FULL
    }

    public class LSR_SDK
    {
        // Scan states per foot, as Scan_State reports them.
        const int STATE_IDLE = 0, STATE_SCANNING = 1, STATE_HAS_3D = 2;
        const int SCAN_TIME_MS = 1500;
        const int HR_DISK_FULL = unchecked((int)0x80070070);

        // One device: every LSR_SDK object sees the same settings.
        static readonly Dictionary<int, int> _settings = new Dictionary<int, int>();

        readonly int[] _nState = new int[2];
        int _nFoot = 2;     // 0 left, 1 right, 2 both
        bool _bOpened;
        string _strSavePath = FolderSetting("SavePath");
        ICallBack_ScanState _callBack;
        SynchronizationContext _context;
        Thread _callBackThread;
        Timer _scanTimer;

        // The folders come from the program's settings (appSettings of its .config file).
        static string FolderSetting(string strKey)
        {
            return Environment.ExpandEnvironmentVariables(ConfigurationManager.AppSettings[strKey] ?? "");
        }

        static void CopyText(string strText, out byte pData, out int nLength)
        {
            // pData is the first byte of the caller's 1024-byte buffer; the text is written as UTF-16.
            byte[] data = Encoding.Unicode.GetBytes(strText);
            nLength = Math.Min(strText.Length, 512);
            pData = 0;
            unsafe
            {
                fixed (byte* p = &pData)
                {
                    Marshal.Copy(data, 0, (IntPtr)p, nLength * 2);
                }
            }
        }

        public int SetSetting(int nKey, int nValue)
        {
            lock (_settings) _settings[nKey] = nValue;
            return 0;
        }

        public int GetSetting(int nDevice, int nKey, out int nValue)
        {
            lock (_settings) _settings.TryGetValue(nKey, out nValue);
            return 0;
        }

        /// <summary>
        /// Registers the sink that hears the scan state. Calls come back on the thread that registered it:
        /// at once when made on that thread, else through its synchronization context.
        /// </summary>
        public int SetScanStateCallBack(object pCallBack)
        {
            _callBack = (ICallBack_ScanState)pCallBack;
            _context = SynchronizationContext.Current;
            _callBackThread = Thread.CurrentThread;
            ReportState();
            return 0;
        }

        void ReportState()
        {
            ICallBack_ScanState callBack = _callBack;
            if (callBack == null)
                return;
            int nLeft = _nState[0], nRight = _nState[1];
            if (_context == null || Thread.CurrentThread == _callBackThread)
                callBack.Scan_State(nLeft, nRight);
            else
                _context.Post(_ => callBack.Scan_State(nLeft, nRight), null);
        }

        bool Selected(int nSide)
        {
            return _nFoot == 2 || _nFoot == nSide;
        }

        /// <summary>
        /// Opens the device for one foot (0 left, 1 right) or both (2).
        /// </summary>
        public int OpenDevice(int nFoot)
        {
            _nFoot = nFoot;
            _bOpened = true;
            ReportState();
            return 0;
        }

        /// <summary>
        /// Asks for a new foot: every scan held is dropped.
        /// </summary>
        public int EnableScan(XPODScan.LSROrder order)
        {
            _nState[0] = _nState[1] = STATE_IDLE;
            ReportState();
            return 0;
        }

        public int StartScan()
        {
            bool bStarted = false;
            for (int i = 0; i < 2; i++)
            {
                if (Selected(i) && _nState[i] == STATE_IDLE)
                {
                    _nState[i] = STATE_SCANNING;
                    bStarted = true;
                }
            }
            if (!bStarted)
                return 1;
            ReportState();
            _scanTimer = new Timer(_ =>
            {
                for (int i = 0; i < 2; i++)
                {
                    if (_nState[i] == STATE_SCANNING)
                        _nState[i] = STATE_HAS_3D;
                }
                ReportState();
            }, null, SCAN_TIME_MS, Timeout.Infinite);
            return 0;
        }

        /// <summary>
        /// Steps the selected feet back: a finished scan is dropped, a running one is stopped.
        /// </summary>
        public int BackScan()
        {
            for (int i = 0; i < 2; i++)
            {
                if (Selected(i))
                    _nState[i] = STATE_IDLE;
            }
            ReportState();
            return 0;
        }

        public int GetDeviceInfo(out int nStatus, out int nHas3DFileC, out int nHasSax)
        {
            // Task-link status numbers: 9 the device has started, 6 no control board or cameras found.
            nStatus = _bOpened ? 9 : 6;
            nHas3DFileC = (_nState[0] == STATE_HAS_3D || _nState[1] == STATE_HAS_3D) ? 1 : 0;
            nHasSax = 0;
            return 0;
        }

        public int SetSavePath(string strPath)
        {
            _strSavePath = strPath;
            return 0;
        }

        public int GetSavePath(out byte pPath, out int nLength)
        {
            CopyText(_strSavePath, out pPath, out nLength);
            return 0;
        }

        /// <summary>
        /// Saves the scans of the chosen feet into the save folder, in the file format of setting 8.
        /// Returns 1 when no chosen foot holds a scan, 2 when the folder can't be written.
        /// </summary>
        public int SaveResult(int nQuality, int nLeft, int nRight)
        {
            StringBuilder content = new StringBuilder();
            if (nLeft != 0 && _nState[0] == STATE_HAS_3D)
                content.AppendLine("left");
            if (nRight != 0 && _nState[1] == STATE_HAS_3D)
                content.AppendLine("right");
            if (content.Length == 0)
                return 1;
            int nFormat;
            GetSetting(0, 8, out nFormat);
            string strFile = Path.Combine(_strSavePath, "Scan_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_F" + nFormat + ".scm");
            try
            {
                File.WriteAllText(strFile, content.ToString());
            }
            catch (Exception)
            {
                return 2;
            }
            return 0;
        }

        // The 3D views, their measurements and marks are drawn by the device's renderer into the windows
        // handed over here. The stand-in has no renderer: those calls draw nothing.
        int _nScanDisplay, _nAnalyzeDisplay;

        public int SetViewWindow(int nView, IntPtr hWnd)
        {
            return 0;
        }

        /// <summary>
        /// Steps the scan view through colour (0), solid (1) and iso map (2) and reports the new mode.
        /// </summary>
        public int ChangeDisplay(out int nFlag)
        {
            nFlag = _nScanDisplay = (_nScanDisplay + 1) % 3;
            return 0;
        }

        public int AnalyzeChangeDisplay(out int nFlag)
        {
            nFlag = _nAnalyzeDisplay = (_nAnalyzeDisplay + 1) % 3;
            return 0;
        }

        public int AnalyzeChangeDepthColor_ISO()
        {
            _nAnalyzeDisplay = 2;
            return 0;
        }

        public int Scan3DViews(int nView)
        {
            return 0;
        }

        public int AnalyzeViews(int nView)
        {
            return 0;
        }

        public int RefreshPos(int nPage, int nRestore)
        {
            return 0;
        }

        public int Update3DToolLocation()
        {
            return 0;
        }

        /// <summary>
        /// Swaps the two feet.
        /// </summary>
        public int FlipLRFoot(int nFlip)
        {
            int nLeft = _nState[0];
            _nState[0] = _nState[1];
            _nState[1] = nLeft;
            ReportState();
            return 0;
        }

        /// <summary>
        /// Shifts the suggested shoe size of one foot. Without a measured foot there is no size to shift.
        /// </summary>
        public int ChangeShoeSizeDelta(int nSide, int nDelta)
        {
            return _nState[nSide] == STATE_HAS_3D ? 0 : 1;
        }

        public int SetMeasurementVisible(int nItem, int nVisible, int nSide)
        {
            return SetMeasurementVisible(nItem, nVisible, nSide, 0);
        }

        public int SetMeasurementVisible(int nItem, int nVisible, int nSide, int nLast)
        {
            return 0;
        }

        public int SetMeasurementHighlight(int nItem)
        {
            return 0;
        }

        public int SetLandMarkerHighlight(int nItem, int nSide)
        {
            return 0;
        }

        public int SetShoeSelectedIndex(int nIndex, int nNotSelected)
        {
            return 0;
        }

        /// <summary>
        /// Fitting of the selected shoe for one foot, field 0 to 2. The stand-in holds no shoe database, so
        /// every field is the empty marker " " and nStatus is 1 (no fitting).
        /// </summary>
        public int GetShoeSelectedInfo(int nSide, out byte pText, out int nLength, int nField, out int nStatus)
        {
            CopyText(" ", out pText, out nLength);
            nStatus = 1;
            return 0;
        }

        public int GetConvertDstPath(out byte pPath, out int nLength)
        {
            CopyText(FolderSetting("ConvertDstPath"), out pPath, out nLength);
            return 0;
        }

        /// <summary>
        /// Converts one .scm file into the folder in the given CONVERT_FORMAT and returns a ConvertInfo code.
        /// The stand-in's files carry no protection, so the password is not checked.
        /// </summary>
        public int ConvertFile(string strSrcFile, string strPassword, int nFormat, string strDstFolder, out string strDstFile)
        {
            strDstFile = Path.Combine(strDstFolder, Path.GetFileNameWithoutExtension(strSrcFile) + "_" + (CONVERT_FORMAT)nFormat
                                      + (nFormat == (int)CONVERT_FORMAT.CONVERT_FORMAT_ZIP_EB ? ".zip" : ".scm"));
            try
            {
                if (nFormat == (int)CONVERT_FORMAT.CONVERT_FORMAT_ZIP_EB)
                {
                    File.Delete(strDstFile);
                    using (ZipArchive zip = ZipFile.Open(strDstFile, ZipArchiveMode.Create))
                        zip.CreateEntryFromFile(strSrcFile, Path.GetFileName(strSrcFile));
                }
                else
                {
                    File.Copy(strSrcFile, strDstFile, true);
                }
            }
            catch (IOException ex) when (ex.HResult == HR_DISK_FULL)
            {
                return (int)ConvertInfo.INFO_CONVERT_DATA_FULL;
            }
            catch (Exception)
            {
                return (int)ConvertInfo.INFO_CONVERT_NOTSUCCESSFULY;
            }
            return (int)ConvertInfo.INFO_CONVERT_SUCCESSFULY;
        }
    }
}

namespace XPODScan
{
    public enum LSROrder
    {
        FootOpenReq
    }
}
