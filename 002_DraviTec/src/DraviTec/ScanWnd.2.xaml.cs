using Intersoft.Client.Framework;
using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.Windows.Media.Animation;
using DraviTec.Extended;


namespace DraviTec
{
    /// <summary>
    /// ScanWnd.xaml 的交互逻辑
    /// </summary>
    public partial class ScanWnd : Window
    {
        #region button event
        /// <summary>
        /// Settings handlers return until _bInit is set, so control events raised while the window
        /// is still loading never write a setting.
        /// </summary>
        private void Analyze_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }

            // nType ends as the furthest checked step. The later checks override the earlier ones:
            // 1 analysis, 2 shoe selection, 3 prescription form.
            int nType = 0; ;
            //analyze foot
            if (AnalyzeSelect.CheckedState == true)
            {
                QRSelect.IsEnabled = true;
                ShoeSelect.IsEnabled = true;
                _nANALYZE = 1;
                AnalyzeLabel.Visibility = Visibility.Visible;
                if (MyTab.SelectedIndex == 0)
                {
                    NavigateName.Text = MainWindow.LanguageConverter.Convert(24) as string;
                }
                if (MyTab.SelectedIndex == 1)
                {
                    NavigateName.Text = MainWindow.LanguageConverter.Convert(25) as string;
                }
                if (MyTab.SelectedIndex == 2)
                {
                    NavigateName.Text = MainWindow.LanguageConverter.Convert(27) as string;
                }
                if (MyTab.SelectedIndex == 3)
                {
                    NavigateName.Text = MainWindow.LanguageConverter.Convert(64) as string;//"Prescription Form";
                }
            }
            else
            {
                // Turning analysis off also unchecks and disables QR and shoe selection, so
                // neither can stay active without analysis.
                QRSelect.IsEnabled = false;
                QRSelect.CheckedState = false;
                ShoeSelect.IsEnabled = false;
                ShoeSelect.CheckedState = false;
                _nANALYZE = 0;
                AnalyzeLabel.Visibility = Visibility.Hidden;
                ShoeSelectLabel.Visibility = Visibility.Hidden;
            }

            // These checks run after the branch above, so they see the states it may have just
            // cleared.
            if (AnalyzeSelect.CheckedState == true)
            {
                nType = 1;
            }
            if (ShoeSelect.CheckedState == true)
            {
                nType = 2;
            }
            if (RxFormSelect.CheckedState == true)
            {
                nType = 3;
            }
            // If the furthest checked step is not past the current step in m_nSelectIndex, the
            // forward button saves instead of going on. For example, with analysis and shoe
            // selection checked, nType is 2; when m_nSelectIndex is 2 the save icon is shown.
            if (nType <= m_nSelectIndex)
            {
                BtnForwardPath.Data = Application.Current.FindResource("save_v2") as GeometryGroup;
                BtnForward.ToolTip = MainWindow.LanguageConverter.Convert(122) as string;
            }
            else
            {
                BtnForwardPath.Data = Application.Current.FindResource("nextv2") as GeometryGroup;
                BtnForward.ToolTip = MainWindow.LanguageConverter.Convert(30) as string;
            }

            // The title is set again for both the checked and unchecked cases, so it always
            // matches the current tab after a toggle.
            if (MyTab.SelectedIndex == 0)
            {
                NavigateName.Text = MainWindow.LanguageConverter.Convert(24) as string;
            }
            if (MyTab.SelectedIndex == 1)
            {
                NavigateName.Text = MainWindow.LanguageConverter.Convert(25) as string;
            }
            if (MyTab.SelectedIndex == 2)
            {
                NavigateName.Text = MainWindow.LanguageConverter.Convert(27) as string;
            }
            if (MyTab.SelectedIndex == 3)
            {
                NavigateName.Text = MainWindow.LanguageConverter.Convert(64) as string;//"Prescription Form";
            }

            //save config
            App.mylsrSdk.SetSetting(6, _nANALYZE);
        }

        private void ShoeSelect_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }

            // The same furthest-step rule as in Analyze_Click decides between the save and next
            // icons.
            int nType = 0; ;
            //shoe select
            if (ShoeSelect.CheckedState == true)
            {
                // Shoe selection can only be checked while analysis is on, because Analyze_Click
                // disables it otherwise.
                _nSHOESELECT = 1;
                ShoeSelectLabel.Visibility = Visibility.Visible;
                if (MyTab.SelectedIndex == 0)
                {
                    NavigateName.Text = MainWindow.LanguageConverter.Convert(24) as string;
                }
                if (MyTab.SelectedIndex == 1)
                {
                    NavigateName.Text = MainWindow.LanguageConverter.Convert(25) as string;
                }
                if (MyTab.SelectedIndex == 2)
                {
                    NavigateName.Text = MainWindow.LanguageConverter.Convert(27) as string;
                }
                if (MyTab.SelectedIndex == 3)
                {
                    NavigateName.Text = MainWindow.LanguageConverter.Convert(64) as string;//"Prescription Form";
                }
            }
            else
            {
                _nSHOESELECT = 0;
                ShoeSelectLabel.Visibility = Visibility.Hidden;
            }
            //Prescription form
            if (AnalyzeSelect.CheckedState == true)
            {
                nType = 1;
            }
            if (ShoeSelect.CheckedState == true)
            {
                nType = 2;
            }
            if (RxFormSelect.CheckedState == true)
            {
                nType = 3;
            }
            // An equal index also counts as "not past", so the button shows save.
            if (nType <= m_nSelectIndex)
            {
                BtnForwardPath.Data = Application.Current.FindResource("save_v2") as GeometryGroup;
                BtnForward.ToolTip = MainWindow.LanguageConverter.Convert(122) as string;
            }
            else
            {
                BtnForwardPath.Data = Application.Current.FindResource("nextv2") as GeometryGroup;
                BtnForward.ToolTip = MainWindow.LanguageConverter.Convert(30) as string;
            }

            if (MyTab.SelectedIndex == 0)
            {
                NavigateName.Text = MainWindow.LanguageConverter.Convert(24) as string;
            }
            if (MyTab.SelectedIndex == 1)
            {
                NavigateName.Text = MainWindow.LanguageConverter.Convert(25) as string;
            }
            if (MyTab.SelectedIndex == 2)
            {
                NavigateName.Text = MainWindow.LanguageConverter.Convert(27) as string;
            }
            if (MyTab.SelectedIndex == 3)
            {
                NavigateName.Text = MainWindow.LanguageConverter.Convert(64) as string;//"Prescription Form";
            }

            App.mylsrSdk.SetSetting(16, _nSHOESELECT);
        }

        private void AllowSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!_bInit)
            {
                return;
            }

            //save config
            int nRange = (int)(AllowSlider.Value * 100);
            App.mylsrSdk.SetSetting(3, nRange);
        }

        private void GP_UNIT_Checked(object sender, ISRoutedEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }

            // Only the two unit buttons write setting 1; any other source leaves it unchanged.
            if (e.OriginalSource == GP_UNIT_1)
            {
                //save config
                App.mylsrSdk.SetSetting(1, 0);
            }
            else if (e.OriginalSource == GP_UNIT_2)
            {
                //save config
                App.mylsrSdk.SetSetting(1, 1);
            }
        }

        private void GP_SHOE_SIZE_Checked(object sender, ISRoutedEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }

            // The shoe-size choices map to stored values 0 to 4. The gap display is shown for
            // choices 1, 2 and 5 and collapsed for choices 3 and 4.
            if (e.OriginalSource == GP_SHOE_SIZE_1)
            {                
                showSFGap.Visibility = Visibility.Visible;
                //save config
                App.mylsrSdk.SetSetting(2, 0);
            }
            else if (e.OriginalSource == GP_SHOE_SIZE_2)
            {
                showSFGap.Visibility = Visibility.Visible;
                //save config
                App.mylsrSdk.SetSetting(2, 1);
            }
            else if (e.OriginalSource == GP_SHOE_SIZE_3)
            {
                showSFGap.Visibility = Visibility.Collapsed;
                //save config
                App.mylsrSdk.SetSetting(2, 2);
            }
            else if (e.OriginalSource == GP_SHOE_SIZE_4)
            {
                showSFGap.Visibility = Visibility.Collapsed;
                //save config
                App.mylsrSdk.SetSetting(2, 3);
            }
            else if (e.OriginalSource == GP_SHOE_SIZE_5)
            {
                showSFGap.Visibility = Visibility.Visible;
                //save config
                App.mylsrSdk.SetSetting(2, 4);
            }
        }

        private void RxForm_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }

            // _Busy blocks re-entry. It is set and cleared in this handler, so other handlers
            // guarded by _Busy are skipped while it runs.
            if (_Busy)
            {
                return;
            }
            _Busy = true;

            int nType = 0;
            //Pres form
            if (RxFormSelect.CheckedState == true)
            {
                _nRxForm = 1;
                // The prescription-form flag is written straight away, before the forward button
                // state is worked out.
                App.mylsrSdk.SetSetting(7, 1);
                RxFormLabel.Visibility = Visibility.Visible;
            }
            else
            {
                _nRxForm = 0;
                App.mylsrSdk.SetSetting(7, 0);
                RxFormLabel.Visibility = Visibility.Hidden;
            }

            if (AnalyzeSelect.CheckedState == true)
            {
                nType = 1;
            }
            if (ShoeSelect.CheckedState == true)
            {
                nType = 2;
            }

            if (RxFormSelect.CheckedState == true)
            {
                nType = 3;
            }

            // Checking the prescription form makes nType 3 whatever the other steps are.
            if (nType <= m_nSelectIndex)
            {
                BtnForwardPath.Data = Application.Current.FindResource("save_v2") as GeometryGroup;
                BtnForward.ToolTip = MainWindow.LanguageConverter.Convert(122) as string;
            }
            else
            {
                BtnForwardPath.Data = Application.Current.FindResource("nextv2") as GeometryGroup;
                BtnForward.ToolTip = MainWindow.LanguageConverter.Convert(30) as string;
            }

            if (MyTab.SelectedIndex == 0)
            {
                NavigateName.Text = MainWindow.LanguageConverter.Convert(24) as string;
            }
            if (MyTab.SelectedIndex == 1)
            {
                NavigateName.Text = MainWindow.LanguageConverter.Convert(25) as string;
            }
            if (MyTab.SelectedIndex == 2)
            {
                NavigateName.Text = MainWindow.LanguageConverter.Convert(27) as string;
            }
            if (MyTab.SelectedIndex == 3)
            {
                NavigateName.Text = MainWindow.LanguageConverter.Convert(64) as string;//"Prescription Form";
            }

            _Busy = false;
        }

        private void BtnDisplay_A_Click(object sender, RoutedEventArgs e)
        {
            if (_Busy)
            {
                return;
            }
            _Busy = true;

            // The SDK moves to the next display mode and reports the mode it chose. Status 0, 1
            // and 2 pick the color, solid and isomap icons; any other value keeps the current
            // icon.
            int iStatus = 0;
            App.mylsrSdk.AnalyzeChangeDisplay(out iStatus);
            if (iStatus == 0)
            {
                BtnDisplay_A.Icon = new BitmapImage(new Uri("/DraviTec;component/image/color.png", UriKind.RelativeOrAbsolute));
            }
            if (iStatus == 1)
            {
                BtnDisplay_A.Icon = new BitmapImage(new Uri("/DraviTec;component/image/solid.png", UriKind.RelativeOrAbsolute));
            }
            if (iStatus == 2)
            {
                BtnDisplay_A.Icon = new BitmapImage(new Uri("/DraviTec;component/image/isomap2.png", UriKind.RelativeOrAbsolute));
            }

            _Busy = false;
        }

        /// <summary>
        /// The view numbers 0 to 5 passed to AnalyzeViews are the same ones that Scan3DViews takes
        /// for the scan view.
        /// </summary>
        private void menu1_Click(object sender, ISRoutedEventArgs e)
        {
            App.mylsrSdk.AnalyzeViews(0);
        }
        private void Dorsal_Click(object sender, ISRoutedEventArgs e)
        {
            App.mylsrSdk.AnalyzeViews(5);
        }

        private void menu2_Click(object sender, ISRoutedEventArgs e)
        {
            App.mylsrSdk.AnalyzeViews(1);
        }

        private void menu3_Click(object sender, ISRoutedEventArgs e)
        {
            App.mylsrSdk.AnalyzeViews(2);
        }

        private void menu4_Click(object sender, ISRoutedEventArgs e)
        {
            App.mylsrSdk.AnalyzeViews(3);
        }

        private void menu5_Click(object sender, ISRoutedEventArgs e)
        {
            App.mylsrSdk.AnalyzeViews(4);
        }

        private void GP_Axis_Checked(object sender, ISRoutedEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }

            // Only the two axis buttons write setting 10.
            if (e.OriginalSource == GP_AXIS_1)
            {
                //save config
                App.mylsrSdk.SetSetting(10, 0);
            }
            else if (e.OriginalSource == GP_AXIS_2)
            {
                //save config
                App.mylsrSdk.SetSetting(10, 1);
            }
        }

        private void AllowSlider_P_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!_bInit)
            {
                return;
            }

            //save config
            int nRange = (int)AllowSlider_P.Value;
            App.mylsrSdk.SetSetting(11, 20 * nRange);
        }

        private void BtnFullScreen_Click(object sender, RoutedEventArgs e)
        {
            //have to wait back image complete
            if (BtnFullScreen.CheckedState == true)
            {
                ((RowDefinitionExtended)LayoutRoot.RowDefinitions[0]).Visible = false;
                BtnSanLeft.Visibility = Visibility.Collapsed;
                BtnBackLeft.Visibility = Visibility.Collapsed;
                BtnSanRight.Visibility = Visibility.Collapsed;
                BtnBackRight.Visibility = Visibility.Collapsed;
                BtnLeft.IsHitTestVisible = false;
                BtnRight.IsHitTestVisible = false;
                //resize all the window
                double dbMaxWidth = SystemParameters.WorkArea.Width;
                Width = dbMaxWidth;
                Left = 1;
                //refresh the image
                App.mylsrSdk.RefreshPos(0, 0);
            }
            else
            {
                //resize all the window
                ((RowDefinitionExtended)LayoutRoot.RowDefinitions[0]).Visible = true;
                BtnSanLeft.Visibility = Visibility.Visible;
                BtnBackLeft.Visibility = Visibility.Visible;
                BtnSanRight.Visibility = Visibility.Visible;
                BtnBackRight.Visibility = Visibility.Visible;
                BtnLeft.IsHitTestVisible = true;
                BtnRight.IsHitTestVisible = true;
                // The restore uses _dbOldWndWidth and _dbOldWndLeft, which must already hold the
                // normal size and position before full screen is left.
                Width = _dbOldWndWidth;
                Left = _dbOldWndLeft;
                //refresh the image
                App.mylsrSdk.RefreshPos(0, 1);
            }
        }

        private void BtnFullScreen_A_Click(object sender, RoutedEventArgs e)
        {
            //have to wait back image complete
            if (_Busy)
            {
                return;
            }
            _Busy = true;

            // Only the top row is hidden here; the per-foot buttons stay as they are.
            if (BtnFullScreen_A.CheckedState == true)
            {
                ((RowDefinitionExtended)LayoutRoot.RowDefinitions[0]).Visible = false;
                //resize all the window
                double dbMaxWidth = SystemParameters.WorkArea.Width;
                Width = dbMaxWidth;
                Left = 1;
                //refresh the image
                App.mylsrSdk.RefreshPos(1, 0);
            }
            else
            {
                ((RowDefinitionExtended)LayoutRoot.RowDefinitions[0]).Visible = true;
                //resize all the window
                Width = _dbOldWndWidth;
                Left = _dbOldWndLeft;
                //refresh the image
                App.mylsrSdk.RefreshPos(1, 1);
            }

            _Busy = false;
        }
        #endregion

        #region window event
        //drags the window with the click left button
        private void DragWindow(object sender, MouseButtonEventArgs e)
        {
            // DragMove only works while the left mouse button is pressed, so this handler must be
            // attached to a left-button-down event.
            DragMove();
        }

        //close the window
        private void CloseMainWnd(object sender, RoutedEventArgs e)
        {
            // Closing is ignored while an operation is running or before initialization completes.
            if (_Busy)
            {
                return;
            }

            if (!_bInit)
            {
                return;
            }

            Close();
        }

        private void Window_LocationChanged(object sender, EventArgs e)
        {
            //set tool location
            App.mylsrSdk.Update3DToolLocation();
        }

        //mini the window
        private void MiniWnd(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        private void GP_View_Checked(object sender, ISRoutedEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }

            // Only view1 and view2 write setting 12.
            if (e.OriginalSource == view1)
            {
                App.mylsrSdk.SetSetting(12, 0);
            }
            else if (e.OriginalSource == view2)
            {
                App.mylsrSdk.SetSetting(12, 1);
            }
        }
        #endregion

        #region scan 3d view change
        private void Scanmenu1_Click(object sender, ISRoutedEventArgs e)
        {
            App.mylsrSdk.Scan3DViews(0);
        }

        private void ScanDorsal_Click(object sender, ISRoutedEventArgs e)
        {
            App.mylsrSdk.Scan3DViews(5);
        }

        private void Scanmenu2_Click(object sender, ISRoutedEventArgs e)
        {
            App.mylsrSdk.Scan3DViews(1);
        }

        private void Scanmenu3_Click(object sender, ISRoutedEventArgs e)
        {
            App.mylsrSdk.Scan3DViews(2);
        }

        private void Scanmenu4_Click(object sender, ISRoutedEventArgs e)
        {
            App.mylsrSdk.Scan3DViews(3);
        }

        private void Scanmenu5_Click(object sender, ISRoutedEventArgs e)
        {
            App.mylsrSdk.Scan3DViews(4);
        }
        #endregion

        #region analysis annotate
        private void BtnAnnotate_Click(object sender, RoutedEventArgs e)
        {
            if (_Busy)
            {
                return;
            }
            _Busy = true;

            // The result is saved before the annotation window opens.
            App.mylsrSdk.SaveResult(100, 1, 1);
            //new annotate window
            AnotateWnd AnnotationWnd = new AnotateWnd();
            //father is the scan window
            AnnotationWnd.SetFather(0);
            // ShowDialog blocks until the annotation window closes, so _Busy stays true that whole
            // time and the other _Busy-guarded handlers are ignored.
            AnnotationWnd.ShowDialog();

            _Busy = false;
        }
        #endregion

        #region measure foot
        private void BtnMeasureLeft_Click(object sender, RoutedEventArgs e)
        {
            if (_Busy)
            {
                return;
            }
            _Busy = true;


            // Measuring the left foot alone hides everything for the right foot. It also disables
            // annotation and clears Has3DFileLR until the mode is left.
            if (BtnMeasureLeft.CheckedState == true)
            {
                BtnAnnotate.IsEnabled = false;
                hScanWnd.AllBtnEnable.Has3DFileLR = false;
                BtnMeasureRight.Visibility = Visibility.Collapsed;
                BtnRight_A.Visibility = Visibility.Collapsed;
                // The left landmark list is only shown when annotation is enabled.
                if (hScanWnd.AllBtnEnable.AnnotateEnable)
                {
                    scrollviewLM_L.Visibility = Visibility.Visible;
                }
                else
                {
                    scrollviewLM_L.Visibility = Visibility.Hidden;
                }                
                scrollviewLM_R.Visibility = Visibility.Hidden;
                D3ViewRight_A.Visibility = Visibility.Hidden;
                // Foot_Visible_Left is indexed 0 to 4 with a fixed count, so it must hold at least
                // five items.
                for (int i = 0; i < 5; i++)
                {
                    Foot_Visible_Left[i].ItemLeftSeeVisibility = true;
                }
                for (int i = 0; i < Foot_Collection_L.Count; i++)
                {
                    Foot_Collection_L[i].ItemLeftSeeVisibility = true;
                }
                for (int i = 0; i < Foot_Collection_W.Count; i++)
                {
                    Foot_Collection_W[i].ItemLeftSeeVisibility = true;
                }
                for (int i = 0; i < Foot_Collection_H.Count; i++)
                {
                    Foot_Collection_H[i].ItemLeftSeeVisibility = true;
                }
                for (int i = 0; i < Foot_Collection_A.Count; i++)
                {
                    Foot_Collection_A[i].ItemLeftSeeVisibility = true;
                }
                for (int i = 0; i < Foot_Collection_G.Count; i++)
                {
                    Foot_Collection_G[i].ItemLeftSeeVisibility = true;
                }
                ((ColumnDefinitionExtended)ThreeDLayoutRoot.ColumnDefinitions[3]).Visible = false;
                ((RowDefinitionExtended)LayoutRoot.RowDefinitions[0]).Visible = false;
                App.mylsrSdk.RefreshPos(1, 0);
            }
            else
            {
                BtnAnnotate.IsEnabled = true;
                // Leaving the mode restores Has3DFileLR from _bHasFootLR instead of setting it to
                // true.
                hScanWnd.AllBtnEnable.Has3DFileLR = _bHasFootLR;
                BtnMeasureRight.Visibility = Visibility.Visible;
                BtnRight_A.Visibility = Visibility.Visible;
                // Both landmark lists are hidden on exit, whatever the annotation state.
                scrollviewLM_L.Visibility = Visibility.Hidden;
                scrollviewLM_R.Visibility = Visibility.Hidden;
                D3ViewRight_A.Visibility = Visibility.Visible;
                for (int i = 0; i < 5; i++)
                {
                    Foot_Visible_Left[i].ItemLeftSeeVisibility = false;
                }
                for (int i = 0; i < Foot_Collection_L.Count; i++)
                {
                    Foot_Collection_L[i].ItemLeftSeeVisibility = false;
                }
                for (int i = 0; i < Foot_Collection_W.Count; i++)
                {
                    Foot_Collection_W[i].ItemLeftSeeVisibility = false;
                }
                for (int i = 0; i < Foot_Collection_H.Count; i++)
                {
                    Foot_Collection_H[i].ItemLeftSeeVisibility = false;
                }
                for (int i = 0; i < Foot_Collection_A.Count; i++)
                {
                    Foot_Collection_A[i].ItemLeftSeeVisibility = false;
                }
                for (int i = 0; i < Foot_Collection_G.Count; i++)
                {
                    Foot_Collection_G[i].ItemLeftSeeVisibility = false;
                }
                ((ColumnDefinitionExtended)ThreeDLayoutRoot.ColumnDefinitions[3]).Visible = true;
                ((RowDefinitionExtended)LayoutRoot.RowDefinitions[0]).Visible = true;
                App.mylsrSdk.RefreshPos(1, 1);
            }
            _Busy = false;
        }

        private void BtnMeasureRight_Click(object sender, RoutedEventArgs e)
        {
            if (_Busy)
            {
                return;
            }
            _Busy = true;

            // The mirror of left-foot measuring: the left side is hidden and column 1 is
            // collapsed.
            if (BtnMeasureRight.CheckedState == true)
            {
                BtnAnnotate.IsEnabled = false;
                hScanWnd.AllBtnEnable.Has3DFileLR = false;
                BtnMeasureLeft.Visibility = Visibility.Collapsed;
                BtnLeft_A.Visibility = Visibility.Collapsed;
                if (hScanWnd.AllBtnEnable.AnnotateEnable)
                {
                    scrollviewLM_R.Visibility = Visibility.Visible;
                }
                else
                {
                    scrollviewLM_R.Visibility = Visibility.Hidden;
                }                
                // Unlike the left-foot mode, scrollviewLM_L is not changed here.
                D3ViewLeft_A.Visibility = Visibility.Hidden;
                ((ColumnDefinitionExtended)ThreeDLayoutRoot.ColumnDefinitions[1]).Visible = false;
                // Foot_Visible_Right is indexed 0 to 4 with a fixed count, so it must hold at
                // least five items.
                for (int i = 0; i < 5; i++)
                {
                    Foot_Visible_Right[i].ItemRightSeeVisibility = true;
                }
                for (int i = 0; i < Foot_Collection_L.Count; i++)
                {
                    Foot_Collection_L[i].ItemRightSeeVisibility = true;
                }
                for (int i = 0; i < Foot_Collection_W.Count; i++)
                {
                    Foot_Collection_W[i].ItemRightSeeVisibility = true;
                }
                for (int i = 0; i < Foot_Collection_H.Count; i++)
                {
                    Foot_Collection_H[i].ItemRightSeeVisibility = true;
                }
                for (int i = 0; i < Foot_Collection_A.Count; i++)
                {
                    Foot_Collection_A[i].ItemRightSeeVisibility = true;
                }
                for (int i = 0; i < Foot_Collection_G.Count; i++)
                {
                    Foot_Collection_G[i].ItemRightSeeVisibility = true;
                }
                ((RowDefinitionExtended)LayoutRoot.RowDefinitions[0]).Visible = false;
                App.mylsrSdk.RefreshPos(1, 0);
            }
            else
            {
                BtnAnnotate.IsEnabled = true;
                // Has3DFileLR is restored from _bHasFootLR, which matches the exit from the
                // left-foot mode.
                hScanWnd.AllBtnEnable.Has3DFileLR = _bHasFootLR;
                BtnMeasureLeft.Visibility = Visibility.Visible;
                BtnLeft_A.Visibility = Visibility.Visible;
                // Only the right landmark list is hidden on exit.
                scrollviewLM_R.Visibility = Visibility.Hidden;                
                D3ViewLeft_A.Visibility = Visibility.Visible;
                ((ColumnDefinitionExtended)ThreeDLayoutRoot.ColumnDefinitions[1]).Visible = true;
                for (int i = 0; i < 5; i++)
                {
                    Foot_Visible_Right[i].ItemRightSeeVisibility = false;
                }
                for (int i = 0; i < Foot_Collection_L.Count; i++)
                {
                    Foot_Collection_L[i].ItemRightSeeVisibility = false;
                }
                for (int i = 0; i < Foot_Collection_W.Count; i++)
                {
                    Foot_Collection_W[i].ItemRightSeeVisibility = false;
                }
                for (int i = 0; i < Foot_Collection_H.Count; i++)
                {
                    Foot_Collection_H[i].ItemRightSeeVisibility = false;
                }
                for (int i = 0; i < Foot_Collection_A.Count; i++)
                {
                    Foot_Collection_A[i].ItemRightSeeVisibility = false;
                }
                for (int i = 0; i < Foot_Collection_G.Count; i++)
                {
                    Foot_Collection_G[i].ItemRightSeeVisibility = false;
                }
                ((RowDefinitionExtended)LayoutRoot.RowDefinitions[0]).Visible = true;
                App.mylsrSdk.RefreshPos(1, 1);
            }
            _Busy = false;
        }
        #endregion
    }
}
