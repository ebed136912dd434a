/*
 * Event handlers for the scan window's measurement and landmark grids, plus a few settings
 * toggles. They turn grid selections and visibility checkboxes into calls on App.mylsrSdk.
 * Measurement calls use one flat index, and where a side argument is passed, 0 is the left foot
 * and 1 is the right. Several handlers share the _Busy flag so a call that arrives while another
 * holds it is dropped, and the settings handlers also wait for _bInit. The right-only measure mode
 * rearranges the layout and sets the right-side visibility flag on every row of every grid
 * collection.
 */
namespace DraviTec {
    using System;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;


    using System.Windows.Resources;
    using System.Windows.Threading;
    using DraviTec.Extended;
    using System.Windows.Interop;
    using System.IO.Ports;
    using System.Security.Permissions;

    public partial class ScanWnd : Window {
        /// <summary>
        /// Switches between the normal two-foot layout and a right-only measure layout. When
        /// checked it hides the left measure button, the left 3D view, column 1 of ThreeDLayoutRoot
        /// and row 0 of LayoutRoot. It disables annotation, marks every row as showing its
        /// right-side value and calls RefreshPos(1, 0). Unchecking reverses each step and calls
        /// RefreshPos(1, 1).
        /// </summary>
        private void BtnMeasureRight_Click(object sender, RoutedEventArgs e) {
            // Re-entrant calls return at once, without changing the layout, while _Busy is set by
            // this or another handler.
            if (_Busy) return;
            _Busy = true;

            if (BtnMeasureRight.CheckedState == true) {
                this.BtnAnnotate.IsEnabled = false;
                // Cleared while the right-only view is active, and restored from _bHasFootLR on
                // uncheck, so _bHasFootLR must hold the value to go back to.
                hScanWnd.AllBtnEnable.Has3DFileLR = false;

                this.BtnMeasureLeft.Visibility = System.Windows.Visibility.Hidden;
                this.BtnLeft_A.Visibility = System.Windows.Visibility.Hidden;                

                // The right landmark list is shown only when annotation is enabled; otherwise it
                // is collapsed.
                if (hScanWnd.AllBtnEnable.AnnotateEnable) {
                    this.scrollviewLM_R.Visibility = System.Windows.Visibility.Visible;
                } else {
                    this.scrollviewLM_R.Visibility = System.Windows.Visibility.Collapsed;
                }
                this.D3ViewLeft_A.Visibility = System.Windows.Visibility.Collapsed;

                ((ColumnDefinitionExtended)ThreeDLayoutRoot.ColumnDefinitions[1]).Visible = false;

                // Foot_Visible_Right is indexed 0 to 4 directly, so it needs at least five
                // entries. The see handlers below use these entries as the group switches for L,
                // W, H, A and G in that order.
                for (int Index = 0; Index < 5; Index++) {
                    Foot_Visible_Right[Index].ItemRightSeeVisibility = true;
                }
                for (int Index = 0; Index < Foot_Collection_L.Count; Index++) {
                    Foot_Collection_L[Index].ItemRightSeeVisibility = true;
                }
                for (int Index = 0; Index < Foot_Collection_W.Count; Index++) {
                    Foot_Collection_W[Index].ItemRightSeeVisibility = true;
                }
                for (int Index = 0; Index < Foot_Collection_H.Count; Index++) {
                    Foot_Collection_H[Index].ItemRightSeeVisibility = true;
                }
                for (int Index = 0; Index < Foot_Collection_A.Count; Index++) {
                    Foot_Collection_A[Index].ItemRightSeeVisibility = true;
                }
                for (int Index = 0; Index < Foot_Collection_G.Count; Index++) {
                    Foot_Collection_G[Index].ItemRightSeeVisibility = true;
                }

                ((RowDefinitionExtended)LayoutRoot.RowDefinitions[0]).Visible = false;

                App.mylsrSdk.RefreshPos(1, 0);
            } else {
                this.BtnAnnotate.IsEnabled = true;
                hScanWnd.AllBtnEnable.Has3DFileLR = _bHasFootLR;

                this.BtnMeasureLeft.Visibility = System.Windows.Visibility.Visible;
                this.BtnLeft_A.Visibility = System.Windows.Visibility.Visible;

                this.scrollviewLM_R.Visibility = System.Windows.Visibility.Collapsed;

                this.D3ViewLeft_A.Visibility = System.Windows.Visibility.Visible;

                ((ColumnDefinitionExtended)ThreeDLayoutRoot.ColumnDefinitions[1]).Visible = true;

                for (int Index = 0; Index < 5; Index++) {
                    Foot_Visible_Right[Index].ItemRightSeeVisibility = false;
                }
                for (int Index = 0; Index < Foot_Collection_L.Count; Index++) {
                    Foot_Collection_L[Index].ItemRightSeeVisibility = false;
                }
                for (int Index = 0; Index < Foot_Collection_W.Count; Index++) {
                    Foot_Collection_W[Index].ItemRightSeeVisibility = false;
                }
                for (int Index = 0; Index < Foot_Collection_H.Count; Index++) {
                    Foot_Collection_H[Index].ItemRightSeeVisibility = false;
                }
                for (int Index = 0; Index < Foot_Collection_A.Count; Index++) {
                    Foot_Collection_A[Index].ItemRightSeeVisibility = false;
                }
                for (int Index = 0; Index < Foot_Collection_G.Count; Index++) {
                    Foot_Collection_G[Index].ItemRightSeeVisibility = false;
                }

                ((RowDefinitionExtended)LayoutRoot.RowDefinitions[0]).Visible = true;

                App.mylsrSdk.RefreshPos(1, 1);
            }
            _Busy = false;
        }

        /// <summary>
        /// Highlights the chosen left-foot landmark. Every row's image is first reset to state 0,
        /// then the selected row is set to state 1. The row number is then turned into the SDK
        /// landmark number and sent with side 0.
        /// </summary>
        private void gvLandmarker_L_SelectionChanged(object sender, Intersoft.Client.UI.Data.UXGridViewSelectionChangedEventArgs e) {
            int index = gvLandmarker_L.SelectedIndex;
            // A cleared selection (-1) or a row past the end of the collection returns before any
            // image or highlight is touched.
            if ((index < 0) || (index > LandMarkerSelect_Collection_L.Count - 1)) {
                return;
            }
            for (int j = 0; j < LandMarkerSelect_Collection_L.Count; j++) {
                LandMarkerSelect_Collection_L[j].SetLandMarkerImageByState(0);
            }
            LandMarkerSelect_Collection_L[index].SetLandMarkerImageByState(1);

            // Rows 0 to 22 pass through unchanged, but rows 23 to 31 are permuted: 23→25, 24→28,
            // 25→29, 26→30, 27→31, 28→23, 29→24, 30→26, 31→27. Each test reads SelectedIndex
            // rather than index, so the mappings never chain; row 23 stays 25 and is not remapped
            // again by the test for 25.
            if (gvLandmarker_L.SelectedIndex == 23) {
                index = 25;
            }
            if (gvLandmarker_L.SelectedIndex == 24) {
                index = 28;
            }
            if (gvLandmarker_L.SelectedIndex == 25) {
                index = 29;
            }
            if (gvLandmarker_L.SelectedIndex == 26) {
                index = 30;
            }
            if (gvLandmarker_L.SelectedIndex == 27) {
                index = 31;
            }

            if (gvLandmarker_L.SelectedIndex == 28) {
                index = 23;
            }
            if (gvLandmarker_L.SelectedIndex == 29) {
                index = 24;
            }
            if (gvLandmarker_L.SelectedIndex == 30) {
                index = 26;
            }
            if (gvLandmarker_L.SelectedIndex == 31) {
                index = 27;
            }
            App.mylsrSdk.SetLandMarkerHighlight(index, 0);
        }

        /// <summary>
        /// Same as the left handler, with the same row permutation, but for the right grid, and it
        /// sends side 1.
        /// </summary>
        private void gvLandmarker_R_SelectionChanged(object sender, Intersoft.Client.UI.Data.UXGridViewSelectionChangedEventArgs e) {
            int index = gvLandmarker_R.SelectedIndex;
            if ((index < 0) || (index > LandMarkerSelect_Collection_R.Count - 1)) {
                return;
            }
            for (int j = 0; j < LandMarkerSelect_Collection_R.Count; j++) {
                LandMarkerSelect_Collection_R[j].SetLandMarkerImageByState(0);
            }
            LandMarkerSelect_Collection_R[index].SetLandMarkerImageByState(1);

            if (gvLandmarker_R.SelectedIndex == 23) {
                index = 25;
            }
            if (gvLandmarker_R.SelectedIndex == 24) {
                index = 28;
            }
            if (gvLandmarker_R.SelectedIndex == 25) {
                index = 29;
            }
            if (gvLandmarker_R.SelectedIndex == 26) {
                index = 30;
            }
            if (gvLandmarker_R.SelectedIndex == 27) {
                index = 31;
            }

            if (gvLandmarker_R.SelectedIndex == 28) {
                index = 23;
            }
            if (gvLandmarker_R.SelectedIndex == 29) {
                index = 24;
            }
            if (gvLandmarker_R.SelectedIndex == 30) {
                index = 26;
            }
            if (gvLandmarker_R.SelectedIndex == 31) {
                index = 27;
            }
            App.mylsrSdk.SetLandMarkerHighlight(index, 1);
        }

        /// <summary>
        /// Applies the five left group switches to every measurement row and to the SDK.
        /// Foot_Visible_Left[0..4] drive groups L, W, H, A and G. The SDK index order differs from
        /// grid order: L0-4 = 0-4, W0-3 = 5-8, H0-8 = 9-17, A0-1 = 18-19, G0-4 = 20-24, A2 = 25, W4
        /// = 26, G5 = 27, H9 = 28, L5-9 = 29-33, L10-12 = 34-36, W5-9 = 37-41, G6-8 = 42-44. The
        /// collections therefore need at least 13 L, 10 W, 10 H, 3 A and 9 G rows.
        /// </summary>
        private void Foot_LeftSee_Clicked(object sender, RoutedEventArgs e) {
            bool Visible = Foot_Visible_Left[0].ItemLeftSee;
            int Index = 0;

            for (int j = 0; j < 5; j++) {
                // Each row's flag is set to its group switch before the SDK is told, so the grid
                // and the 3D view agree.
                Foot_Collection_L[j].ItemLeftSee = Visible;
                int iVisible = Visible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(Index + j, iVisible, 0);
            }
            Index = Index + 5;

            Visible = Foot_Visible_Left[1].ItemLeftSee;
            for (int j = 0; j < 4; j++) {
                Foot_Collection_W[j].ItemLeftSee = Visible;
                int iVisible = Visible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(Index + j, iVisible, 0);
            }
            Index = Index + 4;

            Visible = Foot_Visible_Left[2].ItemLeftSee;
            for (int j = 0; j < 9; j++) {
                Foot_Collection_H[j].ItemLeftSee = Visible;
                int iVisible = Visible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(Index + j, iVisible, 0);
            }
            Index = Index + 9;

            Visible = Foot_Visible_Left[3].ItemLeftSee;
            for (int j = 0; j < 2; j++) {
                Foot_Collection_A[j].ItemLeftSee = Visible;
                int iVisible = Visible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(Index + j, iVisible, 0);
            }
            Index = Index + 2;

            Visible = Foot_Visible_Left[4].ItemLeftSee;
            for (int j = 0; j < 5; j++) {
                Foot_Collection_G[j].ItemLeftSee = Visible;
                int iVisible = Visible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(Index + j, iVisible, 0);
            }
            Index = Index + 5;

            // From here single rows follow, each placed after the first block of groups. With
            // Index at 25, A2 gets 25, W4 gets 26, G5 gets 27 and H9 gets 28.
            Visible = Foot_Visible_Left[3].ItemLeftSee;
            Foot_Collection_A[2].ItemLeftSee = Visible;
            int ivisible1 = Visible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(Index, ivisible1, 0);
            Index = Index + 1;

            Visible = Foot_Visible_Left[1].ItemLeftSee;
            Foot_Collection_W[4].ItemLeftSee = Visible;
            int ivisible2 = Visible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(Index, ivisible2, 0);
            Index = Index + 1;

            Visible = Foot_Visible_Left[4].ItemLeftSee;
            Foot_Collection_G[5].ItemLeftSee = Visible;
            int ivisible3 = Visible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(Index, ivisible3, 0);
            Index = Index + 1;

            Visible = Foot_Visible_Left[2].ItemLeftSee;
            Foot_Collection_H[9].ItemLeftSee = Visible;
            int ivisible4 = Visible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(Index, ivisible4, 0);
            Index = Index + 1;

            Visible = Foot_Visible_Left[0].ItemLeftSee;
            // Grid rows 5 to 9 go to SDK indices 29 to 33, because Index + j - 5 offsets the row
            // number by the 29 already assigned.
            for (int j = 5; j < 10; j++) {
                Foot_Collection_L[j].ItemLeftSee = Visible;
                int iVisible = Visible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(Index + j - 5, iVisible, 0);
            }
            Index = Index + 5;

            Visible = Foot_Visible_Left[0].ItemLeftSee;
            for (int j = 10; j < 13; j++) {
                Foot_Collection_L[j].ItemLeftSee = Visible;
                int iVisible = Visible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(Index + j - 10, iVisible, 0);
            }
            Index = Index + 3;

            Visible = Foot_Visible_Left[1].ItemLeftSee;
            for (int j = 5; j < 10; j++) {
                Foot_Collection_W[j].ItemLeftSee = Visible;
                int iVisible = Visible ? 1 : 0;
                // Only row W9 (SDK index 41) passes 1 as the fourth argument; every other row in
                // this block passes 0.
                App.mylsrSdk.SetMeasurementVisible(Index + j - 5, iVisible, 0, (j == 9) ? 1 : 0);
            }
            Index = Index + 5;

            Visible = Foot_Visible_Left[4].ItemLeftSee;
            // Rows G6 to G8 take the last three indices, 42 to 44.
            for (int j = 0; j < 3; j++) {
                Foot_Collection_G[6 + j].ItemLeftSee = Visible;
                int iVisible = Visible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(Index + j, iVisible, 0);
            }
            Index = Index + 3;
        }

        /// <summary>
        /// Mirror of the left handler. It reads Foot_Visible_Right, sets ItemRightSee and sends
        /// side 1, using the same SDK index order.
        /// </summary>
        private void Foot_RightSee_Clicked(object sender, RoutedEventArgs e) {
            bool Visible = Foot_Visible_Right[0].ItemRightSee;
            int Index = 0;

            for (int j = 0; j < 5; j++) {
                Foot_Collection_L[j].ItemRightSee = Visible;
                int iVisible = Visible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(Index + j, iVisible, 1);
            }
            Index = Index + 5;

            Visible = Foot_Visible_Right[1].ItemRightSee;
            for (int j = 0; j < 4; j++) {
                Foot_Collection_W[j].ItemRightSee = Visible;
                int iVisible = Visible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(Index + j, iVisible, 1);
            }
            Index = Index + 4;

            Visible = Foot_Visible_Right[2].ItemRightSee;
            for (int j = 0; j < 9; j++) {
                Foot_Collection_H[j].ItemRightSee = Visible;
                int iVisible = Visible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(Index + j, iVisible, 1);
            }
            Index = Index + 9;

            Visible = Foot_Visible_Right[3].ItemRightSee;
            for (int j = 0; j < 2; j++) {
                Foot_Collection_A[j].ItemRightSee = Visible;
                int iVisible = Visible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(Index + j, iVisible, 1);
            }
            Index = Index + 2;

            Visible = Foot_Visible_Right[4].ItemRightSee;
            for (int j = 0; j < 5; j++) {
                Foot_Collection_G[j].ItemRightSee = Visible;
                int iVisible = Visible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(Index + j, iVisible, 1);
            }
            Index = Index + 5;

            Visible = Foot_Visible_Right[3].ItemRightSee;
            Foot_Collection_A[2].ItemRightSee = Visible;
            int ivisible1 = Visible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(Index, ivisible1, 1);
            Index = Index + 1;

            Visible = Foot_Visible_Right[1].ItemRightSee;
            Foot_Collection_W[4].ItemRightSee = Visible;
            int ivisible2 = Visible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(Index, ivisible2, 1);
            Index = Index + 1;

            Visible = Foot_Visible_Right[4].ItemRightSee;
            Foot_Collection_G[5].ItemRightSee = Visible;
            int ivisible3 = Visible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(Index, ivisible3, 1);
            Index = Index + 1;

            Visible = Foot_Visible_Right[2].ItemRightSee;
            Foot_Collection_H[9].ItemRightSee = Visible;
            int ivisible4 = Visible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(Index, ivisible4, 1);
            Index = Index + 1;

            Visible = Foot_Visible_Right[0].ItemRightSee;
            for (int j = 5; j < 10; j++) {
                Foot_Collection_L[j].ItemRightSee = Visible;
                int iVisible = Visible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(Index + j - 5, iVisible, 1);
            }
            Index = Index + 5;

            Visible = Foot_Visible_Right[0].ItemRightSee;
            for (int j = 10; j < 13; j++) {
                Foot_Collection_L[j].ItemRightSee = Visible;
                int iVisible = Visible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(Index + j - 10, iVisible, 1);
            }
            Index = Index + 3;

            Visible = Foot_Visible_Right[1].ItemRightSee;
            for (int j = 5; j < 10; j++) {
                Foot_Collection_W[j].ItemRightSee = Visible;
                int iVisible = Visible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(Index + j - 5, iVisible, 1, (j == 9) ? 1 : 0);
            }
            Index = Index + 5;

            Visible = Foot_Visible_Right[4].ItemRightSee;
            for (int j = 0; j < 3; j++) {
                Foot_Collection_G[6 + j].ItemRightSee = Visible;
                int iVisible = Visible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(Index + j, iVisible, 1);
            }
            Index = Index + 3;
        }

        /// <summary>
        /// Highlights the measurement for the selected L row. Rows 0 to 4 map to themselves and
        /// later rows are shifted by 24: row 5 → 29, row 12 → 36. A cleared selection (-1) falls in
        /// the first branch and is passed on as -1.
        /// </summary>
        private void gvFoot_L_SelectionChanged(object sender, Intersoft.Client.UI.Data.UXGridViewSelectionChangedEventArgs e) {
            if (gvFoot_L.SelectedIndex < 5) {
                // Unlike the landmark calls, measurement highlights take no side argument.
                App.mylsrSdk.SetMeasurementHighlight(gvFoot_L.SelectedIndex);
            } else {
                App.mylsrSdk.SetMeasurementHighlight(gvFoot_L.SelectedIndex + 29 - 5);
            }
        }

        /// <summary>
        /// Row 4 maps to 26, rows 0 to 3 are shifted by 5 (row 2 → 7), and rows from 5 on are
        /// shifted by 32 (row 5 → 37, row 9 → 41), matching the order used by the see handlers.
        /// </summary>
        private void gvFoot_W_SelectionChanged(object sender, Intersoft.Client.UI.Data.UXGridViewSelectionChangedEventArgs e) {
            if (gvFoot_W.SelectedIndex == 4) {
                App.mylsrSdk.SetMeasurementHighlight(gvFoot_W.SelectedIndex + 22);
            } else if (gvFoot_W.SelectedIndex < 4) {
                App.mylsrSdk.SetMeasurementHighlight(gvFoot_W.SelectedIndex + 5);
            } else {
                App.mylsrSdk.SetMeasurementHighlight(gvFoot_W.SelectedIndex + 37 - 5);
            }
        }

        /// <summary>
        /// Row 9 maps to 28; every other row is shifted by 9, for example row 3 → 12 and row 8 →
        /// 17.
        /// </summary>
        private void gvFoot_H_SelectionChanged(object sender, Intersoft.Client.UI.Data.UXGridViewSelectionChangedEventArgs e) {
            if (gvFoot_H.SelectedIndex == 9) {
                App.mylsrSdk.SetMeasurementHighlight(gvFoot_H.SelectedIndex + 19);
            } else {
                App.mylsrSdk.SetMeasurementHighlight(gvFoot_H.SelectedIndex + 9);
            }
        }

        /// <summary>
        /// Row 2 maps to 25; rows 0 and 1 map to 18 and 19.
        /// </summary>
        private void gvFoot_A_SelectionChanged(object sender, Intersoft.Client.UI.Data.UXGridViewSelectionChangedEventArgs e) {
            if (gvFoot_A.SelectedIndex == 2) {
                App.mylsrSdk.SetMeasurementHighlight(gvFoot_A.SelectedIndex + 23);
            } else {
                App.mylsrSdk.SetMeasurementHighlight(gvFoot_A.SelectedIndex + 18);
            }
        }

        /// <summary>
        /// Row 5 maps to 27, rows 0 to 4 are shifted by 20 (row 3 → 23), and rows 6 and up are
        /// shifted by 36 (row 7 → 43).
        /// </summary>
        private void gvFoot_G_SelectionChanged(object sender, Intersoft.Client.UI.Data.UXGridViewSelectionChangedEventArgs e) {
            if (gvFoot_G.SelectedIndex < 6) {
                if (gvFoot_G.SelectedIndex == 5) {
                    App.mylsrSdk.SetMeasurementHighlight(gvFoot_G.SelectedIndex + 22);
                } else {
                    App.mylsrSdk.SetMeasurementHighlight(gvFoot_G.SelectedIndex + 20);
                }               
            } else {
                App.mylsrSdk.SetMeasurementHighlight(gvFoot_G.SelectedIndex + 36);
            }
        }

        /// <summary>
        /// Sends -1 to the SDK to drop any measurement highlight when the grid loses focus.
        /// </summary>
        private void UXGridView_LostFocus(object sender, RoutedEventArgs e) {
            App.mylsrSdk.SetMeasurementHighlight(-1);
        }

        /// <summary>
        /// Writes setting 14 as 1 when checked and 0 otherwise. It does nothing while _bInit is
        /// false or another handler holds _Busy.
        /// </summary>
        private void RealColorSelect_Click(object sender, RoutedEventArgs e) {
            if (!_bInit) return;
            if (_Busy) return;
            _Busy = true;

            if (RealColorSelect.CheckedState == true) {
                App.mylsrSdk.SetSetting(14, 1);
            } else {
                App.mylsrSdk.SetSetting(14, 0);
            }
            _Busy = false;
        }

        /// <summary>
        /// Asks for confirmation using language entries 46 (message), 116 (OK) and 117 (Cancel).
        /// Only a result of false stops the call to FlipLRFoot(1).
        /// </summary>
        private void BtnFlip_Click(object sender, RoutedEventArgs e) {
            MyDialogBox dlg = new MyDialogBox();
            dlg.Owner = this;
            dlg.WarnText.Text = MainWindow.LanguageConverter.Convert(46);
            dlg.BtnOk.Content = MainWindow.LanguageConverter.Convert(116);
            dlg.BtnCancel.Content = MainWindow.LanguageConverter.Convert(117);
            if (dlg.ShowDialog() == false) return;

            App.mylsrSdk.FlipLRFoot(1);
        }

        /// <summary>
        /// Writes the selected index as setting 40, then reads settings 30 and 31 back and moves
        /// the laser and color sliders to them. This way the sliders show what the SDK reports
        /// after the change. _Busy stays set while the sliders move, so any handler that checks it
        /// ignores those programmatic changes.
        /// </summary>
        private void cbxObjectExp_SelectionChanged(object sender, Intersoft.Client.Framework.SelectionChangedEventArgs e) {
            if (!_bInit) return;
            if (_Busy) return;
            _Busy = true;
            int iValue = cbxObjectExp.SelectedIndex;
            int iCommand = 40;
            App.mylsrSdk.SetSetting(iCommand, iValue);

            int nAllowValue = 0;
            iCommand = 30;
            // nAllowValue is reused for both reads; each slider takes the value from the read just
            // before it.
            App.mylsrSdk.GetSetting(0, iCommand, out nAllowValue);
            LaserExpAllowSlider.Value = nAllowValue;
            iCommand = 31;
            App.mylsrSdk.GetSetting(0, iCommand, out nAllowValue);
            ColorExpAllowSlider.Value = nAllowValue;
            _Busy = false;
        }

        /// <summary>
        /// Writes setting 19 as 1 or 0 from the checkbox and shows Vis2 only when checked. A null
        /// CheckedState counts as unchecked for both.
        /// </summary>
        private void OptionalSelect2_Click(object sender, RoutedEventArgs e) {
            if (!_bInit) {
                return;
            }
            if (_Busy) {
                return;
            }
            _Busy = true;
            int iVal = 19;
            if (OptionalSelect2.CheckedState == true) {
                App.mylsrSdk.SetSetting(iVal, 1);
            } else {
                App.mylsrSdk.SetSetting(iVal, 0);
            }
            Vis2.Visibility = OptionalSelect2.CheckedState == true
                    ? System.Windows.Visibility.Visible
                    : System.Windows.Visibility.Collapsed;
            _Busy = false;
        }
    }
}
