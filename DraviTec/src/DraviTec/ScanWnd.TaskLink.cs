/*
 * Lets the operator and a separate controlling process drive the scanner through the SDK object in
 * App.mylsrSdk. Button handlers call StartScan, BackScan and ChangeDisplay, and the radio-group
 * handlers push shoe-size, scan-mode, analysis, shoe-selection and QR settings while enabling or
 * disabling the dependent controls. The fields _nANALYZE, _nSHOESELECT, _QRSelectValue, _ScanMode
 * and m_nSelectIndex are shared between those handlers and LoadAnalysisLanguage, which refills
 * every label and list item from MainWindow.LanguageConverter. The task link is a named
 * memory-mapped file guarded by a named mutex: TaskProcessor reads one taskMsg at offset 0,
 * dispatches on its status to the Do*Task helpers, and writes a reply message back to the same
 * place.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Runtime.Remoting.Channels;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using System.Windows.Media.Imaging;
using System.Windows.Threading;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;

using Application = System.Windows.Application;
using Button = System.Windows.Controls.Button;
using CheckBox = System.Windows.Controls.CheckBox;
using ComboBox = System.Windows.Controls.ComboBox;
using Control = System.Windows.Controls.Control;
using Image = System.Windows.Controls.Image;
using Label = System.Windows.Controls.Label;
using MessageBox = System.Windows.MessageBox;
using Slider = System.Windows.Controls.Slider;
using TextBox = System.Windows.Controls.TextBox;
using ToolTip = System.Windows.Controls.ToolTip;
using UserControl = System.Windows.Controls.UserControl;
using Window = System.Windows.Window;
using System.Windows.Media.Animation;

using XPOD.Core;

namespace DraviTec
{
    /// <summary>
    /// Interaction logic for ScanWnd.xaml
    /// </summary>
    public partial class ScanWnd : Window
    {
        /// <summary>
        /// StartScan takes no foot side, so this handler and BtnSanDuo_Click issue the identical
        /// call; DoScanTask reaches both through null sender and event arguments.
        /// </summary>
        private void BtnSanRight_Click(object sender, RoutedEventArgs e)
        {
            App.mylsrSdk.StartScan();
        }

        /// <summary>
        /// Same BackScan call as BtnBackDuo_Click; DoBackTask calls it with null arguments, which
        /// is why neither parameter is read.
        /// </summary>
        private void BtnBackRight_Click(object sender, RoutedEventArgs e)
        {
            App.mylsrSdk.BackScan();
        }

        private void BtnSanDuo_Click(object sender, RoutedEventArgs e)
        {
            App.mylsrSdk.StartScan();
        }

        private void BtnBackDuo_Click(object sender, RoutedEventArgs e)
        {
            App.mylsrSdk.BackScan();
        }

        /// <summary>
        /// ChangeDisplay reports the mode it switched to through nFlag, and the icon is picked from
        /// it: 0, 1 and 2 each have an image, and any other value leaves the current icon in place.
        /// </summary>
        private void BtnDisplay_Click(object sender, RoutedEventArgs e)
        {
            int nFlag;

            App.mylsrSdk.ChangeDisplay(out nFlag);
            if (nFlag == 0)
                BtnDisplay.Icon = new BitmapImage(new Uri("/DraviTec;component/image/color.png", UriKind.Relative));
            if (nFlag == 1)
                BtnDisplay.Icon = new BitmapImage(new Uri("/DraviTec;component/image/solid.png", UriKind.Relative));
            if (nFlag == 2)
                BtnDisplay.Icon = new BitmapImage(new Uri("/DraviTec;component/image/isomap2.png", UriKind.Relative));
        }

        /// <summary>
        /// Returns before _bInit is set, so Checked events raised before then send nothing to the
        /// SDK. A source that matches neither button also sends nothing; otherwise setting 0
        /// receives the chosen version as an int.
        /// </summary>
        private void GP_Shoe_Size_By_Checked(object sender, Intersoft.Client.Framework.ISRoutedEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }
            if (e.OriginalSource == GP_Shoe_Size_By_1)
            {
                App.mylsrSdk.SetSetting(0, (int)TSHOESIZESCAN_VERSION.eVERSION1);
            }
            else if (e.OriginalSource == GP_Shoe_Size_By_2)
            {
                App.mylsrSdk.SetSetting(0, (int)TSHOESIZESCAN_VERSION.eVERSION2);
            }
        }

        /// <summary>
        /// Tests the internet connection and the FTP server of the site settings on the calling
        /// thread, then shows both results. The FTP light turns red when the server can't be
        /// reached; that branch also clears the QR option and pushes 0 for eQR_Select to the SDK.
        /// </summary>
        private void FtpConnectProcess()
        {
            int nFlag = 0;
            // Both checks run on the calling thread and may block, which is why every control
            // update below is marshalled through the Dispatcher.
            bool bInternet = InternetGetConnectedState(ref nFlag, 0);
            _bCanFTP = CanConnectFtp();
            // Invoke is synchronous, so FtpConnectProcess returns only after the lights and the QR
            // option have been updated on the UI thread.
            this.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(delegate ()
            {
                InternetLight.Source = new BitmapImage(new Uri(bInternet ? "/DraviTec;component/image/greenlight.png" : "/DraviTec;component/image/redlight.png", UriKind.Relative));

                if (!_bCanFTP)
                {
                    FtpLight.Source = new BitmapImage(new Uri("/DraviTec;component/image/redlight.png", UriKind.Relative));

                    _QRSelectValue = 0;
                    QRSelect.CheckedState = false;
                    QRSelect.IsEnabled = false;
                    App.mylsrSdk.SetSetting((int)TECHNICAL_SETTING.eQR_Select, _QRSelectValue);
                }
                else
                {
                    FtpLight.Source = new BitmapImage(new Uri("/DraviTec;component/image/greenlight.png", UriKind.Relative));
                    // When the FTP server is reachable, the QR option becomes available only while
                    // analysis itself is enabled.
                    if (AnalyzeSelect.IsEnabled)
                    {
                        QRSelect.IsEnabled = true;
                    }
                    else
                    {
                        QRSelect.IsEnabled = false;
                    }
                }
            }));
        }

        /// <summary>
        /// Maps the clicked radio button to _ScanMode; a source that matches none of the five keeps
        /// the previous mode. The checked states of the groups then decide which exposure controls
        /// are enabled and whether analysis, shoe selection and QR are allowed. Next the stored
        /// flags are re-read from the checkboxes, the forward button is chosen, and the analysis,
        /// shoe-selection and QR values are pushed last. Several settings are sent more than once,
        /// and the SDK ends up with the values sent at the end.
        /// </summary>
        private void GP_SCAN_MODE_Checked(object sender, Intersoft.Client.Framework.ISRoutedEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }

            if (e.OriginalSource == GP_BareFoot)
            {
                _ScanMode = (int)SCAN_MODE.eBAREFOOT_MODE;
            }

            if (e.OriginalSource == GP_WhiteSock)
            {
                _ScanMode = (int)SCAN_MODE.eWHITE_TEXTILE_MODE;
            }

            if (e.OriginalSource == GP_FootShape)
            {
                _ScanMode = (int)SCAN_MODE.eFOOT_SHAPE_MODE;
            }

            if (e.OriginalSource == GP_ShoeLast)
            {
                _ScanMode = (int)SCAN_MODE.eLAST_MODE;
            }

            if (e.OriginalSource == GP_Foam)
            {
                _ScanMode = (int)SCAN_MODE.eFOAM_MODE;
            }

            // CheckedState is a nullable bool, and == true treats null as false, so each exposure
            // group is enabled only for its own mode.
            if (GP_Foam.CheckedState == true)
            {
                cbxFoamExp.IsEnabled = true;
                GP_FOAM_LASER_EXP.IsEnabled = true;
                GP_FOAM_Color_EXP.IsEnabled = true;
                FoamLaserExpAllowSlider.IsEnabled = true;
                FoamColorExpAllowSlider.IsEnabled = true;
            }
            else
            {
                cbxFoamExp.IsEnabled = false;
                GP_FOAM_LASER_EXP.IsEnabled = false;
                GP_FOAM_Color_EXP.IsEnabled = false;
                FoamLaserExpAllowSlider.IsEnabled = false;
                FoamColorExpAllowSlider.IsEnabled = false;
            }

            if (GP_FootShape.CheckedState == true)
            {
                cbxFootShapeExp.IsEnabled = true;
                GP_FootShape_Laser_EXP.IsEnabled = true;
                GP_FootShape_Color_EXP.IsEnabled = true;
                FootShapeLaserExpAllowSlider.IsEnabled = true;
                FootShapeColorExpAllowSlider.IsEnabled = true;
            }
            else
            {
                cbxFootShapeExp.IsEnabled = false;
                GP_FootShape_Laser_EXP.IsEnabled = false;
                GP_FootShape_Color_EXP.IsEnabled = false;
                FootShapeLaserExpAllowSlider.IsEnabled = false;
                FootShapeColorExpAllowSlider.IsEnabled = false;
            }

            if (GP_ShoeLast.CheckedState == true)
            {
                cbxObjectExp.IsEnabled = true;
                GP_Laser_EXP.IsEnabled = true;
                GP_Color_EXP.IsEnabled = true;
                LaserExpAllowSlider.IsEnabled = true;
                ColorExpAllowSlider.IsEnabled = true;
            }
            else
            {
                cbxObjectExp.IsEnabled = false;
                GP_Laser_EXP.IsEnabled = false;
                GP_Color_EXP.IsEnabled = false;
                LaserExpAllowSlider.IsEnabled = false;
                ColorExpAllowSlider.IsEnabled = false;
            }

            // Foam and shoe-last modes switch off analysis, shoe selection and QR. The stored
            // flags are not touched here, but the checks starting at the AnalyzeSelect test below
            // then set _nANALYZE, _nSHOESELECT and _QRSelectValue to 0. So after foam followed by
            // barefoot, analysis comes back unchecked.
            if (GP_Foam.CheckedState == true
                || GP_ShoeLast.CheckedState == true)
            {
                AnalyzeSelect.IsEnabled = false;
                AnalyzeSelect.CheckedState = false;
                ShoeSelect.IsEnabled = false;
                ShoeSelect.CheckedState = false;
                QRSelect.IsEnabled = false;
                QRSelect.CheckedState = false;
                AnalyzeLabel.Visibility = System.Windows.Visibility.Hidden;
                ShoeSelectLabel.Visibility = System.Windows.Visibility.Hidden;

                App.mylsrSdk.SetSetting((int)TECHNICAL_SETTING.eAnalyze_ON_OFF, 0);
                App.mylsrSdk.SetSetting((int)TECHNICAL_SETTING.eShoSelect_ON_OFF, 0);
            }
            else
            {
                AnalyzeSelect.IsEnabled = true;

                // Other modes restore the choices kept in the fields. Shoe selection is restored
                // only when analysis is on, because it sits inside the _nANALYZE == 1 branch.
                if (_nANALYZE == 1)
                {
                    AnalyzeSelect.CheckedState = true;
                    AnalyzeLabel.Visibility = System.Windows.Visibility.Visible;
                    App.mylsrSdk.SetSetting((int)TECHNICAL_SETTING.eAnalyze_ON_OFF, _nANALYZE);

                    if (_nSHOESELECT == 1)
                    {
                        ShoeSelect.CheckedState = true;
                        ShoeSelectLabel.Visibility = System.Windows.Visibility.Visible;
                        App.mylsrSdk.SetSetting((int)TECHNICAL_SETTING.eShoSelect_ON_OFF, _nSHOESELECT);
                    }
                    else
                    {
                        ShoeSelect.CheckedState = false;
                        ShoeSelectLabel.Visibility = System.Windows.Visibility.Hidden;
                        App.mylsrSdk.SetSetting((int)TECHNICAL_SETTING.eShoSelect_ON_OFF, _nSHOESELECT);
                    }
                }
                else
                {
                    // With analysis off, QR and shoe selection are disabled. QRSelect keeps its
                    // checked state here, but _QRSelectValue is zeroed further down because
                    // AnalyzeSelect is unchecked.
                    AnalyzeSelect.CheckedState = false;
                    ShoeSelect.CheckedState = false;
                    QRSelect.IsEnabled = false;
                    ShoeSelect.IsEnabled = false;
                    AnalyzeLabel.Visibility = System.Windows.Visibility.Hidden;
                    ShoeSelectLabel.Visibility = System.Windows.Visibility.Hidden;
                    App.mylsrSdk.SetSetting((int)TECHNICAL_SETTING.eAnalyze_ON_OFF, _nANALYZE);
                    App.mylsrSdk.SetSetting((int)TECHNICAL_SETTING.eShoSelect_ON_OFF, _nSHOESELECT);
                }
            }

            // Sent after the on/off settings above but before the final push at the end of this
            // method.
            App.mylsrSdk.SetSetting((int)TECHNICAL_SETTING.eScanMode, _ScanMode);

            // The fields now follow the checkboxes as they stand after the branches above, so
            // whatever those branches unchecked is stored as 0.
            if (AnalyzeSelect.CheckedState == true)
            {
                _nANALYZE = 1;
                AnalyzeLabel.Visibility = System.Windows.Visibility.Visible;

                // SelectedIndex 0 to 3 each choose a title; any other index leaves NavigateName
                // unchanged.
                if (MyTab.SelectedIndex == 0)
                    NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanRefScan);
                else if (MyTab.SelectedIndex == 1)
                    NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanObjScan);
                else if (MyTab.SelectedIndex == 2)
                    NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanFootshapeScan);
                else if (MyTab.SelectedIndex == 3)
                    NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eDOE_TabName);
            }
            else
            {
                _QRSelectValue = 0;
                _nANALYZE = 0;

                AnalyzeLabel.Visibility = System.Windows.Visibility.Hidden;
                ShoeSelectLabel.Visibility = System.Windows.Visibility.Hidden;
            }

            if (ShoeSelect.CheckedState == true)
            {
                _nSHOESELECT = 1;
                ShoeSelectLabel.Visibility = System.Windows.Visibility.Visible;

                if (MyTab.SelectedIndex == 0)
                    NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanRefScan);
                else if (MyTab.SelectedIndex == 1)
                    NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanObjScan);
                else if (MyTab.SelectedIndex == 2)
                    NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanFootshapeScan);
                else if (MyTab.SelectedIndex == 3)
                    NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eDOE_TabName);
            }
            else
            {
                _nSHOESELECT = 0;
                ShoeSelectLabel.Visibility = System.Windows.Visibility.Hidden;
            }

            // The last matching check wins, so the highest selected option sets the value:
            // analysis 1, shoe selection 2, Rx form 3. For example, analysis and shoe selection
            // checked with Rx unchecked gives 2. If that is no greater than m_nSelectIndex the
            // forward button shows the save icon, otherwise the next icon; with nothing checked
            // and m_nSelectIndex 0, 0 <= 0 chooses save.
            int nFirstStep = 0;
            if (AnalyzeSelect.CheckedState == true)
            {
                nFirstStep = 1;
            }
            if (ShoeSelect.CheckedState == true)
            {
                nFirstStep = 2;
            }
            if (RxFormSelect.CheckedState == true)
            {
                nFirstStep = 3;
            }

            if (nFirstStep <= m_nSelectIndex)
            {
                BtnForwardPath.Data = Application.Current.FindResource("save_v2") as GeometryGroup;
                BtnForward.ToolTip = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eSaveToFlow);
            }
            else
            {
                BtnForwardPath.Data = Application.Current.FindResource("nextv2") as GeometryGroup;
                BtnForward.ToolTip = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eNextTab);
            }

            if (MyTab.SelectedIndex == 0)
                NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanRefScan);
            else if (MyTab.SelectedIndex == 1)
                NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanObjScan);
            else if (MyTab.SelectedIndex == 2)
                NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanFootshapeScan);
            else if (MyTab.SelectedIndex == 3)
                NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eDOE_TabName);

            // This final push uses the values recomputed above, so the SDK's last analysis,
            // shoe-selection and QR settings match the checkboxes as they stand now.
            App.mylsrSdk.SetSetting((int)TECHNICAL_SETTING.eAnalyze_ON_OFF, _nANALYZE);
            App.mylsrSdk.SetSetting((int)TECHNICAL_SETTING.eShoSelect_ON_OFF, _nSHOESELECT);
            App.mylsrSdk.SetSetting((int)TECHNICAL_SETTING.eQR_Select, _QRSelectValue);
        }

        /// <summary>
        /// Refills every visible text from LanguageConverter and repeats the forward-button rule
        /// used in GP_SCAN_MODE_Checked, updating only its tooltip. The collections are written by
        /// position, so each must already hold at least as many items as are written here. For
        /// example, Foot_Collection_L needs 13 and LandMarkerSelect_Collection_L needs 32, and a
        /// shorter collection throws.
        /// </summary>
        public void LoadAnalysisLanguage()
        {
            ScanTabName.Content = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanRefScan);

            LengthHeader.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eLength);
            WidthHeader.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eWidth);
            HeightHeader.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eHeight);
            AngleHeader.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eAngle);
            GirthHeader.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eGirth);
            ArchHeightHeader.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eArchHeight);
            ArchIndexHeader.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eArchIndex);
            HalluxHeader.Text = MainWindow.LanguageConverter.Convert(157);
            ShoeSizeHeader.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eShoeSize);
            HeelAngleHeader.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eHeelAngle);
            MVIHeader.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eMVI);
            LAAHeader.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eLAA);

            int nFirstStep = 0;
            if (AnalyzeSelect.CheckedState == true)
            {
                nFirstStep = 1;
            }
            if (ShoeSelect.CheckedState == true)
            {
                nFirstStep = 2;
            }
            if (RxFormSelect.CheckedState == true)
            {
                nFirstStep = 3;
            }

            if (nFirstStep <= m_nSelectIndex)
            {
                BtnForward.ToolTip = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eSaveToFlow);
            }
            else
            {
                BtnForward.ToolTip = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eNextTab);
            }

            if (MyTab.SelectedIndex == 0)
                NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanRefScan);
            else if (MyTab.SelectedIndex == 1)
                NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanObjScan);
            else if (MyTab.SelectedIndex == 2)
                NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanFootshapeScan);
            else if (MyTab.SelectedIndex == 3)
                NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eDOE_TabName);

            // idx runs on across the three loops, so Foot_Collection_L items 0–4 get ids 162–166,
            // items 5–9 get 271–275, and items 10–12 get 550–552.
            int idx = 0;
            for (int i = 0; i < 5; i++)
            {
                Foot_Collection_L[idx].ItemName = MainWindow.LanguageConverter.Convert(162 + i); idx++;
            }
            for (int i = 0; i < 5; i++)
            {
                Foot_Collection_L[idx].ItemName = MainWindow.LanguageConverter.Convert(271 + i); idx++;
            }
            for (int i = 0; i < 3; i++)
            {
                Foot_Collection_L[idx].ItemName = MainWindow.LanguageConverter.Convert(550 + i); idx++;
            }

            // Foot_Collection_W takes 10 items: 0–4 from ids 170–174 and 5–9 from 560–564.
            idx = 0;
            for (int i = 0; i < 5; i++)
            {
                Foot_Collection_W[idx].ItemName = MainWindow.LanguageConverter.Convert(170 + i); idx++;
            }
            for (int i = 0; i < 5; i++)
            {
                Foot_Collection_W[idx].ItemName = MainWindow.LanguageConverter.Convert(560 + i); idx++;
            }

            idx = 0;
            for (int i = 0; i < 10; i++)
            {
                Foot_Collection_H[idx].ItemName = MainWindow.LanguageConverter.Convert(178 + i); idx++;
            }

            idx = 0;
            for (int i = 0; i < 3; i++)
            {
                Foot_Collection_A[idx].ItemName = MainWindow.LanguageConverter.Convert(191 + i); idx++;
            }

            // The runs are taken out of order: items 0–5 of Foot_Collection_G use ids 197–202,
            // then items 6–8 use the lower ids 194–196.
            idx = 0;
            for (int i = 0; i < 6; i++)
            {
                Foot_Collection_G[idx].ItemName = MainWindow.LanguageConverter.Convert(197 + i); idx++;
            }
            for (int i = 0; i < 3; i++)
            {
                Foot_Collection_G[idx].ItemName = MainWindow.LanguageConverter.Convert(194 + i); idx++;
            }

            idx = 0;
            ShoeSize_Collection[idx].ItemName = MainWindow.LanguageConverter.Convert(206);
            ShoeWidth_Collection[idx].ItemName = MainWindow.LanguageConverter.Convert(475);

            // Items 0 and 1 get ids 208 and 209 inside the loop; idx is then 2, so item 2 gets
            // 210.
            idx = 0;
            for (int i = 0; i < 2; i++)
            {
                ArchHeight_Collection[idx].ItemName = MainWindow.LanguageConverter.Convert(208 + i);
                idx++;
            }
            ArchHeight_Collection[idx].ItemName = MainWindow.LanguageConverter.Convert(210);

            // Several two-item collections share id 213 for their second item; only the first item
            // differs.
            idx = 0;
            ArchIndex_Collection[idx].ItemName = MainWindow.LanguageConverter.Convert(214); idx++;
            ArchIndex_Collection[idx].ItemName = MainWindow.LanguageConverter.Convert(213); idx++;

            idx = 0;
            Hallux_Collection[idx].ItemName = MainWindow.LanguageConverter.Convert(215); idx++;
            Hallux_Collection[idx].ItemName = MainWindow.LanguageConverter.Convert(213); idx++;

            idx = 0;
            HeelAngle_Collection[idx].ItemName = MainWindow.LanguageConverter.Convert(216); idx++;
            HeelAngle_Collection[idx].ItemName = MainWindow.LanguageConverter.Convert(213); idx++;

            idx = 0;
            MVI_Collection[idx].ItemName = MainWindow.LanguageConverter.Convert(159); idx++;
            MVI_Collection[idx].ItemName = MainWindow.LanguageConverter.Convert(213); idx++;

            idx = 0;
            LAA_Collection[idx].ItemName = MainWindow.LanguageConverter.Convert(160); idx++;
            LAA_Collection[idx].ItemName = MainWindow.LanguageConverter.Convert(213); idx++;

            idx = 0;
            ToeType_Collection[idx].ItemName = MainWindow.LanguageConverter.Convert(534); idx++;

            idx = 0;
            // Both landmark lists receive the same 32 texts, ids 220 to 251, each with three
            // spaces appended.
            for (int i = 0; i < 32; i++)
            {
                LandMarkerSelect_Collection_L[idx].LandMarkerItemName = MainWindow.LanguageConverter.Convert(220 + i) + "   ";
                LandMarkerSelect_Collection_R[idx].LandMarkerItemName = MainWindow.LanguageConverter.Convert(220 + i) + "   ";
                idx++;
            }

            idx = 0;
            for (int i = 0; i < 3; i++)
            {
                FootShapeExpSelect_Collection[idx].Info = MainWindow.LanguageConverter.Convert(136 + i);
                idx++;
            }
            // Assigning the same collection again would not count as a change, so ItemsSource is
            // cleared first to make the combo box rebuild its items with the new Info texts.
            cbxFootShapeExp.ItemsSource = null;
            cbxFootShapeExp.ItemsSource = FootShapeExpSelect_Collection;

            idx = 0;
            for (int i = 0; i < 5; i++)
            {
                ShoeLastExpSelect_Collection[idx].Info = MainWindow.LanguageConverter.Convert(127 + i);
                idx++;
            }
            cbxObjectExp.ItemsSource = null;
            cbxObjectExp.ItemsSource = ShoeLastExpSelect_Collection;

            // The foam list uses the same ids, 127–131, as the shoe-last list above.
            idx = 0;
            for (int i = 0; i < 5; i++)
            {
                FoamExpSelect_Collection[idx].Info = MainWindow.LanguageConverter.Convert(127 + i);
                idx++;
            }
            cbxFoamExp.ItemsSource = null;
            cbxFoamExp.ItemsSource = FoamExpSelect_Collection;
        }

        /// <summary>
        /// Blocks its calling thread for one second, then posts the write to the UI thread without
        /// waiting for it. The message is a finished status for the rocket task, with foot and
        /// gender set to 0.
        /// </summary>
        private void RocketStartFinished()
        {
            Thread.Sleep(1000);
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                                                   new ThreadStart(delegate
                                                        {

                                                            taskMsg msg = new taskMsg();
                                                            msg.taskID = (int)TaskIndex.eTASK_ROCKET_FINISH;
                                                            msg.taskStatus = (int)TaskStatus.eTASK_STATUS_FINISHED;
                                                            msg.leftFoot = 0;
                                                            msg.gender = 0;
                                                            WriteSharedMemory(msg);

                                                        }
                                                   )
                                            );
        }

        /// <summary>
        /// ShowDialog is modal, so the caller waits here until the box owned by this window is
        /// closed.
        /// </summary>
        private void ShowMessageBox(string text)
        {
            MyUIBox myUIBox = new MyUIBox();
            myUIBox.WarnText.Text = text;
            myUIBox.Owner = this;
            myUIBox.ShowDialog();
        }

        /// <summary>
        /// Acts only when m_nSelectIndex is above 0, and then runs the same path as the new-scan
        /// button with null arguments; at 0 the request is ignored.
        /// </summary>
        private void DoResetTask()
        {
            // ResetTask only for case below .. 
            if (m_nSelectIndex > 0)
            {
                BtnNewScan_Click(null, null);
            }
        }

        /// <summary>
        /// The names come from the shared-memory data slots. Any gender value other than eMale is
        /// shown as female. The SDK is then enabled with the FootOpenReq order.
        /// </summary>
        private void DoEnableTask(taskMsg message)
        {
            AllBtnEnable.FirstNameC = ReadSharedMemory_Scan((int)TaskDataIndex.eFirstName);
            AllBtnEnable.LastNameC = ReadSharedMemory_Scan((int)TaskDataIndex.eLastName);
            if (message.gender == (int)TaskDataValue.eMale)
            {
                AllBtnEnable.MaleChecked = true;
                AllBtnEnable.FemaleChecked = false;
            }
            else
            {
                AllBtnEnable.MaleChecked = false;
                AllBtnEnable.FemaleChecked = true;
            }

           
            App.mylsrSdk.EnableScan(XPODScan.LSROrder.FootOpenReq);
        }

        /// <summary>
        /// Used only when not in duo mode; duo mode ignores the request. Any leftFoot value other
        /// than eLeftFoot selects the right foot.
        /// </summary>
        private void DoSetFootTask(taskMsg message)
        {
            if (!AllBtnEnable.DUO_TYPE)
            {
                if (TaskDataValue.eLeftFoot == (TaskDataValue)message.leftFoot)
                {
                    AllBtnEnable.ToggleLeftChecked = true;
                    AllBtnEnable.ToggleRightChecked = false;
                    BtnLeft_Click(null, null);
                }
                else
                {
                    AllBtnEnable.ToggleLeftChecked = false;
                    AllBtnEnable.ToggleRightChecked = true;
                    BtnRight_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Duo mode backs up both feet through one handler; otherwise leftFoot picks the side, and
        /// any value other than eLeftFoot means right.
        /// </summary>
        private void DoBackTask(taskMsg message)
        {
            if (AllBtnEnable.DUO_TYPE)
            {
                BtnBackDuo_Click(null, null);
            }
            else
            {
                if (TaskDataValue.eLeftFoot == (TaskDataValue)message.leftFoot)
                {
                    BtnBackLeft_Click(null, null);
                }
                else
                {
                    BtnBackRight_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Each wait polls every 200 ms and pumps the dispatcher with DoEvents, so the UI keeps
        /// updating and the enable flag can change meanwhile. There is no timeout: the loop waits
        /// until the flag is set. Duo mode waits on the left-foot flag ScanLeftEnable_L.
        /// </summary>
        private void DoScanTask(taskMsg message)
        {
            if (AllBtnEnable.DUO_TYPE)
            {
                while (!AllBtnEnable.ScanLeftEnable_L)
                {
                    Thread.Sleep(200);
                    DispatcherHelper.DoEvents();
                }
                BtnSanDuo_Click(null, null);
            }
            else
            {
                if (TaskDataValue.eLeftFoot == (TaskDataValue)message.leftFoot)
                {
                    while (!AllBtnEnable.ScanLeftEnable_L)
                    {
                        Thread.Sleep(200);
                        DispatcherHelper.DoEvents();
                    }
                    BtnSanLeft_Click(null, null);
                }
                else
                {
                    while (!AllBtnEnable.ScanRightEnable_R)
                    {
                        Thread.Sleep(200);
                        DispatcherHelper.DoEvents();
                    }
                    BtnSanRight_Click(null, null);
                }
            }
        }

        /// <summary>
        /// The read only counts when the stored message carries the eTASK_READY id; any other id
        /// gives eTASK_STATUS_UNKNOWN, and no branch runs. Each branch writes back either a
        /// different id or the READY id with the STARTED status. So a request is handled once,
        /// until the other process writes a new READY message. taskStatus is fixed for the whole
        /// call, so at most one of the sequential ifs runs.
        /// </summary>
        private async void TaskProcessor(object sender, EventArgs e)
        {
            int gender = 0;
            int leftFoot = 0;

            taskMsg msg;
            msg.taskID = (int)TaskIndex.eTASK_READY;
            msg.taskStatus = (int)TaskStatus.eTASK_STATUS_READY;
            msg.leftFoot = 0;
            msg.gender = 0;

            // gender and leftFoot are defaulted by ReadSharedMemory, and are overwritten only when
            // the stored id matches.
            var taskStatus = ReadSharedMemory(msg, out gender, out leftFoot);

            if (taskStatus == (int)TaskStatus.eTASK_STATUS_READY)
            {
                taskMsg message;
                message.taskID = (int)TaskIndex.eTASK_ENABLE;
                message.taskStatus = (int)TaskStatus.eTASK_STATUS_READY;
                message.leftFoot = 0;
                message.gender = gender;

                DoEnableTask(message);

                // Replies with the READY id and the STARTED status. Later reads return STARTED,
                // which matches no branch, so the enable step is not repeated.
                msg.taskStatus = (int)TaskStatus.eTASK_STATUS_STARTED;
                WriteSharedMemory(msg);

            }
            // After the reset, the READY message with READY status is written back, which triggers
            // the enable branch on the next call.
            if (taskStatus == (int)TaskStatus.eTASK_STATUS_RESET)
            {
                DoResetTask();

                msg.taskID = (int)TaskIndex.eTASK_READY;
                msg.taskStatus = (int)TaskStatus.eTASK_STATUS_READY;
                WriteSharedMemory(msg);
            }
            if (taskStatus == (int)TaskStatus.eTASK_STATUS_PAUSE)
            {
                taskMsg message;
                message.taskID = (int)TaskIndex.eTASK_SET_FOOT;
                message.taskStatus = (int)TaskStatus.eTASK_STATUS_PAUSE;
                message.leftFoot = leftFoot;
                message.gender = gender;

                DoSetFootTask(message);

                // Waits with await rather than Sleep, so the UI thread stays free while data slot
                // 2 still reads the eTrue value as text. Because the method is async void, its
                // caller does not wait for this loop.
                while (ReadSharedMemory_Scan(2) == ((int)TaskDataValue.eTrue).ToString())
                {
                    await Task.Delay(200);
                }

                // msg.gender is still 0 here, so the reply carries the foot side but not the
                // gender that was read.
                msg.taskID = (int)TaskIndex.eTASK_SET_FOOT;
                msg.taskStatus = (int)TaskStatus.eTASK_STATUS_PAUSE;
                msg.leftFoot = leftFoot;
                WriteSharedMemory(msg);
            }
            if (taskStatus == (int)TaskStatus.eTASK_STATUS_BACK)
            {
                taskMsg message;
                message.taskID = (int)TaskIndex.eTASK_BACK;
                message.taskStatus = (int)TaskStatus.eTASK_STATUS_BACK;
                message.leftFoot = leftFoot;
                message.gender = gender;

                DoBackTask(message);

                msg.taskID = (int)TaskIndex.eTASK_BACK;
                msg.taskStatus = (int)TaskStatus.eTASK_STATUS_BACK;
                msg.leftFoot = leftFoot;
                WriteSharedMemory(msg);
            }
            if (taskStatus == (int)TaskStatus.eTASK_STATUS_SCAN)
            {
                taskMsg message;
                message.taskID = (int)TaskIndex.eTASK_SCAN;
                message.taskStatus = (int)TaskStatus.eTASK_STATUS_SCAN;
                message.leftFoot = leftFoot;
                message.gender = gender;

                DoScanTask(message);

                // Written once DoScanTask has returned, that is after its wait loop ended and the
                // scan handler issued StartScan.
                msg.taskID = (int)TaskIndex.eTASK_SCAN;
                msg.taskStatus = (int)TaskStatus.eTASK_STATUS_FINISHED;
                msg.leftFoot = leftFoot;

                WriteSharedMemory(msg);
            }
        }

        /// <summary>
        /// The mutex object kept in App.mutexMMF is disposed and reopened on every call. Asking for
        /// initial ownership grants it only when the mutex is newly created; otherwise WaitOne
        /// blocks until the other holder releases it. The message is then written at offset 0 of a
        /// 1 MiB (0x100000 = 1,048,576 bytes) mapping. A named mapping with no backing file lasts
        /// only while some process holds a handle, so this write can be read later only if another
        /// process keeps the mapping open.
        /// </summary>
        public void WriteSharedMemory(taskMsg message)
        {
            bool createdNew = false;

            App.mutexMMF?.Dispose();
            App.mutexMMF = new Mutex(true, "XPOD_Master_MMF_Mutex", out createdNew);

            if (!createdNew)
            {
                App.mutexMMF.WaitOne();
            }

            Int64 maxbyteCnt = 0x0100000;
            using (MemoryMappedFile file = MemoryMappedFile.CreateOrOpen("XPOD_Master_MemoryMappedFile", maxbyteCnt, MemoryMappedFileAccess.ReadWrite))
            {
                using (MemoryMappedViewAccessor accessor = file.CreateViewAccessor(0, maxbyteCnt))
                {
                    accessor.Write(0, ref message);
                }
            }

            App.mutexMMF.ReleaseMutex();
        }

        /// <summary>
        /// Defaults to male and left foot, and those are kept when nothing matches. The mutex is
        /// taken the same way as in WriteSharedMemory and released right after the read, before the
        /// id comparison. The status is returned only when the stored id equals message.taskID;
        /// otherwise, or when the mapping does not exist yet, eTASK_STATUS_UNKNOWN is returned.
        /// </summary>
        private int ReadSharedMemory(taskMsg message, out int gender, out int leftFoot)
        {
            Int64 maxbyteCnt = 0x0100000;

            gender = (int)TaskDataValue.eMale;
            leftFoot = (int)TaskDataValue.eLeftFoot;

            bool createdNew = false;
            App.mutexMMF?.Dispose();
            App.mutexMMF = new Mutex(true, "XPOD_Master_MMF_Mutex", out createdNew);
            if (!createdNew)
            {
                App.mutexMMF.WaitOne();
            }

            try
            {
                taskMsg rcvMsg;

                // OpenExisting throws FileNotFoundException when no process holds the mapping; the
                // catch below releases the mutex and reports the status as unknown.
                using(MemoryMappedFile file = MemoryMappedFile.OpenExisting("XPOD_Master_MemoryMappedFile"))
                {
                    using (var accessor = file.CreateViewAccessor(0, maxbyteCnt))
                    {
                        accessor.Read(0, out rcvMsg);
                    }
                }

                App.mutexMMF.ReleaseMutex();
                if (message.taskID == rcvMsg.taskID)
                {
                    gender = rcvMsg.gender;
                    leftFoot = rcvMsg.leftFoot;
                    return rcvMsg.taskStatus;
                }
                else
                {
                    return (int)TaskStatus.eTASK_STATUS_UNKNOWN;
                }

            }
            catch(System.IO.FileNotFoundException)
            {
                App.mutexMMF.ReleaseMutex();
                return (int)TaskStatus.eTASK_STATUS_UNKNOWN;
            }
        }
    }
}
