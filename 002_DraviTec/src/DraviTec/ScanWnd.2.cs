using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using System.Collections.ObjectModel;
using EllaRia;

using DraviTec.ctrl;
using System.Xml.Serialization;
using Intersoft.Client.UI.Aqua;

using ZXing;
using System.Text;
using dog_net_windows;
using System.Windows.Controls.Primitives;

namespace DraviTec
{
    public partial class ScanWnd : Window
    {
        public class CScanStateSink : EllaRia.ICallBack_ScanState
        {
            public enum AnalyzeData
            {
                SHOE_SIZE = 0,
                SHOE_SIZE_DELTA_PLUS = 200,
                SHOE_SIZE_DELTA_MINUS = 201,
                SHOE_WIDTH = 217,

                FOOT_LENGTH_1 = 1,
                FOOT_LENGTH_2 = 2,
                FOOT_LENGTH_3 = 3,
                FOOT_LENGTH_4 = 4,
                FOOT_LENGTH_5 = 5,

                FOOT_LENGTH_6 = 301,
                FOOT_LENGTH_7 = 302,
                FOOT_LENGTH_8 = 303,
                FOOT_LENGTH_9 = 304,
                FOOT_LENGTH_10 = 305,
                FOOT_LENGTH_11 = 306,
                FOOT_LENGTH_12 = 307,
                FOOT_LENGTH_13 = 308,

                FOOT_WIDTH_1 = 6,
                FOOT_WIDTH_2 = 7,
                FOOT_WIDTH_3 = 8,
                FOOT_WIDTH_4 = 9,
                FOOT_WIDTH_5 = 27,

                FOOT_WIDTH_6 = 30,
                FOOT_WIDTH_7 = 31,
                FOOT_WIDTH_8 = 32,
                FOOT_WIDTH_9 = 33,
                FOOT_WIDTH_10 = 34,

                FOOT_HEIGHT_1 = 10,
                FOOT_HEIGHT_2 = 11,
                FOOT_HEIGHT_3 = 12,
                FOOT_HEIGHT_4 = 13,
                FOOT_HEIGHT_5 = 14,
                FOOT_HEIGHT_6 = 15,
                FOOT_HEIGHT_7 = 16,
                FOOT_HEIGHT_8 = 17,
                FOOT_HEIGHT_9 = 18,
                FOOT_HEIGHT_10 = 29,

                FOOT_ANGLE_1 = 19,
                FOOT_ANGLE_2 = 20,
                FOOT_ANGLE_3 = 26,

                FOOT_GIRTH_1 = 21,
                FOOT_GIRTH_2 = 22,
                FOOT_GIRTH_3 = 23,
                FOOT_GIRTH_4 = 24,
                FOOT_GIRTH_5 = 25,
                FOOT_GIRTH_6 = 28,

                FOOT_GIRTH_7 = 35,
                FOOT_GIRTH_8 = 36,
                FOOT_GIRTH_9 = 37,

                SCAN_ID = 100,
                SCAN_TIME = 101,
                FIRST_NAME = 102,
                LAST_NAME = 103,
                CUSTOM_OPTIONAL = 104,
                ARCH_HEIGHT_MOST = 202,
                ARCH_HEIGHT = 203,

                LAT_ARCH_HEIGHT_MOST = 212,

                ARCH_INDEX = 204,
                ARCH_INDEX_DESC = 205,
                HALLUX_ANGLE = 207,
                HALLUX_ANGLE_DESC = 208,
                HEEL_ANGLE = 209,
                HEEL_ANGLE_DESC = 210,
                MVI = 213,
                MVI_DESC = 214,
                LAA = 215,
                LAA_DESC = 216,
                TOE_TYPE = 535,

                LANDMARKER_PICK_POINT = 206,

                CODE1_ERROR = 251,
                DEVICE_NOT_HEALTHY = 252,
                CUSTOM_INFO = 250
            }

            public int _nStateLeft;
            public int _nStateRight;

            public int _nType;
            public int _nIndex;
            public int _nCount;
            byte[] sTextdata = new byte[2048];
            public CScanStateSink()
            {
                _nStateLeft = 0;
                _nStateRight = 0;
            }

            void ICallBack_ScanState.Scan_State(int nStateLeft, int nStateRight)
            {
                _nStateLeft = nStateLeft;
                _nStateRight = nStateRight;
                // Button enabling depends only on states 0, 1 and 2. For any other state these
                // switches keep their last values, but the file and preview flags below are still
                // updated.
                if (_nStateLeft <= 2 && _nStateRight <= 2)
                {
                    hScanWnd.AllBtnEnable.ScanLeftEnable_L = _nStateLeft == 0 ? true : false;
                    hScanWnd.AllBtnEnable.ScanRightEnable_R = _nStateRight == 0 ? true : false;
                    // While either foot is in state 1, the heel button is disabled and the Setting
                    // and Optional popups are closed, so they cannot stay open during that state.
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
                    // Settings can be used only when both feet are in state 0.
                    if (_nStateLeft == 0 && _nStateRight == 0)
                    {
                        hScanWnd.AllBtnEnable.SettingEnable = true;
                    }
                    else
                    {
                        hScanWnd.AllBtnEnable.SettingEnable = false;
                    }
                }

                hScanWnd.AllBtnEnable.Has3DFileC_L = _nStateLeft == 2 ? true : false;
                hScanWnd.AllBtnEnable.Has3DFileC_R = _nStateRight == 2 ? true : false;
                hScanWnd.AllBtnEnable.InPreview_L = _nStateLeft == 0 ? true : false;
                hScanWnd.AllBtnEnable.InPreview_R = _nStateRight == 0 ? true : false;
                hScanWnd.AllBtnEnable.Has3DFileC_PURE_L = _nStateLeft == 2 ? true : false;
                hScanWnd.AllBtnEnable.Has3DFileC_PURE_R = _nStateRight == 2 ? true : false;
                // Any state other than 2 clears the arch height for that foot. Setting
                // StringArchHeightLeft also recomputes the gap label.
                if (_nStateLeft != 2)
                {
                    hScanWnd.AllBtnEnable.ArchHeightLeft = 0;
                    hScanWnd.AllBtnEnable.StringArchHeightLeft = "0";
                }
                if (_nStateRight != 2)
                {
                    hScanWnd.AllBtnEnable.ArchHeightRight = 0;
                    hScanWnd.AllBtnEnable.StringArchHeightRight = "0";
                }

                // Moving a foot is allowed only in state 11, which lies outside the 0 to 2 range
                // handled above.
                hScanWnd.AllBtnEnable.CanMoveFoot_L = _nStateLeft == 11 ? true : false;
                hScanWnd.AllBtnEnable.CanMoveFoot_R = _nStateRight == 11 ? true : false;
            }

            /// <summary>
            /// This is called by the SDK once per measurement. nType picks the AnalyzeData entry
            /// and nIndex picks the foot, 0 for left and anything else for right. Each type is
            /// checked with its own if rather than else-if, so the order of the blocks below does
            /// not change the result.
            /// </summary>
            unsafe void ICallBack_ScanState.Analyze_Data(int nType, int nIndex, ref byte pData, int nCount)
            {
                // Clones the current culture so the change to the separator does not leak into the
                // thread's culture. The clone is passed to double.Parse for the arch height
                // values.
                System.Globalization.CultureInfo customCulture = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.CurrentCulture.Clone();
                customCulture.NumberFormat.CurrencyDecimalSeparator = ".";
                _nType = nType;
                _nIndex = nIndex;
                _nCount = nCount;
                fixed (byte* pText = &sTextdata[0])
                {
                    fixed (byte* pNew = &pData)
                    {
                        // Copies _nCount * 2 bytes because the text arrives as UTF-16, two bytes
                        // per character. sTextdata holds 2048 bytes, so _nCount must stay at or
                        // below 1024 or the write runs past the pinned buffer.
                        for (int i = 0; i < _nCount * 2; i++)
                        {
                            pText[i] = pNew[i];
                        }
                    }
                }

                string myText = "";
                // Decodes the whole 2048-byte buffer, then keeps the first _nCount characters.
                // Bytes past that count can be left over from an earlier, longer message, and the
                // Substring drops them. For example, nCount 4 keeps "23.5" out of 1024 decoded
                // characters.
                myText = System.Text.Encoding.Unicode.GetString(sTextdata);
                myText = myText.Substring(0, _nCount);
                // Each table is indexed by a fixed row, so these collections must already hold
                // enough rows before the SDK reports data.
                if (_nType == (int)AnalyzeData.SHOE_SIZE)
                {
                    if (_nIndex == 0)
                    {
                        ShoeSize_Collection[0].ItemLeft = myText;
                        // The text colour marks how the shoe size was reported. It is black for
                        // the plain size, green for the plus delta and red for the minus delta. A
                        // later message replaces both the text and the colour.
                        ShoeSize_Collection[0].ItemColorLeft = new SolidColorBrush(Color.FromRgb(0, 0, 0));
                    }
                    else
                    {
                        ShoeSize_Collection[0].ItemRight = myText;
                        ShoeSize_Collection[0].ItemColorRight = new SolidColorBrush(Color.FromRgb(0, 0, 0));
                    }
                }
                if (_nType == (int)AnalyzeData.SHOE_SIZE_DELTA_PLUS)
                {
                    if (_nIndex == 0)
                    {
                        ShoeSize_Collection[0].ItemLeft = myText;
                        ShoeSize_Collection[0].ItemColorLeft = new SolidColorBrush(Color.FromRgb(0, 192, 0));
                    }
                    else
                    {
                        ShoeSize_Collection[0].ItemRight = myText;
                        ShoeSize_Collection[0].ItemColorRight = new SolidColorBrush(Color.FromRgb(0, 192, 0));
                    }
                }
                if (_nType == (int)AnalyzeData.SHOE_SIZE_DELTA_MINUS)
                {
                    if (_nIndex == 0)
                    {
                        ShoeSize_Collection[0].ItemLeft = myText;
                        ShoeSize_Collection[0].ItemColorLeft = new SolidColorBrush(Color.FromRgb(255, 0, 0));
                    }
                    else
                    {
                        ShoeSize_Collection[0].ItemRight = myText;
                        ShoeSize_Collection[0].ItemColorRight = new SolidColorBrush(Color.FromRgb(255, 0, 0));
                    }
                }
                if (_nType == (int)AnalyzeData.SHOE_WIDTH)
                {
                    if (_nIndex == 0)
                    {
                        ShoeWidth_Collection[0].ItemLeft = myText;
                        ShoeWidth_Collection[0].ItemColorLeft = new SolidColorBrush(Color.FromRgb(0, 0, 0));
                    }
                    else
                    {
                        ShoeWidth_Collection[0].ItemRight = myText;
                        ShoeWidth_Collection[0].ItemColorRight = new SolidColorBrush(Color.FromRgb(0, 0, 0));
                    }
                }
                if (_nType == (int)AnalyzeData.ARCH_HEIGHT_MOST)
                {
                    // Keeps the text before the first space and drops the unit. If the text has no
                    // space, IndexOf returns -1 and Substring throws.
                    string StringarcheightMost = myText.Substring(0, myText.IndexOf(' '));
                    if (_nIndex == 0)
                    {
                        ArchHeight_Collection[0].ItemLeft = StringarcheightMost;
                    }
                    else
                    {
                        ArchHeight_Collection[0].ItemRight = StringarcheightMost;
                    }
                }
                if (_nType == (int)AnalyzeData.ARCH_HEIGHT)
                {
                    if (_nIndex == 0)
                    {
                        string StringArchheightLeft = myText.Substring(0, myText.IndexOf(' '));
                        hScanWnd.AllBtnEnable.StringArchHeightLeft = StringArchheightLeft;
                        // If this parse throws, nothing after it in this call runs.
                        // StringArchHeightLeft has already been set by then, and its setter parses
                        // it again.
                        double nArchHeightLeft = double.Parse(StringArchheightLeft, System.Globalization.NumberStyles.Any, customCulture);
                        // The unit is taken from the text itself, and _nMM is set from the latest
                        // foot reported. The gap label in the setters reads _nMM, but those
                        // setters run before this line, so the label can still show the previous
                        // unit.
                        if (myText.Contains("mm"))
                        {
                            // Scales the value for AllBtnEnable.ArchHeightLeft. With millimetres,
                            // 20 becomes 60. Otherwise, 0.8 becomes 60.96.
                            nArchHeightLeft = nArchHeightLeft * 3;
                            hScanWnd._nMM = true;
                        }
                        else
                        {
                            nArchHeightLeft = nArchHeightLeft * 76.2;
                            hScanWnd._nMM = false;
                        }
                        ArchHeight_Collection[1].ItemLeft = StringArchheightLeft;
                        hScanWnd.AllBtnEnable.ArchHeightLeft = nArchHeightLeft;
                    }
                    else
                    {
                        string StringArchheightRight = myText.Substring(0, myText.IndexOf(' '));
                        hScanWnd.AllBtnEnable.StringArchHeightRight = StringArchheightRight;
                        double nArchHeightRight = double.Parse(StringArchheightRight, System.Globalization.NumberStyles.Any, customCulture);
                        if (myText.Contains("mm"))
                        {
                            nArchHeightRight = nArchHeightRight * 3;
                            hScanWnd._nMM = true;
                        }
                        else
                        {
                            nArchHeightRight = nArchHeightRight * 76.2;
                            hScanWnd._nMM = false;
                        }
                        ArchHeight_Collection[1].ItemRight = StringArchheightRight;
                        hScanWnd.AllBtnEnable.ArchHeightRight = nArchHeightRight;
                    }
                }
                // The ARCH_INDEX and ARCH_INDEX_DESC values are consecutive, so the type minus the
                // first value gives row 0 or 1. The same pattern is used for hallux, heel angle,
                // MVI and LAA.
                if (_nType >= (int)AnalyzeData.ARCH_INDEX && _nType <= (int)AnalyzeData.ARCH_INDEX_DESC)
                {
                    if (_nIndex == 0)
                    {
                        ArchIndex_Collection[_nType - (int)AnalyzeData.ARCH_INDEX].ItemLeft = myText;
                    }
                    else
                    {
                        ArchIndex_Collection[_nType - (int)AnalyzeData.ARCH_INDEX].ItemRight = myText;
                    }
                }
                if (_nType == (int)AnalyzeData.CODE1_ERROR)
                {
                    // This is a fatal report. The dialog blocks until the user closes it, and then
                    // the process exits with code 0. No later block in this call runs.
                    Code1DialogBox Code1Wnd = new Code1DialogBox();
                    Code1Wnd._strScreenShotName = MainWindow.LanguageConverter.Convert(14);
                    Code1Wnd.WarnText.Text = myText;
                    Code1Wnd.BtnOk.Content = MainWindow.LanguageConverter.Convert(7);
                    Code1Wnd.ShowDialog();
                    Environment.Exit(0);
                }
                
                // This writes row 2 of ArchHeight_Collection. Row 0 is the maximum arch height and
                // row 1 is the arch height.
                if (_nType == (int)AnalyzeData.LAT_ARCH_HEIGHT_MOST)
                {
                    string StringarcheightMost = myText.Substring(0, myText.IndexOf(' '));
                    if (_nIndex == 0)
                    {
                        ArchHeight_Collection[2].ItemLeft = StringarcheightMost;
                    }
                    else
                    {
                        ArchHeight_Collection[2].ItemRight = StringarcheightMost;
                    }
                }
                if (_nType >= (int)AnalyzeData.HALLUX_ANGLE && _nType <= (int)AnalyzeData.HALLUX_ANGLE_DESC)
                {
                    if (_nIndex == 0)
                    {
                        Hallux_Collection[_nType - (int)AnalyzeData.HALLUX_ANGLE].ItemLeft = myText;
                    }
                    else
                    {
                        Hallux_Collection[_nType - (int)AnalyzeData.HALLUX_ANGLE].ItemRight = myText;
                    }
                }
                if (_nType >= (int)AnalyzeData.HEEL_ANGLE && _nType <= (int)AnalyzeData.HEEL_ANGLE_DESC)
                {
                    if (_nIndex == 0)
                    {
                        HeelAngle_Collection[_nType - (int)AnalyzeData.HEEL_ANGLE].ItemLeft = myText;
                    }
                    else
                    {
                        HeelAngle_Collection[_nType - (int)AnalyzeData.HEEL_ANGLE].ItemRight = myText;
                    }
                }
                if (_nType >= (int)AnalyzeData.MVI && _nType <= (int)AnalyzeData.MVI_DESC)
                {
                    if (_nIndex == 0)
                    {
                        MVI_Collection[_nType - (int)AnalyzeData.MVI].ItemLeft = myText;
                    }
                    else
                    {
                        MVI_Collection[_nType - (int)AnalyzeData.MVI].ItemRight = myText;
                    }
                }
                if (_nType >= (int)AnalyzeData.LAA && _nType <= (int)AnalyzeData.LAA_DESC)
                {
                    if (_nIndex == 0)
                    {
                        LAA_Collection[_nType - (int)AnalyzeData.LAA].ItemLeft = myText;
                    }
                    else
                    {
                        LAA_Collection[_nType - (int)AnalyzeData.LAA].ItemRight = myText;
                    }
                }
                if (_nType == (int)AnalyzeData.TOE_TYPE)
                {
                    if (_nIndex == 0)
                    {
                        // TOE_TYPE minus itself is always 0, so this always writes row 0.
                        ToeType_Collection[_nType - (int)AnalyzeData.TOE_TYPE].ItemLeft = myText;
                    }
                    else
                    {
                        ToeType_Collection[_nType - (int)AnalyzeData.TOE_TYPE].ItemRight = myText;
                    }
                }
            if (_nType == (int)AnalyzeData.LANDMARKER_PICK_POINT)
                {
                    // The text must be a plain integer, or int.Parse throws. Values 23 to 31 are
                    // remapped to another grid row, for example 25 goes to 23 and 23 goes to 28.
                    // Every other value is used unchanged as the SelectedIndex.
                    int nInitSelectFootScan = int.Parse(myText);
                    int nReturnPosition = nInitSelectFootScan;
                    switch (nReturnPosition)
                    {
                        case 23: nReturnPosition = 28;
                            break;
                        case 24: nReturnPosition = 29;
                            break;
                        case 25: nReturnPosition = 23;
                            break;
                        case 26: nReturnPosition = 30;
                            break;
                        case 27: nReturnPosition = 31;
                            break;
                        case 28: nReturnPosition = 24;
                            break;
                        case 29: nReturnPosition = 25;
                            break;
                        case 30: nReturnPosition = 26;
                            break;
                        case 31: nReturnPosition = 27;
                            break;
                    }
                    if (_nIndex == 0)
                    {
                        hScanWnd.gvLandmarker_L.SelectedIndex = nReturnPosition;
                    }
                    else
                    {
                        hScanWnd.gvLandmarker_R.SelectedIndex = nReturnPosition;
                    }
                }
                // Length rows 0 to 4 come from types 1 to 5. Rows 5 to 12 come from types 301 to
                // 308, as type minus 301 plus 5. For example, 306 goes to row 10.
                if (_nType >= (int)AnalyzeData.FOOT_LENGTH_1 && _nType <= (int)AnalyzeData.FOOT_LENGTH_5)
                {
                    if (_nIndex == 0)
                    {
                        Foot_Collection_L[_nType - (int)AnalyzeData.FOOT_LENGTH_1].ItemLeft = myText;
                    }
                    else
                    {
                        Foot_Collection_L[_nType - (int)AnalyzeData.FOOT_LENGTH_1].ItemRight = myText;
                    }
                }
                if (_nType >= (int)AnalyzeData.FOOT_LENGTH_6 && _nType <= (int)AnalyzeData.FOOT_LENGTH_10)
                {
                    if (_nIndex == 0)
                    {
                        Foot_Collection_L[_nType - (int)AnalyzeData.FOOT_LENGTH_6 + 5].ItemLeft = myText;
                    }
                    else
                    {
                        Foot_Collection_L[_nType - (int)AnalyzeData.FOOT_LENGTH_6 + 5].ItemRight = myText;
                    }
                }
                // This uses FOOT_LENGTH_6 as the base on purpose, so 306 to 308 continue at rows
                // 10 to 12.
                if (_nType >= (int)AnalyzeData.FOOT_LENGTH_11 && _nType <= (int)AnalyzeData.FOOT_LENGTH_13)
                {
                    if (_nIndex == 0)
                    {
                        Foot_Collection_L[_nType - (int)AnalyzeData.FOOT_LENGTH_6 + 5].ItemLeft = myText;
                    }
                    else
                    {
                        Foot_Collection_L[_nType - (int)AnalyzeData.FOOT_LENGTH_6 + 5].ItemRight = myText;
                    }
                }
                // Width rows 0 to 3 come from types 6 to 9. Type 27 goes to row 4, and types 30 to
                // 34 go to rows 5 to 9.
                if (_nType >= (int)AnalyzeData.FOOT_WIDTH_1 && _nType <= (int)AnalyzeData.FOOT_WIDTH_4)
                {
                    if (_nIndex == 0)
                    {
                        Foot_Collection_W[_nType - (int)AnalyzeData.FOOT_WIDTH_1].ItemLeft = myText;
                    }
                    else
                    {
                        Foot_Collection_W[_nType - (int)AnalyzeData.FOOT_WIDTH_1].ItemRight = myText;
                    }
                }
                if (_nType == (int)AnalyzeData.FOOT_WIDTH_5)
                {
                    if (_nIndex == 0)
                    {
                        Foot_Collection_W[4].ItemLeft = myText;
                    }
                    else
                    {
                        Foot_Collection_W[4].ItemRight = myText;
                    }
                }
                if(_nType>=(int)AnalyzeData.FOOT_WIDTH_6 && _nType<=(int)AnalyzeData.FOOT_WIDTH_10)
                {
                    if(_nIndex==0)
                    {
                        Foot_Collection_W[_nType-(int)AnalyzeData.FOOT_WIDTH_6 + 5].ItemLeft = myText;
                    }
                    else
                    {
                        Foot_Collection_W[_nType - (int)AnalyzeData.FOOT_WIDTH_6 + 5].ItemRight = myText;
                    }
                }
                // Height rows 0 to 8 come from types 10 to 18, and type 29 goes to row 9.
                if (_nType >= (int)AnalyzeData.FOOT_HEIGHT_1 && _nType <= (int)AnalyzeData.FOOT_HEIGHT_9)
                {
                    if (_nIndex == 0)
                    {
                        Foot_Collection_H[_nType - (int)AnalyzeData.FOOT_HEIGHT_1].ItemLeft = myText;
                    }
                    else
                    {
                        Foot_Collection_H[_nType - (int)AnalyzeData.FOOT_HEIGHT_1].ItemRight = myText;
                    }
                }
                if (_nType == (int)AnalyzeData.FOOT_HEIGHT_10)
                {
                    if (_nIndex == 0)
                    {
                        Foot_Collection_H[9].ItemLeft = myText;
                    }
                    else
                    {
                        Foot_Collection_H[9].ItemRight = myText;
                    }
                }
                // Angle rows 0 and 1 come from types 19 and 20, and type 26 goes to row 2.
                if (_nType >= (int)AnalyzeData.FOOT_ANGLE_1 && _nType <= (int)AnalyzeData.FOOT_ANGLE_2)
                {
                    if (_nIndex == 0)
                    {
                        Foot_Collection_A[_nType - (int)AnalyzeData.FOOT_ANGLE_1].ItemLeft = myText;
                    }
                    else
                    {
                        Foot_Collection_A[_nType - (int)AnalyzeData.FOOT_ANGLE_1].ItemRight = myText;
                    }
                }
                if (_nType == (int)AnalyzeData.FOOT_ANGLE_3)
                {
                    if (_nIndex == 0)
                    {
                        Foot_Collection_A[2].ItemLeft = myText;
                    }
                    else
                    {
                        Foot_Collection_A[2].ItemRight = myText;
                    }
                }
                // Girth rows 0 to 4 come from types 21 to 25. Type 28 goes to row 5, and types 35
                // to 37 go to rows 6 to 8.
                if (_nType >= (int)AnalyzeData.FOOT_GIRTH_1 && _nType <= (int)AnalyzeData.FOOT_GIRTH_5)
                {
                    if (_nIndex == 0)
                    {
                        Foot_Collection_G[_nType - (int)AnalyzeData.FOOT_GIRTH_1].ItemLeft = myText;
                    }
                    else
                    {
                        Foot_Collection_G[_nType - (int)AnalyzeData.FOOT_GIRTH_1].ItemRight = myText;
                    }
                }
                if (_nType == (int)AnalyzeData.FOOT_GIRTH_6)
                {
                    if (_nIndex == 0)
                    {
                        Foot_Collection_G[5].ItemLeft = myText;
                    }
                    else
                    {
                        Foot_Collection_G[5].ItemRight = myText;
                    }
                }
                if (_nType >= (int)AnalyzeData.FOOT_GIRTH_7 && _nType <= (int)AnalyzeData.FOOT_GIRTH_9)
                {
                    if (_nIndex == 0)
                    {
                        Foot_Collection_G[_nType - (int)AnalyzeData.FOOT_GIRTH_7+6].ItemLeft = myText;
                    }
                    else
                    {
                        Foot_Collection_G[_nType - (int)AnalyzeData.FOOT_GIRTH_7 + 6].ItemRight = myText;
                    }
                }
                if (_nType == (int)AnalyzeData.FIRST_NAME)
                {
                    hScanWnd.AllBtnEnable.FirstNameC = myText;
                    
                }
                if (_nType == (int)AnalyzeData.LAST_NAME)
                {
                    hScanWnd.AllBtnEnable.LastNameC = myText;
                    
                }
                if (_nType == (int)AnalyzeData.CUSTOM_OPTIONAL)
                {
                    hScanWnd.Optional.Text = myText;
                }
            }
        }

        private static ObservableCollection<LandMarkerSelect> LandMarkerSelect_Collection_L = new ObservableCollection<LandMarkerSelect>();
        private static ObservableCollection<LandMarkerSelect> LandMarkerSelect_Collection_R = new ObservableCollection<LandMarkerSelect>();
        private static ObservableCollection<ShoeLastExpSelect> FootShapeExpSelect_Collection = new ObservableCollection<ShoeLastExpSelect>();
        private static ObservableCollection<ShoeLastExpSelect> ShoeLastExpSelect_Collection = new ObservableCollection<ShoeLastExpSelect>();
        private static ObservableCollection<ShoeLastExpSelect> FoamExpSelect_Collection = new ObservableCollection<ShoeLastExpSelect>();

        private static ObservableCollection<CAnalyzeData> Foot_Collection_L = new ObservableCollection<CAnalyzeData>();
        private static ObservableCollection<CAnalyzeData> Foot_Collection_W = new ObservableCollection<CAnalyzeData>();
        private static ObservableCollection<CAnalyzeData> Foot_Collection_H = new ObservableCollection<CAnalyzeData>();
        private static ObservableCollection<CAnalyzeData> Foot_Collection_A = new ObservableCollection<CAnalyzeData>();
        private static ObservableCollection<CAnalyzeData> Foot_Collection_G = new ObservableCollection<CAnalyzeData>();
        private static CAnalyzeData[] Foot_Visible_Left = new CAnalyzeData[5];
        private static CAnalyzeData[] Foot_Visible_Right = new CAnalyzeData[5];


        private static ObservableCollection<CAnalyzeData> ShoeSize_Collection = new ObservableCollection<CAnalyzeData>();
        private static ObservableCollection<CAnalyzeData> ShoeWidth_Collection = new ObservableCollection<CAnalyzeData>();

        private static ObservableCollection<CAnalyzeData> ArchHeight_Collection = new ObservableCollection<CAnalyzeData>();
        private static ObservableCollection<CAnalyzeData> ArchIndex_Collection = new ObservableCollection<CAnalyzeData>();

        private static ObservableCollection<CAnalyzeData> Hallux_Collection = new ObservableCollection<CAnalyzeData>();

        private static ObservableCollection<CAnalyzeData> HeelAngle_Collection = new ObservableCollection<CAnalyzeData>();
        private static ObservableCollection<CAnalyzeData> MVI_Collection = new ObservableCollection<CAnalyzeData>();
        private static ObservableCollection<CAnalyzeData> LAA_Collection = new ObservableCollection<CAnalyzeData>();

        private static ObservableCollection<CAnalyzeData> ToeType_Collection = new ObservableCollection<CAnalyzeData>();
        private static ObservableCollection<ShoeDatabaseInfoSelect> ShoeDatabaseInfo_Collection = new ObservableCollection<ShoeDatabaseInfoSelect>();
        public partial class ControlButtonEnable : INotifyPropertyChanged
        {
            bool _bAnnotate;
            bool _bBack;
            double _nArchHeightLeft;
            double _nArchHeightRight;
            double _dbSendProgress;
            bool _bIsDUO;
            bool _bIsSingle;
            bool _bIsLightFiltering;
            bool _bToggleRightChecked;
            bool _bScanLeftEnable;
            bool _bScanRightEnable;
            bool _bHas3DFile;
            bool _bHas3DFile_L;
            bool _bHas3DFile_R;
            bool _bHas3DFile_LR;
            bool _bCanMoveFoot_L;
            bool _bCanMoveFoot_R;
            bool _bInPreview_L;
            bool _bInPreview_R;
            bool _bEmptyCheck;

            bool _malechecked;
            bool _femalechecked;
            public double SendProgress
            {
                set
                {
                    // PropertyChanged is raised only when the value actually changes.
                    if (_dbSendProgress != value)
                    {
                        _dbSendProgress = value;
                        OnPropertyChanged("SendProgress");
                    }
                }
                get
                {
                    return _dbSendProgress;
                }
            }

            public string StringArchHeightGap
            {
                set
                {
                    if (_strArchHeightGap != value)
                    {
                        _strArchHeightGap = value;
                        OnPropertyChanged("StringArchHeightGap");
                    }
                }
                get
                {
                    return _strArchHeightGap;
                }
            }

            public string StringArchHeightLeft
            {
                set
                {
                    if (_strArchHeightLeft != value)
                    {
                        // Both arch strings are parsed whenever either one changes, so the other
                        // one must already hold a number such as "0". A null or non-numeric value
                        // makes double.Parse throw.
                        System.Globalization.CultureInfo customCulture = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.CurrentCulture.Clone();
                        customCulture.NumberFormat.CurrencyDecimalSeparator = ".";
                        _strArchHeightLeft = value;
                        OnPropertyChanged("StringArchHeightLeft");
                        double nArchHeightLeft = double.Parse(StringArchHeightLeft, System.Globalization.NumberStyles.Any, customCulture);
                        double nArchheightRight = double.Parse(StringArchHeightRight, System.Globalization.NumberStyles.Any, customCulture);
                        // The gap is the absolute difference between the feet, for example 21.5
                        // and 20 give "Gap: 1.5". The unit is added from _nMM.
                        double nArchHeightGap = Math.Abs(nArchHeightLeft - nArchheightRight);
                        string strArchHeightGap = "Gap: " + nArchHeightGap.ToString();
                        if (hScanWnd._nMM)
                        {
                            StringArchHeightGap = strArchHeightGap + " mm";
                        }
                        else
                        {
                            StringArchHeightGap = strArchHeightGap + " in";
                        }
                    }
                }
                get
                {
                    return _strArchHeightLeft;
                }
            }
            public string StringArchHeightRight
            {
                set
                {
                    if (_strArchHeightRight != value)
                    {
                        System.Globalization.CultureInfo customCulture = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.CurrentCulture.Clone();
                        customCulture.NumberFormat.CurrencyDecimalSeparator = ".";
                        _strArchHeightRight = value;
                        OnPropertyChanged("StringArchHeightRight");
                        double nArchHeightLeft = double.Parse(StringArchHeightLeft, System.Globalization.NumberStyles.Any, customCulture);
                        double nArchheightRight = double.Parse(StringArchHeightRight, System.Globalization.NumberStyles.Any, customCulture);
                        double nArchHeightGap = Math.Abs(nArchHeightLeft - nArchheightRight);
                        string strArchHeightGap = "Gap: " + nArchHeightGap.ToString();
                        if (hScanWnd._nMM)
                        {
                            StringArchHeightGap = strArchHeightGap + " mm";
                        }
                        else
                        {
                            StringArchHeightGap = strArchHeightGap + " in";
                        }
                    }
                }
                get
                {
                    return _strArchHeightRight;
                }
            }
        }
    }
}
