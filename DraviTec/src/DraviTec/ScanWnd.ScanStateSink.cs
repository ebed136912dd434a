/*
 * Receives scan-state and measurement callbacks through ICallBack_ScanState and turns them into UI
 * state for the scan window. Scan_State maps the two per-foot state codes into button, preview and
 * arch-height flags on hScanWnd.AllBtnEnable. Analyze_Data decodes a UTF-16 string from a
 * caller-supplied byte reference and routes it into fixed rows of the static measurement
 * collections or into window properties, chosen by a numeric type code and a left/right index.
 * Those static collections are shared and must already hold enough rows before any measurement
 * arrives. The polling helpers block their calling thread until a flag turns true, and the
 * ControlButtonEnable part raises change notifications and recomputes the left/right arch-height
 * gap text whenever the left string changes.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EllaRia;

namespace DraviTec
{
    public partial class ScanWnd : Window
    {
        /// <summary>
        /// Static fields, shared by every ScanWnd and reachable from the nested CScanStateSink
        /// without an instance reference.
        /// </summary>
        private static ObservableCollection<LandMarkerSelect> LandMarkerSelect_Collection_L = new ObservableCollection<LandMarkerSelect>();

        private static ObservableCollection<LandMarkerSelect> LandMarkerSelect_Collection_R = new ObservableCollection<LandMarkerSelect>();

        private static ObservableCollection<ShoeLastExpSelect> FootShapeExpSelect_Collection = new ObservableCollection<ShoeLastExpSelect>();

        private static ObservableCollection<ShoeLastExpSelect> ShoeLastExpSelect_Collection = new ObservableCollection<ShoeLastExpSelect>();

        private static ObservableCollection<ShoeLastExpSelect> FoamExpSelect_Collection = new ObservableCollection<ShoeLastExpSelect>();

        /// <summary>
        /// Analyze_Data writes rows 0–12 here: codes 1–5 go to rows 0–4 and codes 301–308 to rows
        /// 5–12 (e.g. 303 → 303 − 301 + 5 = 7), so the list needs at least 13 rows before
        /// measurements arrive.
        /// </summary>
        private static ObservableCollection<CAnalyzeData> Foot_Collection_L = new ObservableCollection<CAnalyzeData>();

        /// <summary>
        /// Rows 0–9 are written: codes 6–9 → rows 0–3, 27 → row 4, 30–34 → rows 5–9, so at least 10
        /// rows are needed.
        /// </summary>
        private static ObservableCollection<CAnalyzeData> Foot_Collection_W = new ObservableCollection<CAnalyzeData>();

        /// <summary>
        /// Rows 0–9 are written: codes 10–18 → rows 0–8 and code 29 → row 9.
        /// </summary>
        private static ObservableCollection<CAnalyzeData> Foot_Collection_H = new ObservableCollection<CAnalyzeData>();

        /// <summary>
        /// Rows 0–2 are written: codes 19–20 → rows 0–1 and code 26 → row 2.
        /// </summary>
        private static ObservableCollection<CAnalyzeData> Foot_Collection_A = new ObservableCollection<CAnalyzeData>();

        /// <summary>
        /// Rows 0–8 are written: codes 21–25 → rows 0–4, 28 → row 5, 35–37 → rows 6–8 (e.g. 36 → 36
        /// − 35 + 6 = 7).
        /// </summary>
        private static ObservableCollection<CAnalyzeData> Foot_Collection_G = new ObservableCollection<CAnalyzeData>();

        private static CAnalyzeData[] Foot_Visible_Left = new CAnalyzeData[5];

        private static CAnalyzeData[] Foot_Visible_Right = new CAnalyzeData[5];

        /// <summary>
        /// Only row 0 is written, by codes 0, 200 and 201, which differ only in the text colour
        /// they set.
        /// </summary>
        private static ObservableCollection<CAnalyzeData> ShoeSize_Collection = new ObservableCollection<CAnalyzeData>();

        private static ObservableCollection<CAnalyzeData> ShoeWidth_Collection = new ObservableCollection<CAnalyzeData>();

        /// <summary>
        /// Row 0 receives code 202, row 1 code 203 and row 2 code 212, so three rows are needed.
        /// </summary>
        private static ObservableCollection<CAnalyzeData> ArchHeight_Collection = new ObservableCollection<CAnalyzeData>();

        /// <summary>
        /// Codes 204–205 write rows 0–1; the Hallux, HeelAngle, MVI and LAA lists below follow the
        /// same two-row pattern from their own base codes.
        /// </summary>
        private static ObservableCollection<CAnalyzeData> ArchIndex_Collection = new ObservableCollection<CAnalyzeData>();

        private static ObservableCollection<CAnalyzeData> Hallux_Collection = new ObservableCollection<CAnalyzeData>();

        private static ObservableCollection<CAnalyzeData> HeelAngle_Collection = new ObservableCollection<CAnalyzeData>();

        private static ObservableCollection<CAnalyzeData> MVI_Collection = new ObservableCollection<CAnalyzeData>();

        private static ObservableCollection<CAnalyzeData> LAA_Collection = new ObservableCollection<CAnalyzeData>();

        /// <summary>
        /// Only row 0 is written, from code 535.
        /// </summary>
        private static ObservableCollection<CAnalyzeData> ToeType_Collection = new ObservableCollection<CAnalyzeData>();

        private static ObservableCollection<ShoeDatabaseInfoSelect> ShoeDatabaseInfo_Collection = new ObservableCollection<ShoeDatabaseInfoSelect>();

        /// <summary>
        /// Blocks the calling thread, polling every 200 ms, until AllBtnEnable.HeelEnable is true.
        /// Scan_State sets that flag once both states are 2 or below and neither foot is in state
        /// 1, so that callback must arrive on another thread or this loop never returns.
        /// </summary>
        private void WaitUntilHeelEnabled()
        {
            while (!AllBtnEnable.HeelEnable)
            {
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Same polling wait on HeelEnable as WaitUntilHeelEnabled; a change to the condition or
        /// interval has to be made in all three to keep them alike.
        /// </summary>
        private void WaitUntilHeelEnabled2()
        {
            while (!AllBtnEnable.HeelEnable)
            {
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Third wait with the same HeelEnable condition and 200 ms interval.
        /// </summary>
        private void WaitUntilHeelEnabled3()
        {
            while (!AllBtnEnable.HeelEnable)
            {
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Polls every 200 ms until ForwardBtnMaunualCtr is true; neither Scan_State nor
        /// Analyze_Data sets that flag, so the release depends on other window code.
        /// </summary>
        private void WaitUntilForwardEnabled()
        {
            while (!AllBtnEnable.ForwardBtnMaunualCtr)
            {
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Polls every 200 ms until _bFileSaved is true; there is no timeout, so the thread waits
        /// as long as the flag stays false.
        /// </summary>
        private void WaitUntilFileSaved()
        {
            while (!_bFileSaved)
            {
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Implements ICallBack_ScanState without holding a window reference of its own; it reaches
        /// the window only through the static ScanWnd.hScanWnd, so hScanWnd must be assigned before
        /// either callback fires.
        /// </summary>
        public class CScanStateSink : ICallBack_ScanState
        {
            /// <summary>
            /// Names for the numeric type codes Analyze_Data receives; Analyze_Data compares raw
            /// integers rather than these members, so the two must be kept in step by hand. Members
            /// without an explicit value take the previous value plus one, e.g. FOOT_LENGTH_6 = 301
            /// makes FOOT_LENGTH_13 = 308, and FOOT_WIDTH_1 = 6 makes FOOT_WIDTH_4 = 9.
            /// </summary>
            public enum AnalyzeData
            {
                SHOE_SIZE,
                SHOE_SIZE_DELTA_PLUS = 200,
                SHOE_SIZE_DELTA_MINUS,
                SHOE_WIDTH = 217,
                FOOT_LENGTH_1 = 1,
                FOOT_LENGTH_2,
                FOOT_LENGTH_3,
                FOOT_LENGTH_4,
                FOOT_LENGTH_5,
                FOOT_LENGTH_6 = 301,
                FOOT_LENGTH_7,
                FOOT_LENGTH_8,
                FOOT_LENGTH_9,
                FOOT_LENGTH_10,
                FOOT_LENGTH_11,
                FOOT_LENGTH_12,
                FOOT_LENGTH_13,
                FOOT_WIDTH_1 = 6,
                FOOT_WIDTH_2,
                FOOT_WIDTH_3,
                FOOT_WIDTH_4,
                FOOT_WIDTH_5 = 27,
                FOOT_WIDTH_6 = 30,
                FOOT_WIDTH_7,
                FOOT_WIDTH_8,
                FOOT_WIDTH_9,
                FOOT_WIDTH_10,
                FOOT_HEIGHT_1 = 10,
                FOOT_HEIGHT_2,
                FOOT_HEIGHT_3,
                FOOT_HEIGHT_4,
                FOOT_HEIGHT_5,
                FOOT_HEIGHT_6,
                FOOT_HEIGHT_7,
                FOOT_HEIGHT_8,
                FOOT_HEIGHT_9,
                FOOT_HEIGHT_10 = 29,
                FOOT_ANGLE_1 = 19,
                FOOT_ANGLE_2,
                FOOT_ANGLE_3 = 26,
                FOOT_GIRTH_1 = 21,
                FOOT_GIRTH_2,
                FOOT_GIRTH_3,
                FOOT_GIRTH_4,
                FOOT_GIRTH_5,
                FOOT_GIRTH_6 = 28,
                FOOT_GIRTH_7 = 35,
                FOOT_GIRTH_8,
                FOOT_GIRTH_9,
                SCAN_ID = 100,
                SCAN_TIME,
                FIRST_NAME,
                LAST_NAME,
                CUSTOM_OPTIONAL,
                ARCH_HEIGHT_MOST = 202,
                ARCH_HEIGHT,
                LAT_ARCH_HEIGHT_MOST = 212,
                ARCH_INDEX = 204,
                ARCH_INDEX_DESC,
                HALLUX_ANGLE = 207,
                HALLUX_ANGLE_DESC,
                HEEL_ANGLE,
                HEEL_ANGLE_DESC,
                MVI = 213,
                MVI_DESC,
                LAA,
                LAA_DESC,
                TOE_TYPE = 535,
                LANDMARKER_PICK_POINT = 206,
                CODE1_ERROR = 251,
                DEVICE_NOT_HEALTHY,
                CUSTOM_INFO = 250
            }

            /// <summary>
            /// _nStateLeft and _nStateRight keep the last states reported to Scan_State; the
            /// constructor starts both at 0.
            /// </summary>
            public int _nStateLeft;

            public int _nStateRight;

            /// <summary>
            /// _nType, _nIndex and _nCount keep the arguments of the latest Analyze_Data call and
            /// are overwritten on each one.
            /// </summary>
            public int _nType;

            public int _nIndex;

            public int _nCount;

            /// <summary>
            /// Reused scratch buffer for the UTF-16 text of each Analyze_Data call; 2048 bytes hold
            /// 1024 UTF-16 code units. Bytes past the current text keep earlier contents, and the
            /// Substring in Analyze_Data drops them.
            /// </summary>
            private byte[] sTextdata = new byte[2048];

            public CScanStateSink()
            {
                _nStateLeft = 0;
                _nStateRight = 0;
            }

            /// <summary>
            /// Maps the two per-foot state codes to UI flags. Codes 0–2 drive the scan, heel and
            /// settings buttons; if either code is above 2 that block is skipped and those flags
            /// keep their previous values. Worked case: left 2, right 0 gives ScanLeftEnable_L
            /// false, ScanRightEnable_R true, HeelEnable true, SettingEnable false, Has3DFileC_L
            /// true, InPreview_R true, and the right arch height reset to 0 and "0".
            /// </summary>
            void ICallBack_ScanState.Scan_State(int nStateLeft, int nStateRight)
            {
                _nStateLeft = nStateLeft;
                _nStateRight = nStateRight;
                if (_nStateLeft <= 2 && _nStateRight <= 2)
                {
                    // A foot's scan button is enabled only in state 0.
                    hScanWnd.AllBtnEnable.ScanLeftEnable_L = _nStateLeft == 0;
                    hScanWnd.AllBtnEnable.ScanRightEnable_R = _nStateRight == 0;
                    // State 1 on either foot disables heel and closes SettingDlg and OptionalDlg.
                    // Any other combination within 0–2 re-enables heel, which is what the
                    // WaitUntilHeelEnabled loops watch for.
                    if (_nStateLeft == 1 || _nStateRight == 1)
                    {
                        hScanWnd.AllBtnEnable.HeelEnable = false;
                        hScanWnd.SettingDlg.IsOpen = false;
                        hScanWnd.OptionalDlg.IsOpen = false;
                    }
                    else
                    {
                        hScanWnd.AllBtnEnable.HeelEnable = true;
                    }
                    // Settings are enabled only when both feet are in state 0.
                    if (_nStateLeft == 0 && _nStateRight == 0)
                    {
                        hScanWnd.AllBtnEnable.SettingEnable = true;
                    }
                    else
                    {
                        hScanWnd.AllBtnEnable.SettingEnable = false;
                    }
                }
                // These flags are set on every call, whatever the states, so state 11 or any other
                // code above 2 clears Has3DFile and InPreview for that foot.
                hScanWnd.AllBtnEnable.Has3DFileC_L = _nStateLeft == 2;
                hScanWnd.AllBtnEnable.Has3DFileC_R = _nStateRight == 2;
                hScanWnd.AllBtnEnable.InPreview_L = _nStateLeft == 0;
                hScanWnd.AllBtnEnable.InPreview_R = _nStateRight == 0;
                hScanWnd.AllBtnEnable.Has3DFileC_PURE_L = _nStateLeft == 2;
                hScanWnd.AllBtnEnable.Has3DFileC_PURE_R = _nStateRight == 2;
                // Any state other than 2 resets that foot's arch height; for the left foot,
                // setting the string to "0" also makes the StringArchHeightLeft setter recompute
                // the gap text.
                if (_nStateLeft != 2)
                {
                    hScanWnd.AllBtnEnable.ArchHeightLeft = 0.0;
                    hScanWnd.AllBtnEnable.StringArchHeightLeft = "0";
                }
                if (_nStateRight != 2)
                {
                    hScanWnd.AllBtnEnable.ArchHeightRight = 0.0;
                    hScanWnd.AllBtnEnable.StringArchHeightRight = "0";
                }
                // CanMoveFoot is true only for state 11.
                hScanWnd.AllBtnEnable.CanMoveFoot_L = _nStateLeft == 11;
                hScanWnd.AllBtnEnable.CanMoveFoot_R = _nStateRight == 11;
            }

            /// <summary>
            /// Receives one measurement as nCount UTF-16 characters starting at pData, together
            /// with a type code and a foot index (0 for left, any other value for right), and
            /// writes the text into the matching collection row or window property. The branches
            /// are independent ifs whose code ranges do not overlap, so each code reaches at most
            /// one branch; codes with no branch, such as 100, 101 and 250, only update the stored
            /// fields.
            /// </summary>
            unsafe void ICallBack_ScanState.Analyze_Data(int nType, int nIndex, ref byte pData, int nCount)
            {
                // A cloned culture whose currency decimal separator is "."; because
                // NumberStyles.Any includes the currency style, double.Parse then also accepts "."
                // as the decimal point under cultures whose number separator is a comma.
                CultureInfo cultureInfo = (CultureInfo)CultureInfo.CurrentCulture.Clone();
                cultureInfo.NumberFormat.CurrencyDecimalSeparator = ".";
                _nType = nType;
                _nIndex = nIndex;
                _nCount = nCount;
                // Pins both buffers and copies nCount * 2 bytes, two per UTF-16 character, from
                // the caller's memory into sTextdata. pData is a ref to the first byte, so the
                // caller must keep that many bytes readable, and nCount * 2 must stay within
                // sTextdata's 2048 bytes.
                fixed (byte* pTarget = &sTextdata[0])
                {
                    fixed (byte* pSource = &pData)
                    {
                        for (int i = 0; i < _nCount * 2; i++)
                        {
                            pTarget[i] = pSource[i];
                        }
                    }
                }

                {
                    string text = "";
                    // Decodes the whole buffer as UTF-16 little-endian, then keeps the first
                    // nCount characters, which drops stale data left by longer earlier messages.
                    // Example: nCount 4 with "42.5" in the first 8 bytes yields "42.5".
                    text = System.Text.Encoding.Unicode.GetString(sTextdata);
                    text = text.Substring(0, _nCount);
                    // Shoe size: code 0 writes in black, 200 in green (0,192,0) and 201 in red,
                    // all into row 0 of ShoeSize_Collection, so the last of these received decides
                    // both the text and the colour.
                    if (_nType == 0)
                    {
                        if (_nIndex == 0)
                        {
                            ShoeSize_Collection[0].ItemLeft = text;
                            ShoeSize_Collection[0].ItemColorLeft = new SolidColorBrush(Color.FromRgb(0, 0, 0));
                        }
                        else
                        {
                            ShoeSize_Collection[0].ItemRight = text;
                            ShoeSize_Collection[0].ItemColorRight = new SolidColorBrush(Color.FromRgb(0, 0, 0));
                        }
                    }
                    if (_nType == 200)
                    {
                        if (_nIndex == 0)
                        {
                            ShoeSize_Collection[0].ItemLeft = text;
                            ShoeSize_Collection[0].ItemColorLeft = new SolidColorBrush(Color.FromRgb(0, 192, 0));
                        }
                        else
                        {
                            ShoeSize_Collection[0].ItemRight = text;
                            ShoeSize_Collection[0].ItemColorRight = new SolidColorBrush(Color.FromRgb(0, 192, 0));
                        }
                    }
                    if (_nType == 201)
                    {
                        if (_nIndex == 0)
                        {
                            ShoeSize_Collection[0].ItemLeft = text;
                            ShoeSize_Collection[0].ItemColorLeft = new SolidColorBrush(Color.FromRgb(0xFF, 0, 0));
                        }
                        else
                        {
                            ShoeSize_Collection[0].ItemRight = text;
                            ShoeSize_Collection[0].ItemColorRight = new SolidColorBrush(Color.FromRgb(0xFF, 0, 0));
                        }
                    }
                    // Shoe width uses row 0 of ShoeWidth_Collection and always black text.
                    if (_nType == 217)
                    {
                        if (_nIndex == 0)
                        {
                            ShoeWidth_Collection[0].ItemLeft = text;
                            ShoeWidth_Collection[0].ItemColorLeft = new SolidColorBrush(Color.FromRgb(0, 0, 0));
                        }
                        else
                        {
                            ShoeWidth_Collection[0].ItemRight = text;
                            ShoeWidth_Collection[0].ItemColorRight = new SolidColorBrush(Color.FromRgb(0, 0, 0));
                        }
                    }
                    // Code 202 keeps only the text before the first space, so the value must be
                    // followed by a space, e.g. "14.2 mm" shows "14.2".
                    if (_nType == 202)
                    {
                        string strArchHeightMost = text.Substring(0, text.IndexOf(' '));
                        if (_nIndex == 0)
                        {
                            ArchHeight_Collection[0].ItemLeft = strArchHeightMost;
                        }
                        else
                        {
                            ArchHeight_Collection[0].ItemRight = strArchHeightMost;
                        }
                    }
                    // Code 203 is the only measurement converted to a number. The text before the
                    // first space is parsed with the dot-accepting culture, then scaled by 3.0
                    // when the text contains "mm", or by 25.4 * 3.0 = 76.2 otherwise. Example:
                    // "12.5 mm" gives 37.5 and "0.5 in" gives 38.1. The unit also sets
                    // hScanWnd._bMM, which both feet share, so the last message decides it.
                    if (_nType == 203)
                    {
                        if (_nIndex == 0)
                        {
                            string strArchHeight = text.Substring(0, text.IndexOf(' '));
                            double dbArchHeight = double.Parse(strArchHeight, NumberStyles.Any, cultureInfo);
                            if (text.Contains("mm"))
                            {
                                dbArchHeight *= 3.0;
                                hScanWnd._bMM = true;
                            }
                            else
                            {
                                dbArchHeight *= 25.4 * 3.0;
                                hScanWnd._bMM = false;
                            }
                            // _bMM is set above, before this assignment, because the
                            // StringArchHeightLeft setter reads it to choose the " mm" or " in"
                            // suffix of the gap text.
                            hScanWnd.AllBtnEnable.StringArchHeightLeft = strArchHeight;
                            ArchHeight_Collection[1].ItemLeft = strArchHeight;
                            hScanWnd.AllBtnEnable.ArchHeightLeft = dbArchHeight;
                        }
                        else
                        {
                            string strArchHeight = text.Substring(0, text.IndexOf(' '));
                            double dbArchHeight = double.Parse(strArchHeight, NumberStyles.Any, cultureInfo);
                            if (text.Contains("mm"))
                            {
                                dbArchHeight *= 3.0;
                                hScanWnd._bMM = true;
                            }
                            else
                            {
                                dbArchHeight *= 25.4 * 3.0;
                                hScanWnd._bMM = false;
                            }
                            // Right-foot counterpart: the displayed string stays as received while
                            // ArchHeightRight holds the scaled number.
                            hScanWnd.AllBtnEnable.StringArchHeightRight = strArchHeight;
                            ArchHeight_Collection[1].ItemRight = strArchHeight;
                            hScanWnd.AllBtnEnable.ArchHeightRight = dbArchHeight;
                        }
                    }
                    // Codes 204–205 map to rows 0–1 by subtracting the base; the same pattern
                    // serves 207–208, 209–210, 213–214 and 215–216 below.
                    if (_nType >= 204 && _nType <= 205)
                    {
                        if (_nIndex == 0)
                        {
                            ArchIndex_Collection[_nType - 204].ItemLeft = text;
                        }
                        else
                        {
                            ArchIndex_Collection[_nType - 204].ItemRight = text;
                        }
                    }
                    // Code 251 only ever sets Code_1 to true; this method never clears it.
                    if (_nType == 251)
                    {
                        hScanWnd.AllBtnEnable.Code_1 = true;
                    }
                    // Code 252 parses the whole text with int.Parse, so the text must be a plain
                    // integer.
                    if (_nType == 252)
                    {
                        hScanWnd.AllBtnEnable.DeviceNotHealthy = int.Parse(text);
                    }
                    // Code 212 fills row 2 of ArchHeight_Collection with the text before the first
                    // space, as code 202 does for row 0.
                    if (_nType == 212)
                    {
                        string strLatArchHeightMost = text.Substring(0, text.IndexOf(' '));
                        if (_nIndex == 0)
                        {
                            ArchHeight_Collection[2].ItemLeft = strLatArchHeightMost;
                        }
                        else
                        {
                            ArchHeight_Collection[2].ItemRight = strLatArchHeightMost;
                        }
                    }
                    if (_nType >= 207 && _nType <= 208)
                    {
                        if (_nIndex == 0)
                        {
                            Hallux_Collection[_nType - 207].ItemLeft = text;
                        }
                        else
                        {
                            Hallux_Collection[_nType - 207].ItemRight = text;
                        }
                    }
                    if (_nType >= 209 && _nType <= 210)
                    {
                        if (_nIndex == 0)
                        {
                            HeelAngle_Collection[_nType - 209].ItemLeft = text;
                        }
                        else
                        {
                            HeelAngle_Collection[_nType - 209].ItemRight = text;
                        }
                    }
                    if (_nType >= 213 && _nType <= 214)
                    {
                        if (_nIndex == 0)
                        {
                            MVI_Collection[_nType - 213].ItemLeft = text;
                        }
                        else
                        {
                            MVI_Collection[_nType - 213].ItemRight = text;
                        }
                    }
                    if (_nType >= 215 && _nType <= 216)
                    {
                        if (_nIndex == 0)
                        {
                            LAA_Collection[_nType - 215].ItemLeft = text;
                        }
                        else
                        {
                            LAA_Collection[_nType - 215].ItemRight = text;
                        }
                    }
                    // Code 535 always indexes row 0 (535 − 535).
                    if (_nType == 535)
                    {
                        if (_nIndex == 0)
                        {
                            ToeType_Collection[_nType - 535].ItemLeft = text;
                        }
                        else
                        {
                            ToeType_Collection[_nType - 535].ItemRight = text;
                        }
                    }
                    // Code 206 carries a landmark number that is remapped to a grid row before
                    // selection. Numbers 23–31 are reordered (23 → 28, 24 → 29, 25 → 23, 26 → 30,
                    // 27 → 31, 28 → 24, 29 → 25, 30 → 26, 31 → 27), and every other number is used
                    // as is. Example: 25 selects row 23.
                    if (_nType == 206)
                    {
                        int nLandMarker = int.Parse(text);
                        int selectedIndex = nLandMarker;
                        switch (nLandMarker)
                        {
                            case 23: selectedIndex = 28; break;
                            case 24: selectedIndex = 29; break;
                            case 25: selectedIndex = 23; break;
                            case 26: selectedIndex = 30; break;
                            case 27: selectedIndex = 31; break;
                            case 28: selectedIndex = 24; break;
                            case 29: selectedIndex = 25; break;
                            case 30: selectedIndex = 26; break;
                            case 31: selectedIndex = 27; break;
                            default: selectedIndex = nLandMarker; break;
                        }
                        // gvLandmarker_L and gvLandmarker_R are WPF controls, so setting
                        // SelectedIndex requires this callback to run on the window's UI thread.
                        if (_nIndex == 0)
                        {
                            hScanWnd.gvLandmarker_L.SelectedIndex = selectedIndex;
                        }
                        else
                        {
                            hScanWnd.gvLandmarker_R.SelectedIndex = selectedIndex;
                        }
                    }
                    // Foot lengths 1–5 fill rows 0–4 of Foot_Collection_L.
                    if (_nType >= 1 && _nType <= 5)
                    {
                        if (_nIndex == 0)
                        {
                            Foot_Collection_L[_nType - 1].ItemLeft = text;
                        }
                        else
                        {
                            Foot_Collection_L[_nType - 1].ItemRight = text;
                        }
                    }
                    // Codes 301–305 continue at row 5 (301 → 5, 305 → 9).
                    if (_nType >= 301 && _nType <= 305)
                    {
                        if (_nIndex == 0)
                        {
                            Foot_Collection_L[_nType - 301 + 5].ItemLeft = text;
                        }
                        else
                        {
                            Foot_Collection_L[_nType - 301 + 5].ItemRight = text;
                        }
                    }
                    // 306–308 use the same formula and land on rows 10–12, e.g. 308 → 308 − 301 +
                    // 5 = 12.
                    if (_nType >= 306 && _nType <= 308)
                    {
                        if (_nIndex == 0)
                        {
                            Foot_Collection_L[_nType - 301 + 5].ItemLeft = text;
                        }
                        else
                        {
                            Foot_Collection_L[_nType - 301 + 5].ItemRight = text;
                        }
                    }
                    // Widths 6–9 fill rows 0–3, while 27 and 30–34 below fill rows 4 and 5–9, so
                    // the row order follows the FOOT_WIDTH numbering rather than the code values.
                    if (_nType >= 6 && _nType <= 9)
                    {
                        if (_nIndex == 0)
                        {
                            Foot_Collection_W[_nType - 6].ItemLeft = text;
                        }
                        else
                        {
                            Foot_Collection_W[_nType - 6].ItemRight = text;
                        }
                    }
                    if (_nType == 27)
                    {
                        if (_nIndex == 0)
                        {
                            Foot_Collection_W[4].ItemLeft = text;
                        }
                        else
                        {
                            Foot_Collection_W[4].ItemRight = text;
                        }
                    }
                    if (_nType >= 30 && _nType <= 34)
                    {
                        if (_nIndex == 0)
                        {
                            Foot_Collection_W[_nType - 30 + 5].ItemLeft = text;
                        }
                        else
                        {
                            Foot_Collection_W[_nType - 30 + 5].ItemRight = text;
                        }
                    }
                    // Heights 10–18 fill rows 0–8, and code 29 below fills row 9.
                    if (_nType >= 10 && _nType <= 18)
                    {
                        if (_nIndex == 0)
                        {
                            Foot_Collection_H[_nType - 10].ItemLeft = text;
                        }
                        else
                        {
                            Foot_Collection_H[_nType - 10].ItemRight = text;
                        }
                    }
                    if (_nType == 29)
                    {
                        if (_nIndex == 0)
                        {
                            Foot_Collection_H[9].ItemLeft = text;
                        }
                        else
                        {
                            Foot_Collection_H[9].ItemRight = text;
                        }
                    }
                    // Angles 19–20 fill rows 0–1, and code 26 below fills row 2.
                    if (_nType >= 19 && _nType <= 20)
                    {
                        if (_nIndex == 0)
                        {
                            Foot_Collection_A[_nType - 19].ItemLeft = text;
                        }
                        else
                        {
                            Foot_Collection_A[_nType - 19].ItemRight = text;
                        }
                    }
                    if (_nType == 26)
                    {
                        if (_nIndex == 0)
                        {
                            Foot_Collection_A[2].ItemLeft = text;
                        }
                        else
                        {
                            Foot_Collection_A[2].ItemRight = text;
                        }
                    }
                    // Girths 21–25 fill rows 0–4, 28 fills row 5 and 35–37 fill rows 6–8.
                    if (_nType >= 21 && _nType <= 25)
                    {
                        if (_nIndex == 0)
                        {
                            Foot_Collection_G[_nType - 21].ItemLeft = text;
                        }
                        else
                        {
                            Foot_Collection_G[_nType - 21].ItemRight = text;
                        }
                    }
                    if (_nType == 28)
                    {
                        if (_nIndex == 0)
                        {
                            Foot_Collection_G[5].ItemLeft = text;
                        }
                        else
                        {
                            Foot_Collection_G[5].ItemRight = text;
                        }
                    }
                    if (_nType >= 35 && _nType <= 37)
                    {
                        if (_nIndex == 0)
                        {
                            Foot_Collection_G[_nType - 35 + 6].ItemLeft = text;
                        }
                        else
                        {
                            Foot_Collection_G[_nType - 35 + 6].ItemRight = text;
                        }
                    }
                    // Codes 102–104 match FIRST_NAME, LAST_NAME and CUSTOM_OPTIONAL. The first two
                    // go to AllBtnEnable properties; 104 goes straight into the Optional control,
                    // which must be a TextBox or the cast throws InvalidCastException.
                    if (_nType == 102)
                    {
                        hScanWnd.AllBtnEnable.FirstNameC = text;
                    }
                    if (_nType == 103)
                    {
                        hScanWnd.AllBtnEnable.LastNameC = text;
                    }
                    if (_nType == 104)
                    {
                        ((TextBox)hScanWnd.Optional).Text = text;
                    }
                }
            }
        }

        public partial class ControlButtonEnable : INotifyPropertyChanged
        {
            /// <summary>
            /// Backing fields for bindable properties; the setters below write their field and
            /// raise PropertyChanged only when the value actually changes.
            /// </summary>
            private bool _bAnnotate;

            private bool _bBack;

            private double _nArchHeightLeft;

            private double _nArchHeightRight;

            private double _dbSendProgress;

            private bool _bIsDUO;

            private bool _bIsSingle;

            private bool _bIsLightFiltering;

            private bool _bCode1;

            private int _bDeviceNotHealthy;

            private bool _bToggleRightChecked;

            private bool _bScanLeftEnable;

            private bool _bScanRightEnable;

            private bool _bHas3DFile;

            private bool _bHas3DFile_L;

            private bool _bHas3DFile_R;

            private bool _bHas3DFile_LR;

            private bool _bCanMoveFoot_L;

            private bool _bCanMoveFoot_R;

            private bool _bInPreview_L;

            private bool _bInPreview_R;

            private bool _bEmptyCheck;

            private bool _malechecked;

            private bool _femalechecked;

            /// <summary>
            /// Compares doubles exactly, so assigning the same progress value again raises no
            /// notification.
            /// </summary>
            public double SendProgress
            {
                get
                {
                    return this._dbSendProgress;
                }
                set
                {
                    if (this._dbSendProgress != value)
                    {
                        this._dbSendProgress = value;
                        this.OnPropertyChanged("SendProgress");
                    }
                }
            }

            /// <summary>
            /// Display text for the left/right arch-height difference, rebuilt by the
            /// StringArchHeightLeft setter.
            /// </summary>
            public string StringArchHeightGap
            {
                get
                {
                    return this._strArchHeightGap;
                }
                set
                {
                    if (this._strArchHeightGap != value)
                    {
                        this._strArchHeightGap = value;
                        this.OnPropertyChanged("StringArchHeightGap");
                    }
                }
            }

            /// <summary>
            /// Besides storing the value and notifying, the setter rebuilds the gap text. It parses
            /// StringArchHeightLeft and StringArchHeightRight with the dot-accepting culture, so
            /// both must hold numbers, and takes the absolute difference. Example: left "12.5",
            /// right "11" gives "Gap: 1.5 mm" when _bMM is true and "Gap: 1.5 in" otherwise.
            /// </summary>
            public string StringArchHeightLeft
            {
                get
                {
                    return this._strArchHeightLeft;
                }
                set
                {
                    if (this._strArchHeightLeft != value)
                    {
                        CultureInfo cultureInfo = (CultureInfo)CultureInfo.CurrentCulture.Clone();
                        cultureInfo.NumberFormat.CurrencyDecimalSeparator = ".";
                        this._strArchHeightLeft = value;
                        this.OnPropertyChanged("StringArchHeightLeft");
                        // The gap uses the received strings, not the scaled ArchHeightLeft/Right
                        // values, so its unit is the one in the scanner text.
                        double nArchHeightLeft = double.Parse(this.StringArchHeightLeft, NumberStyles.Any, cultureInfo);
                        double nArchHeightRight = double.Parse(this.StringArchHeightRight, NumberStyles.Any, cultureInfo);
                        double nArchHeightGap = Math.Abs(nArchHeightLeft - nArchHeightRight);
                        // ToString uses the current culture, so under a comma-decimal culture the
                        // gap shows "1,5" even though the inputs use a dot.
                        string strArchHeightGap = "Gap: " + nArchHeightGap.ToString();
                        // The suffix comes from the window-wide _bMM, which Analyze_Data updates
                        // before it assigns this string.
                        if (ScanWnd.hScanWnd._bMM)
                        {
                            this.StringArchHeightGap = strArchHeightGap + " mm";
                            return;
                        }
                        this.StringArchHeightGap = strArchHeightGap + " in";
                    }
                }
            }
        }
    }
}
