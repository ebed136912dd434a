/*
 * Handles the scan window's settings and view controls, forwarding each choice to App.mylsrSdk as
 * a numeric setting id plus value, or as a view or layout index. It also reads one text slot from
 * a named memory-mapped region shared with another process, serialising access through a named
 * mutex stored in App.mutexMMF. Several handlers return early while _bInit is false, so events
 * raised before it is set push no settings. _Busy is raised during the left-foot measure toggle,
 * and CloseMainWnd refuses to close while it is set. The full-screen and measure toggles each pair
 * a layout change with a RefreshPos call so the SDK can reposition its view.
 */
#pragma warning disable 1591

namespace DraviTec
{
    using System;
    using System.IO;
    using System.IO.MemoryMappedFiles;
    using System.Threading;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using Intersoft.Client.Framework;
    using DraviTec.Extended;
    using XPOD.Core;

    public partial class ScanWnd
    {
        /// <summary>
        /// Reads the shared memory_ scan.
        /// </summary>
        /// <param name="nAddressIndex">Index of the n address.</param>
        /// <returns>The result String.</returns>
        public string ReadSharedMemory_Scan(int nAddressIndex)
        {
            String strJSONString = "Empty";
            // The loop only ends after a successful read. While the named mapping is missing it
            // retries every 200 ms with no limit, so the calling thread blocks for as long as the
            // mapping is absent.
            while (true)
            {
                bool bCreateNew_MMF;
                // Each pass disposes the mutex left by the previous pass or call before creating a
                // new handle to the same named mutex.
                App.mutexMMF?.Dispose();
                // With initiallyOwned true, ownership is granted only when this call creates the
                // mutex, reported through bCreateNew_MMF. If another process already created it,
                // the WaitOne below acquires it instead.
                App.mutexMMF = new Mutex(true, "ELDELIN_Master_MMF_Mutex", out bCreateNew_MMF);
                if (!bCreateNew_MMF)
                {
                    App.mutexMMF.WaitOne();
                }

                // The view covers the first 1 MiB of the mapping, so every slot read below must
                // lie inside that range.
                long lCapacity = 1024 * 1024;

                try
                {
                    // Create a random access view
                    using (var mmf = MemoryMappedFile.OpenExisting("ELDELIN_Master_MemoryMappedFile"))
                    using (MemoryMappedViewAccessor accessor = mmf.CreateViewAccessor(0, lCapacity))
                    {
                        int nCount = 0;
                        // Slots are 255 bytes apart starting at offset 100. The first 4 bytes of a
                        // slot hold a byte count, and the text starts 4 bytes later. For index 2,
                        // the count is read at 100 + 510 = 610 and the text at 614.
                        accessor.Read<int>(100 + (nAddressIndex * 255), out nCount);

                        // The buffer is sized from the stored count as-is, so a count of zero
                        // yields an empty string.
                        byte[] buffer = new byte[nCount];
                        accessor.ReadArray(104 + (nAddressIndex * 255), buffer, 0, nCount);

                        // Encoding.Unicode is UTF-16 little-endian at two bytes per character, so
                        // a count of 10 decodes to 5 characters.
                        strJSONString = System.Text.Encoding.Unicode.GetString(buffer);

                        // Release
                        App.mutexMMF.ReleaseMutex();
                    }
                }
                catch (FileNotFoundException)
                {
                    // OpenExisting throws FileNotFoundException while the mapping does not exist
                    // yet. The mutex is released before sleeping so other holders are not blocked
                    // during the wait.
                    App.mutexMMF.ReleaseMutex();
                    
                    Thread.Sleep(200);

                    continue;
                }
                break;
            }

            return strJSONString;
        }

        #region Shoe

        //脚印Format
        private void GP_Format_Checked(object sender, ISRoutedEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }
            // GP_Format_1 through GP_Format_6 map to values 0 through 5 of setting 8. Each match
            // returns at once.
            if (e.OriginalSource == this.GP_Format_1)
            {
                App.mylsrSdk.SetSetting(8, 0);
                return;
            }
            if (e.OriginalSource == this.GP_Format_2)
            {
                App.mylsrSdk.SetSetting(8, 1);
                return;
            }
            if (e.OriginalSource == this.GP_Format_3)
            {
                App.mylsrSdk.SetSetting(8, 2);
                return;
            }
            if (e.OriginalSource == this.GP_Format_4)
            {
                App.mylsrSdk.SetSetting(8, 3);
                return;
            }
            if (e.OriginalSource == this.GP_Format_5)
            {
                App.mylsrSdk.SetSetting(8, 4);
                return;
            }
            if (e.OriginalSource == this.GP_Format_6)
            {
                App.mylsrSdk.SetSetting(8, 5);
                return;
            }
            // A Checked event from any other source falls back to value 0, the same as
            // GP_Format_1.
            App.mylsrSdk.SetSetting(8, 0);
        }
        /// <summary>
        /// Handles the Checked event of the GP_MeasureMethod control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">/// The <see cref="ISRoutedEventArgs"/> instance containing the event data.</param>
        private void GP_MeasureMethod_Checked(object sender, ISRoutedEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }
            // Setting 43 is binary: GP_MeasureMethod_1 sends 0, and any other source sends 1.
            if (e.OriginalSource == GP_MeasureMethod_1)
            {
                App.mylsrSdk.SetSetting(43, 0);
                return;
            }
            App.mylsrSdk.SetSetting(43, 1);
        }
        //分析/自动
        private void Analyze_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }
            // Checking the analyze option enables the QR and shoe selectors and sets _nANALYZE to
            // 1. Only tab indices 0 to 3 change the navigation title; any other index leaves it as
            // it was.
            if (AnalyzeSelect.CheckedState == true)
            {
                QRSelect.IsEnabled = true;
                ShoeSelect.IsEnabled = true;
                _nANALYZE = 1;
                AnalyzeLabel.Visibility = System.Windows.Visibility.Visible;
                if (MyTab.SelectedIndex == 0)
                {
                    NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanRefScan);

                }
                else if (MyTab.SelectedIndex == 1)
                {
                    NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanObjScan);

                }
                else if (MyTab.SelectedIndex == 2)
                {
                    NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanFootshapeScan);

                }
                else if (MyTab.SelectedIndex == 3)
                {
                    NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eDOE_TabName);

                }
            }
            else
            {
                // Turning analysis off also unchecks ShoeSelect, so the iSelect computed below
                // cannot reach 2 in this case.
                QRSelect.IsEnabled = false;
                QRSelect.CheckedState = false;
                ShoeSelect.IsEnabled = false;
                ShoeSelect.CheckedState = false;

                _nANALYZE = 0;
                AnalyzeLabel.Visibility = System.Windows.Visibility.Collapsed;
                ShoeSelectLabel.Visibility = System.Windows.Visibility.Collapsed;
            }

            // iSelect ends as the highest checked stage: Analyze is 1, Shoe is 2, RxForm is 3, and
            // later checks override earlier ones. For example, with Analyze and RxForm checked,
            // iSelect is 3.
            int iSelect = 0;
            if (AnalyzeSelect.CheckedState == true)
                iSelect = 1;
            if (ShoeSelect.CheckedState == true)
                iSelect = 2;
            if (RxFormSelect.CheckedState == true)
                iSelect = 3;

            // If the chosen stage does not go past m_nSelectIndex, the forward button becomes a
            // save-to-flow action. Otherwise it becomes next-tab. With m_nSelectIndex 2 and only
            // Analyze checked, 1 ≤ 2 selects the save icon.
            if (iSelect <= m_nSelectIndex)
            {
                BtnForwardPath.Data =  System.Windows.Application.Current.FindResource("save_v2") as GeometryGroup;
                BtnForward.ToolTip = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eSaveToFlow);
            }
            else
            {
                BtnForwardPath.Data =  System.Windows.Application.Current.FindResource("nextv2") as GeometryGroup;
                BtnForward.ToolTip = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eNextTab);
            }

            // The title is set again from the current tab so it is refreshed in the unchecked
            // branch too.
            if (MyTab.SelectedIndex == 0)
            {
                NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanRefScan);

            }
            else if (MyTab.SelectedIndex == 1)
            {
                NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanObjScan);

            }
            else if (MyTab.SelectedIndex == 2)
            {
                NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanFootshapeScan);

            }
            else if (MyTab.SelectedIndex == 3)
            {
                NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eDOE_TabName);

            }
            // The SDK receives the final on/off state after all UI changes, using _nANALYZE as 0
            // or 1.
            App.mylsrSdk.SetSetting((int)TECHNICAL_SETTING.eAnalyze_ON_OFF, _nANALYZE);
        }
        //穿鞋空隙
        private void AllowSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!_bInit)
            {
                return;
            }
            // The slider value is scaled by 100 and truncated toward zero before being sent as
            // setting 3. For example, 0.257 becomes 25.
            int nLevel = (int)(AllowSlider.Value * 100);
            App.mylsrSdk.SetSetting(3, nLevel);
        }

        /// <summary>
        /// Handles the Checked event of the GP_UNIT control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ISRoutedEventArgs"/> instance containing the event data.</param>
        private void GP_UNIT_Checked(object sender, ISRoutedEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }
            // Setting 1 takes 0 for GP_UNIT_1 and 1 for GP_UNIT_2. Any other source sends nothing,
            // unlike the format handler's fallback.
            if (e.OriginalSource == GP_UNIT_1)
            {
                App.mylsrSdk.SetSetting(1, 0);
                return;
            }
            if (e.OriginalSource == GP_UNIT_2)
            {
                App.mylsrSdk.SetSetting(1, 1);
            }
        }
        //鞋号系统
        private void GP_SHOE_SIZE_Checked(object sender, ISRoutedEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }
            // GP_SHOE_SIZE_1 through GP_SHOE_SIZE_5 send values 0 through 4 of setting 2.
            // showSFGap is shown for 1, 2 and 5 and hidden for 3 and 4.
            if (e.OriginalSource == GP_SHOE_SIZE_1)
            {
                showSFGap.Visibility = Visibility.Visible;
                App.mylsrSdk.SetSetting(2, 0);
                return;
            }
            if (e.OriginalSource == GP_SHOE_SIZE_2)
            {
                showSFGap.Visibility = Visibility.Visible;
                App.mylsrSdk.SetSetting(2, 1);
                return;
            }
            if (e.OriginalSource == GP_SHOE_SIZE_3)
            {
                // Hidden, rather than Collapsed, keeps the gap control's layout space so
                // surrounding elements do not shift.
                showSFGap.Visibility = Visibility.Hidden;
                App.mylsrSdk.SetSetting(2, 2);
                return;
            }
            if (e.OriginalSource == GP_SHOE_SIZE_4)
            {

                showSFGap.Visibility = Visibility.Hidden;
                App.mylsrSdk.SetSetting(2, 3);
                return;
            }
            if (e.OriginalSource == GP_SHOE_SIZE_5)
            {
                showSFGap.Visibility = Visibility.Visible;
                App.mylsrSdk.SetSetting(2, 4);
            }
        }
        //个性化视角选项
        private void menu1_Click(object sender, ISRoutedEventArgs e)
        {
            // menu1 to menu5 select analysis views 0 to 4, and Dorsal selects 5. None of these
            // view handlers check _bInit.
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
        /// <summary>
        /// Handles the ValueChanged event of the AllowSlider_P control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedPropertyChangedEventArgs{DOUBLE}"/> instance containing the event data.</param>
        private void AllowSlider_P_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!_bInit)
            {
                return;
            }
            // The slider value is truncated to an integer before being multiplied by 20. For
            // example, 3.7 becomes 3 and sends 60 as setting 11.
            int nLevel = (int)AllowSlider_P.Value;
            App.mylsrSdk.SetSetting(11, 20 * nLevel);
        }
        #endregion

        #region SettingEvent

        /// <summary>
        /// Handles the Click event of the BtnFullScreen control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void BtnFullScreen_Click(object sender, RoutedEventArgs e)
        {
            // Full screen hides the top layout row and the side scan and back buttons, disables
            // hit testing on the left and right buttons, and stretches the window to the work-area
            // width at Left = 1.
            if (BtnFullScreen.CheckedState == true)
            {
                ((RowDefinitionExtended)LayoutRoot.RowDefinitions[0]).Visible = false;
                BtnSanLeft.Visibility = System.Windows.Visibility.Hidden;
                BtnBackLeft.Visibility = System.Windows.Visibility.Hidden;
                BtnSanRight.Visibility = System.Windows.Visibility.Hidden;
                BtnBackRight.Visibility = System.Windows.Visibility.Hidden;
                BtnLeft.IsHitTestVisible = false;
                BtnRight.IsHitTestVisible = false;
                double dbMaxWidth = SystemParameters.WorkArea.Width;
                Width = dbMaxWidth;
                Left = 1;
                // The second argument to RefreshPos is 0 here and 1 when restoring, so the SDK can
                // tell which layout to apply.
                App.mylsrSdk.RefreshPos(0, 0);
            }
            else
            {
                ((RowDefinitionExtended)LayoutRoot.RowDefinitions[0]).Visible = true;
                BtnSanLeft.Visibility = System.Windows.Visibility.Visible;
                BtnBackLeft.Visibility = System.Windows.Visibility.Visible;
                BtnSanRight.Visibility = System.Windows.Visibility.Visible;
                BtnBackRight.Visibility = System.Windows.Visibility.Visible;
                BtnLeft.IsHitTestVisible = true;
                BtnRight.IsHitTestVisible = true;
                // Restoring relies on _dbOldWndWidth and _dbOldWndLeft having been recorded before
                // full screen was entered. They are not set in this handler.
                Width = _dbOldWndWidth;
                Left = _dbOldWndLeft;
                App.mylsrSdk.RefreshPos(0, 1);
            }
        }

        /// <summary>
        /// Handles the Click event of the CloseMainWnd control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void CloseMainWnd(object sender, RoutedEventArgs e)
        {
            // Closing is ignored while a busy operation such as the measure toggle is running, or
            // before initialisation completes.
            if (_Busy == true)
            {
                return;
            }
            if (!_bInit)
            {
                return;
            }
            this.Close();
        }
        private void Window_LocationChanged(object sender, EventArgs e)
        {
            // Each window move is forwarded so the SDK's 3D tool placement follows the window.
            App.mylsrSdk.Update3DToolLocation();
            
        }
        /// <summary>
        /// Handles the Click event of the MiniWnd control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void MiniWnd(object sender, RoutedEventArgs e)
        {
            WindowState = System.Windows.WindowState.Minimized;
        }
        //视图方式
        private void GP_View_Checked(object sender, ISRoutedEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }
            // Setting 12 takes 0 for view1 and 1 for view2. Any other source sends nothing.
            if (e.OriginalSource == view1)
            {
                App.mylsrSdk.SetSetting(12, 0);
                return;
            }
            if (e.OriginalSource == view2)
            {
                App.mylsrSdk.SetSetting(12, 1);
            }
        }
        //个性化视角选项
        private void Scanmenu1_Click(object sender, ISRoutedEventArgs e)
        {
            // Scanmenu1 to Scanmenu5 select scan views 0 to 4, and ScanDorsal selects 5, mirroring
            // the analysis view menu above.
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

        private void BtnMeasureLeft_Click(object sender, RoutedEventArgs e)
        {
            // _Busy acts as a re-entrancy flag and stays set until the end of the handler. While
            // set, this handler and CloseMainWnd both return early.
            if (_Busy != false)
                return;
            _Busy = true;
            // Checking switches to left-foot-only measurement: right-side controls are hidden, and
            // the left landmark list appears only when annotation is enabled.
            if (BtnMeasureLeft.CheckedState == true)
            {
                BtnAnnotate.IsEnabled = false;
                hScanWnd.AllBtnEnable.Has3DFileLR = false;
                BtnMeasureRight.Visibility = System.Windows.Visibility.Hidden;
                BtnRight_A.Visibility = System.Windows.Visibility.Hidden;
                if (hScanWnd.AllBtnEnable.AnnotateEnable)
                    scrollviewLM_L.Visibility = System.Windows.Visibility.Visible;
                else
                    scrollviewLM_L.Visibility = System.Windows.Visibility.Collapsed;
                scrollviewLM_R.Visibility = System.Windows.Visibility.Collapsed;
                D3ViewRight_A.Visibility = System.Windows.Visibility.Collapsed;
                // Exactly the first five entries of Foot_Visible_Left are updated, so that list
                // must hold at least five items.
                for (int i = 0; i < 5; i++)
                {
                    Foot_Visible_Left[i].ItemLeftSeeVisibility = true;
                }

                // Every item in the length, width, height, A and G collections gets its
                // left-visibility flag set, so their bound views show left-foot values.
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
                // Column 3 of the 3D layout and the top row are hidden before RefreshPos(1, 0)
                // tells the SDK about the single-foot layout.
                App.mylsrSdk.RefreshPos(1, 0);
            }
            else
            {
                BtnAnnotate.IsEnabled = true;
                // Has3DFileLR is restored from _bHasFootLR rather than set to true, so both-feet
                // actions stay disabled if no two-foot data was loaded.
                hScanWnd.AllBtnEnable.Has3DFileLR = _bHasFootLR;
                BtnMeasureRight.Visibility = System.Windows.Visibility.Visible;
                BtnRight_A.Visibility = System.Windows.Visibility.Visible;
                scrollviewLM_L.Visibility = System.Windows.Visibility.Collapsed;
                scrollviewLM_R.Visibility = System.Windows.Visibility.Collapsed;
                D3ViewRight_A.Visibility = System.Windows.Visibility.Visible;
                // The unchecked branch reverses every visibility change made above and then calls
                // RefreshPos(1, 1).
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
        #endregion
    }
}
#pragma warning restore 1591
