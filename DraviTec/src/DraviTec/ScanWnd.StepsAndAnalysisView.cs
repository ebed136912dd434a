/*
 * Handles the scan window's toolbar controls and passes the user's choices to App.mylsrSdk. The
 * step toggles (shoe selection, prescription form) update their labels and write a 0/1 setting.
 * They also work out the highest checked step (analyze 1, shoe 2, prescription 3) and compare it
 * with m_nSelectIndex to show either the save or the next icon on the forward button. Other
 * handlers cycle the analysis display mode, store the axis choice, switch full screen, drag the
 * window and open the annotation dialog. Most handlers share the _Busy flag: it is set on entry
 * and cleared at the end, so clicks made meanwhile are dropped.
 */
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
using XPOD.Core;


namespace DraviTec
{
    /// <summary>
    /// ScanWnd.xaml 的交互逻辑
    /// </summary>
    public partial class ScanWnd : Window
    {
        #region button event
        /// <summary>
        /// Toggles the shoe-selection step, then refreshes the forward button and the navigation
        /// title, and finally stores the on/off value in the SDK.
        /// </summary>
        private void ShoeSelect_Click(object sender, RoutedEventArgs e)
        {
            // Until _bInit is set, checked-state changes are ignored, so neither labels nor SDK
            // settings change during setup.
            if (!_bInit)
            {
                return;
            }

            int nType = 0;
            //shoe select
            if (ShoeSelect.CheckedState == true)
            {
                _nSHOESELECT = 1;
                ShoeSelectLabel.Visibility = Visibility.Visible;
                if (MyTab.SelectedIndex == 0)
                {
                    NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanRefScan);
                }
                if (MyTab.SelectedIndex == 1)
                {
                    NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanObjScan);
                }
                if (MyTab.SelectedIndex == 2)
                {
                    NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanFootshapeScan);
                }
                if (MyTab.SelectedIndex == 3)
                {
                    NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eDOE_TabName);//"Prescription Form";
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
                // The checks run in step order and each later one overwrites nType, so it ends as
                // the highest checked step. For example, with analyze and shoe checked and
                // prescription unchecked, nType is 2.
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
            // With nType 2 and m_nSelectIndex 2, 2 <= 2 gives the save icon and tooltip. With
            // m_nSelectIndex 1 it gives the next-tab icon.
            if (nType <= m_nSelectIndex)
            {
                BtnForwardPath.Data = Application.Current.FindResource("save_v2") as GeometryGroup;
                BtnForward.ToolTip = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eSaveToFlow);
            }
            else
            {
                BtnForwardPath.Data = Application.Current.FindResource("nextv2") as GeometryGroup;
                BtnForward.ToolTip = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eNextTab);
            }

            // The title is set again from the current tab even when the shoe box is unchecked.
            // Tabs outside 0 to 3 keep their previous text.
            if (MyTab.SelectedIndex == 0)
            {
                NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanRefScan);
            }
            if (MyTab.SelectedIndex == 1)
            {
                NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanObjScan);
            }
            if (MyTab.SelectedIndex == 2)
            {
                NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanFootshapeScan);
            }
            if (MyTab.SelectedIndex == 3)
            {
                NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eDOE_TabName);//"Prescription Form";
            }

            // _nSHOESELECT is written last, after all UI updates, and holds only 0 or 1.
            App.mylsrSdk.SetSetting((int)TECHNICAL_SETTING.eShoSelect_ON_OFF, _nSHOESELECT);
        }

        /// <summary>
        /// Toggles the prescription-form step and applies the same forward-button and title logic
        /// as the shoe toggle, guarded by both _bInit and _Busy.
        /// </summary>
        private void RxForm_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }

            if (_Busy)
            {
                return;
            }
            // Any prescription click that arrives while this flag is set returns at once without
            // changing anything.
            _Busy = true;

            int nType = 0;
            //Pres form
            if (RxFormSelect.CheckedState == true)
            {
                _nRxForm = 1;
                // Setting 7 receives the same 0/1 value as _nRxForm. The unchecked branch writes 0
                // the same way.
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

            if (nType <= m_nSelectIndex)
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
            {
                NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanRefScan);
            }
            if (MyTab.SelectedIndex == 1)
            {
                NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanObjScan);
            }
            if (MyTab.SelectedIndex == 2)
            {
                NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanFootshapeScan);
            }
            if (MyTab.SelectedIndex == 3)
            {
                NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eDOE_TabName);//"Prescription Form";
            }

            _Busy = false;
        }

        /// <summary>
        /// Asks the SDK to move to the next analysis display mode and shows the icon for the mode
        /// it reports.
        /// </summary>
        private void BtnDisplay_A_Click(object sender, RoutedEventArgs e)
        {
            if (_Busy)
            {
                return;
            }
            _Busy = true;

            int iStatus = 0;
            // The SDK returns the resulting mode in iStatus. Only 0, 1 and 2 have icons, and any
            // other value leaves the current icon unchanged.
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
        /// Saves the chosen axis option once initialization is done.
        /// </summary>
        private void GP_Axis_Checked(object sender, ISRoutedEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }

            // OriginalSource tells which radio button raised the event. GP_AXIS_1 stores 0 and
            // GP_AXIS_2 stores 1 in setting 10. Events from any other source write nothing.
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

        private void BtnFullScreen_A_Click(object sender, RoutedEventArgs e)
        {
            //have to wait back image complete
            if (_Busy)
            {
                return;
            }
            _Busy = true;

            // Checking hides the first layout row, widens the window to the full work-area width
            // and moves it to x = 1. Unchecking restores the width and left position saved in
            // _dbOldWndWidth and _dbOldWndLeft, which this handler never writes itself.
            if (BtnFullScreen_A.CheckedState == true)
            {
                ((RowDefinitionExtended)LayoutRoot.RowDefinitions[0]).Visible = false;
                //resize all the window
                double dbMaxWidth = SystemParameters.WorkArea.Width;
                Width = dbMaxWidth;
                // After the window is resized, RefreshPos is called with 0 for full screen and 1
                // for normal, so the SDK can redraw the image for the new size.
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
            // DragMove works only while the left mouse button is pressed, so this handler has to
            // be attached to a left-button-down event.
            DragMove();
        }

        #endregion

        #region scan 3d view change
        #endregion

        #region analysis annotate
        private void BtnAnnotate_Click(object sender, RoutedEventArgs e)
        {
            if (_Busy)
            {
                return;
            }
            _Busy = true;

            // The SaveResult call finishes before the annotation window is created.
            App.mylsrSdk.SaveResult(100, 1, 1);
            //new annotate window
            AnotateWnd AnnotationWnd = new AnotateWnd();
            //father is the scan window
            AnnotationWnd.SetFather(0);
            // ShowDialog blocks until the dialog closes. _Busy therefore stays set for the
            // dialog's whole lifetime, and other guarded buttons do nothing until it closes.
            AnnotationWnd.ShowDialog();

            _Busy = false;
        }
        #endregion

        #region measure foot
        #endregion
    }
}
