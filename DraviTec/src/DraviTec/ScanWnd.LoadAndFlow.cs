using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Navigation;
using Intersoft.Client.UI.Aqua;
using XPOD.Core;

namespace DraviTec
{
    public partial class ScanWnd : Window
    {
        private static void FillRows<T>(ObservableCollection<T> collection, int nCount) where T : new()
        {
            collection.Clear();
            for (int i = 0; i < nCount; i++)
            {
                collection.Add(new T());
            }
        }

        private static int ReadSetting(int nKey)
        {
            int nValue;
            App.mylsrSdk.GetSetting(0, nKey, out nValue);
            return nValue;
        }

        /// <summary>
        /// Checks the button whose position equals the setting's value; a check box is passed at
        /// position 1, after null.
        /// </summary>
        private static void ReadSetting(int nKey, params UXToggleButton[] buttons)
        {
            int nValue = ReadSetting(nKey);
            for (int i = 0; i < buttons.Length; i++)
            {
                if (buttons[i] != null)
                    buttons[i].CheckedState = (i == nValue);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The full-screen buttons restore this size.
            _dbOldWndWidth = Width;
            _dbOldWndLeft = Left;

            // The rows are written by index when the SDK sends its measurements.
            FillRows(Foot_Collection_L, 13);
            FillRows(Foot_Collection_W, 10);
            FillRows(Foot_Collection_H, 10);
            FillRows(Foot_Collection_A, 3);
            FillRows(Foot_Collection_G, 9);
            FillRows(ShoeSize_Collection, 1);
            FillRows(ShoeWidth_Collection, 1);
            FillRows(ArchHeight_Collection, 3);
            FillRows(ArchIndex_Collection, 2);
            FillRows(Hallux_Collection, 2);
            FillRows(HeelAngle_Collection, 2);
            FillRows(MVI_Collection, 2);
            FillRows(LAA_Collection, 2);
            FillRows(ToeType_Collection, 1);
            FillRows(LandMarkerSelect_Collection_L, 32);
            FillRows(LandMarkerSelect_Collection_R, 32);
            FillRows(FootShapeExpSelect_Collection, 3);
            FillRows(ShoeLastExpSelect_Collection, 5);
            FillRows(FoamExpSelect_Collection, 5);
            for (int i = 0; i < 5; i++)
            {
                Foot_Visible_Left[i] = new CAnalyzeData();
                Foot_Visible_Right[i] = new CAnalyzeData();
            }
            gvFoot_L.ItemsSource = Foot_Collection_L;
            gvFoot_W.ItemsSource = Foot_Collection_W;
            gvFoot_H.ItemsSource = Foot_Collection_H;
            gvFoot_A.ItemsSource = Foot_Collection_A;
            gvFoot_G.ItemsSource = Foot_Collection_G;
            gvShoeSize.ItemsSource = ShoeSize_Collection;
            gvShoeWidth.ItemsSource = ShoeWidth_Collection;
            gvArchHeight.ItemsSource = ArchHeight_Collection;
            gvArchIndex.ItemsSource = ArchIndex_Collection;
            gvHallux.ItemsSource = Hallux_Collection;
            gvHeelAngle.ItemsSource = HeelAngle_Collection;
            gvMVI.ItemsSource = MVI_Collection;
            gvLAA.ItemsSource = LAA_Collection;
            gvToeType.ItemsSource = ToeType_Collection;
            gvLandmarker_L.ItemsSource = LandMarkerSelect_Collection_L;
            gvLandmarker_R.ItemsSource = LandMarkerSelect_Collection_R;
            gvShoeList.ItemsSource = ShoeDatabaseInfo_Collection;
            // The group check boxes of the tables: 0 length, 1 width, 2 height, 3 angle, 4 girth.
            FootLength_Visible_L.DataContext = Foot_Visible_Left[0];
            FootWidth_Visible_L.DataContext = Foot_Visible_Left[1];
            FootHeight_Visible_L.DataContext = Foot_Visible_Left[2];
            FootAngle_Visible_L.DataContext = Foot_Visible_Left[3];
            FootGirth_Visible_L.DataContext = Foot_Visible_Left[4];
            FootLength_Visible_R.DataContext = Foot_Visible_Right[0];
            FootWidth_Visible_R.DataContext = Foot_Visible_Right[1];
            FootHeight_Visible_R.DataContext = Foot_Visible_Right[2];
            FootAngle_Visible_R.DataContext = Foot_Visible_Right[3];
            FootGirth_Visible_R.DataContext = Foot_Visible_Right[4];
            LoadAnalysisLanguage();

            // The SDK draws its 3D views into these windows and reports the scan state to the sink.
            Control3DViewLeft = new ControlHost(0);
            Control3DViewRight = new ControlHost(1);
            Control3DViewLeft_A = new ControlHost(2);
            Control3DViewRight_A = new ControlHost(3);
            Control3DViewLeft_A_ISO = new ControlHost(4);
            D3ViewLeft.Child = Control3DViewLeft;
            D3ViewRight.Child = Control3DViewRight;
            D3ViewLeft_A.Child = Control3DViewLeft_A;
            D3ViewRight_A.Child = Control3DViewRight_A;
            D3ViewLeft_A_ISO.Child = Control3DViewLeft_A_ISO;
            App.mylsrSdk.SetScanStateCallBack(scanstateSink);

            // Each setting back into its control, before _bInit so that no handler writes it again.
            ReadSetting(0, GP_Shoe_Size_By_1, GP_Shoe_Size_By_2);
            ReadSetting(1, GP_UNIT_1, GP_UNIT_2);
            ReadSetting(2, GP_SHOE_SIZE_1, GP_SHOE_SIZE_2, GP_SHOE_SIZE_3, GP_SHOE_SIZE_4, GP_SHOE_SIZE_5);
            ReadSetting(8, GP_Format_1, GP_Format_2, GP_Format_3, GP_Format_4, GP_Format_5, GP_Format_6);
            ReadSetting(10, GP_AXIS_1, GP_AXIS_2);
            ReadSetting(12, view1, view2);
            ReadSetting(17, HighSpeedSelect_1, HighSpeedSelect_2);
            ReadSetting(43, GP_MeasureMethod_1, GP_MeasureMethod_2);
            ReadSetting(51, GP_Paper_Type_1, GP_Paper_Type_2);
            ReadSetting(53, Server_Type_1, Server_Type_2);
            ReadSetting(60, GP_Report_Length_1, GP_Report_Length_2);
            ReadSetting((int)TECHNICAL_SETTING.eScanMode, GP_BareFoot, GP_WhiteSock, GP_FootShape, GP_ShoeLast, GP_Foam);
            ReadSetting((int)TECHNICAL_SETTING.eAnalyze_ON_OFF, null, AnalyzeSelect);
            ReadSetting(7, null, RxFormSelect);
            ReadSetting(14, null, RealColorSelect);
            ReadSetting((int)TECHNICAL_SETTING.eQR_Select, null, QRSelect);
            ReadSetting((int)TECHNICAL_SETTING.eShoSelect_ON_OFF, null, ShoeSelect);
            ReadSetting(29, null, GP_Picture);
            ReadSetting(47, null, UploadAfterSaving);
            ReadSetting(52, null, NoMarkingonPictures);
            ReadSetting(54, null, OpenWebAfterSaving);
            ReadSetting(58, null, ExternalLightFiltering);
            UXToggleButton[] options = { OptionalSelect1, OptionalSelect2, OptionalSelect3, OptionalSelect4, OptionalSelect5,
                                         OptionalSelect6, OptionalSelect7, OptionalSelect8, OptionalSelect9, OptionalSelect10, NominalShoeSize };
            for (int i = 0; i < options.Length; i++)
            {
                ReadSetting(18 + i, null, options[i]);
            }
            _ScanMode = ReadSetting((int)TECHNICAL_SETTING.eScanMode);
            _nANALYZE = ReadSetting((int)TECHNICAL_SETTING.eAnalyze_ON_OFF);
            _nRxForm = ReadSetting(7);
            _QRSelectValue = ReadSetting((int)TECHNICAL_SETTING.eQR_Select);
            _nSHOESELECT = ReadSetting((int)TECHNICAL_SETTING.eShoSelect_ON_OFF);
            AllowSlider.Value = ReadSetting(3) / 100.0;
            AllowSlider_P.Value = ReadSetting(11) / 20.0;
            LaserExpAllowSlider.Value = ReadSetting(30);
            ColorExpAllowSlider.Value = ReadSetting(31);
            FoamLaserExpAllowSlider.Value = ReadSetting(32);
            FoamColorExpAllowSlider.Value = ReadSetting(33);
            FootShapeLaserExpAllowSlider.Value = ReadSetting(34);
            FootShapeColorExpAllowSlider.Value = ReadSetting(35);
            cbxObjectExp.SelectedIndex = ReadSetting(40);
            cbxFoamExp.SelectedIndex = ReadSetting(41);
            cbxFootShapeExp.SelectedIndex = ReadSetting(42);
            byte[] pPath = new byte[1024];
            int nLength;
            App.mylsrSdk.GetSavePath(out pPath[0], out nLength);
            SaveFolderTxt.Text = Encoding.Unicode.GetString(pPath, 0, nLength * 2);
            _bInit = true;

            // The optional items show their fields, and the QR choice checks the FTP server.
            foreach (UXToggleButton option in options)
            {
                option.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
            }
            QRSelect.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));

            // The task link of the controlling program is polled on this timer.
            timerTask.Interval = TimeSpan.FromMilliseconds(200);
            timerTask.Tick += (s, args) => TimerTask_Tick(s, null);
            timerTask.Start();
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {
            // The 3D windows exist once the content is shown; the SDK places its tools over them.
            App.mylsrSdk.Update3DToolLocation();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            timerTask.Stop();
            Microsoft.Win32.SystemEvents.PowerModeChanged -= OnPowerChange;
        }

        /// <summary>
        /// Starts the flow again: the SDK drops the scans and the window goes back to the scan tab.
        /// </summary>
        private void BtnNewScan_Click(object sender, RoutedEventArgs e)
        {
            App.mylsrSdk.EnableScan(XPODScan.LSROrder.FootOpenReq);
            _bFileSaved = false;
            MyTab.SelectedIndex = 0;
        }

        private void BtnSetting_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit) return;
            SettingDlg.IsOpen = !SettingDlg.IsOpen;
        }

        private void ClosePopup_Click(object sender, RoutedEventArgs e)
        {
            SettingDlg.IsOpen = false;
        }

        private void GP_File_Folder_Select_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            folderDialog.SelectedPath = SaveFolderTxt.Text;
            if (folderDialog.ShowDialog(new OldWindow(new System.Windows.Interop.WindowInteropHelper(this).Handle)) == System.Windows.Forms.DialogResult.OK)
            {
                SaveFolderTxt.Text = folderDialog.SelectedPath;
                App.mylsrSdk.SetSavePath(SaveFolderTxt.Text);
            }
        }

        /// <summary>
        /// The foot to scan: the SDK opens the device for it.
        /// </summary>
        private void BtnLeft_Click(object sender, RoutedEventArgs e)
        {
            App.mylsrSdk.OpenDevice(0);
        }

        private void BtnRight_Click(object sender, RoutedEventArgs e)
        {
            App.mylsrSdk.OpenDevice(1);
        }

        /// <summary>
        /// Opens the web site of the settings in the browser.
        /// </summary>
        private void BtnLogo_Click(object sender, RoutedEventArgs e)
        {
            if (WebSite.Text.Length > 0)
                ShellExecute(IntPtr.Zero, "open", WebSite.Text, null, null, ShowWindowCommands.SW_SHOWNORMAL);
        }

        /// <summary>
        /// The Rx form page gets no context menu.
        /// </summary>
        private void RxForm_LoadCompleted(object sender, NavigationEventArgs e)
        {
            RxFormTabItem.InvokeScript("execScript", new object[] { "document.oncontextmenu = function () { return false; };", "JavaScript" });
        }

        private bool IsDirectoryWritable(string strPath)
        {
            try
            {
                string strFile = Path.Combine(strPath, Path.GetRandomFileName());
                File.WriteAllText(strFile, "");
                File.Delete(strFile);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Opens the device for both feet and waits while they are scanned.
        /// </summary>
        private void DoOpenDevice()
        {
            DoOpenDevice(2);
        }

        /// <summary>
        /// Opens the device for one foot (0 left, 1 right) or both (2) and waits while it is scanned.
        /// </summary>
        private void DoOpenDevice(int nFoot)
        {
            App.mylsrSdk.OpenDevice(nFoot);
            while ((nFoot != 1 && scanstateSink._nStateLeft == 1) || (nFoot != 0 && scanstateSink._nStateRight == 1))
            {
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// After the forward button: waits until no foot is being scanned any more.
        /// </summary>
        private void RunFootShapeProcessWait()
        {
            WaitUntilHeelEnabled();
        }

        /// <summary>
        /// After the second forward button, which saves or only moves to the next step: waits, as
        /// after the first, until no foot is being scanned.
        /// </summary>
        private void Run_Analyze2DWait()
        {
            WaitUntilHeelEnabled2();
        }

        /// <summary>
        /// Sets the forward button for the current step and tells whether it saves: it does at the
        /// last step that the settings choose (analysis 1, shoe selection 2, Rx form 3).
        /// </summary>
        private bool IsLastStep()
        {
            int nLastStep = 0;
            if (AnalyzeSelect.CheckedState == true)
                nLastStep = 1;
            if (ShoeSelect.CheckedState == true)
                nLastStep = 2;
            if (RxFormSelect.CheckedState == true)
                nLastStep = 3;
            bool bLast = nLastStep <= m_nSelectIndex;
            BtnForwardPath.Data = Application.Current.FindResource(bLast ? "save_v2" : "nextv2") as GeometryGroup;
            BtnForward.ToolTip = MainWindow.LanguageConverter.Convert((int)(bLast ? EDISPLAYITEM.eSaveToFlow : EDISPLAYITEM.eNextTab));
            return bLast;
        }

        /// <summary>
        /// Saves the scanned feet into the save folder in the chosen file format. With QR on, the
        /// QR code of the FTP site that the result goes to is shown.
        /// </summary>
        private void SaveScanResult()
        {
            App.mylsrSdk.SetSavePath(SaveFolderTxt.Text);
            if (App.mylsrSdk.SaveResult(100, 1, 1) != 0)
                return;
            _bFileSaved = true;
            if (_QRSelectValue == 1)
            {
                QRiamge.Source = CreateQRCode("ftp://" + _siteInfo.ServerIP + "/", 200, 200);
                QRDlg.IsOpen = true;
            }
        }

        /// <summary>
        /// True when the FTP server of the site settings answers with these user name and password.
        /// </summary>
        private bool CanConnectFtp()
        {
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + _siteInfo.ServerIP + "/");
                request.Method = WebRequestMethods.Ftp.ListDirectory;
                request.Credentials = new NetworkCredential(_siteInfo.UserName, _siteInfo.PassWord);
                request.Timeout = 5000;
                request.GetResponse().Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
