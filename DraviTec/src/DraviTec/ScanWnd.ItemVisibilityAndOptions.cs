/*
 * Forwards user actions in the scan window to the shared App.mylsrSdk object. Two handlers walk
 * the Foot_Collection_L, W, H, A and G lists in a fixed order. They send each item's ItemLeftSee
 * or ItemRightSee flag as a 0/1 visibility value to consecutive measurement indices 0 to 44, with
 * 0 or 1 as the third argument. The other handlers pass fixed numbers to the shoe size, scan and
 * analysis calls, toggle the OptionalDlg popup, and write slider values and checkbox states to
 * numbered settings. BtnOptional_Click and the slider and checkbox handlers do nothing until
 * _bInit is set, and the checkbox handlers also share the _Busy flag.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Intersoft.Client.Framework;

namespace DraviTec
{
    /// <summary>
    /// Interaction logic for ScanWnd.xaml
    /// </summary>
    public partial class ScanWnd : Window
    {
        #region Measure Left and Right All See
        #endregion

        /// <summary>
        /// Sends the left-side flag of every measurement item to the SDK in one pass. Each
        /// collection slice gets a consecutive block of indices, so the order of the blocks below
        /// fixes which item maps to which index, and ItemRightSee_Clicked uses the same order.
        /// Trace: L[0..4] go to 0..4, W[0..3] to 5..8, H[0..8] to 9..17, A[0..1] to 18..19 and
        /// G[0..4] to 20..24.
        /// </summary>
        private void ItemLeftSee_Clicked(object sender, RoutedEventArgs e)
        {
            // count always holds the first index of the next block; it is advanced by the block's
            // size after each loop so blocks never overlap.
            int count = 0;
            int iVissible = 0;
            bool bVissible = false;
            for (int i = 0; i < 5; i++)
            {
                bVissible = Foot_Collection_L[i].ItemLeftSee;
                iVissible = bVissible ? 1 : 0;
                // The third argument is 0 in every call of this method, where ItemRightSee_Clicked
                // passes 1; the fourth is 0 except for one call further down.
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 0, 0);
            }
            count += 5;
            for (int i = 0; i < 4; i++)
            {
                bVissible = Foot_Collection_W[i].ItemLeftSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 0, 0);
            }
            count += 4;
            for (int i = 0; i < 9; i++)
            {
                bVissible = Foot_Collection_H[i].ItemLeftSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 0, 0);
            }
            count += 9;
            for (int i = 0; i < 2; i++)
            {
                bVissible = Foot_Collection_A[i].ItemLeftSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 0, 0);
            }
            count += 2;
            for (int i = 0; i < 5; i++)
            {
                bVissible = Foot_Collection_G[i].ItemLeftSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 0, 0);
            }
            count += 5;

            // Single items the loops above skip are sent here: A[2], W[4], G[5] and H[9] take
            // indices 25, 26, 27 and 28.
            bVissible = Foot_Collection_A[2].ItemLeftSee;
            iVissible = bVissible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(count, iVissible, 0, 0);
            count += 1;

            bVissible = Foot_Collection_W[4].ItemLeftSee;
            iVissible = bVissible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(count, iVissible, 0, 0);
            count += 1;

            bVissible = Foot_Collection_G[5].ItemLeftSee;
            iVissible = bVissible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(count, iVissible, 0, 0);
            count += 1;

            bVissible = Foot_Collection_H[9].ItemLeftSee;
            iVissible = bVissible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(count, iVissible, 0, 0);
            count += 1;

            // The later parts of L follow. Subtracting 5 rebases the loop counter to zero, so
            // L[5..9] map to 29..33; for example, i = 7 gives 29 + 2 = 31.
            for (int i = 5; i < 10; i++)
            {
                bVissible = Foot_Collection_L[i].ItemLeftSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i - 5, iVissible, 0, 0);
            }
            count += 5;

            // L[10..12] map to 34..36, the offset of 10 again starting the block at count.
            for (int i = 10; i < 13; i++)
            {
                bVissible = Foot_Collection_L[i].ItemLeftSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i - 10, iVissible, 0, 0);
            }
            count += 3;

            // W[5..9] map to 37..41; only W[9], at index 41, is sent with a fourth argument of 1.
            for (int i = 5; i < 10; i++)
            {
                bVissible = Foot_Collection_W[i].ItemLeftSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i - 5, iVissible, 0, i == 9 ? 1 : 0);
            }
            count += 5;

            // G is read from 6 + i so that G[5], already sent at index 27, is not repeated;
            // G[6..8] take the last indices, 42..44.
            for (int i = 0; i < 3; i++)
            {
                bVissible = Foot_Collection_G[6 + i].ItemLeftSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 0, 0);
            }
            // count ends at 45, the number of measurement indices this method sets.
            count += 3;

        }

        /// <summary>
        /// Same index layout as ItemLeftSee_Clicked, reading ItemRightSee and passing 1 as the
        /// third argument, so any change to one method's order must be made in both.
        /// </summary>
        private void ItemRightSee_Clicked(object sender, RoutedEventArgs e)
        {
            int count = 0;
            int iVissible = 0;
            bool bVissible = false;
            for (int i = 0; i < 5; i++)
            {
                bVissible = Foot_Collection_L[i].ItemRightSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 1, 0);
            }
            count += 5;
            for (int i = 0; i < 4; i++)
            {
                bVissible = Foot_Collection_W[i].ItemRightSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 1, 0);
            }
            count += 4;
            for (int i = 0; i < 9; i++)
            {
                bVissible = Foot_Collection_H[i].ItemRightSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 1, 0);
            }
            count += 9;
            for (int i = 0; i < 2; i++)
            {
                bVissible = Foot_Collection_A[i].ItemRightSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 1, 0);
            }
            count += 2;
            for (int i = 0; i < 5; i++)
            {
                bVissible = Foot_Collection_G[i].ItemRightSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 1, 0);
            }
            count += 5;

            bVissible = Foot_Collection_A[2].ItemRightSee;
            iVissible = bVissible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(count, iVissible, 1, 0);
            count += 1;

            bVissible = Foot_Collection_W[4].ItemRightSee;
            iVissible = bVissible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(count, iVissible, 1, 0);
            count += 1;

            bVissible = Foot_Collection_G[5].ItemRightSee;
            iVissible = bVissible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(count, iVissible, 1, 0);
            count += 1;

            bVissible = Foot_Collection_H[9].ItemRightSee;
            iVissible = bVissible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(count, iVissible, 1, 0);
            count += 1;

            for (int i = 5; i < 10; i++)
            {
                bVissible = Foot_Collection_L[i].ItemRightSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i - 5, iVissible, 1, 0);
            }
            count += 5;

            for (int i = 10; i < 13; i++)
            {
                bVissible = Foot_Collection_L[i].ItemRightSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i - 10, iVissible, 1, 0);
            }
            count += 3;

            for (int i = 5; i < 10; i++)
            {
                bVissible = Foot_Collection_W[i].ItemRightSee;
                iVissible = bVissible ? 1 : 0;
                // As on the left side, W[9] at index 41 is the only call with a fourth argument of
                // 1.
                App.mylsrSdk.SetMeasurementVisible(count + i - 5, iVissible, 1, i == 9 ? 1 : 0);
            }
            count += 5;

            for (int i = 0; i < 3; i++)
            {
                bVissible = Foot_Collection_G[6 + i].ItemRightSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 1, 0);
            }
            count += 3;
        }

        /// <summary>
        /// The first argument is 0 in the Left handlers and 1 in the Right ones, the same values
        /// the visibility handlers pass as their third argument; the second is the step per click,
        /// +1 or -1.
        /// </summary>
        private void UpBtnLeft_Click(object sender, RoutedEventArgs e)
        {
            App.mylsrSdk.ChangeShoeSizeDelta(0, 1);
        }

        private void DownBtnLeft_Click(object sender, RoutedEventArgs e)
        {
            App.mylsrSdk.ChangeShoeSizeDelta(0, -1);
        }

        private void UpBtnRight_Click(object sender, RoutedEventArgs e)
        {
            App.mylsrSdk.ChangeShoeSizeDelta(1, 1);
        }
        private void DownBtnRight_Click(object sender, RoutedEventArgs e)
        {
            App.mylsrSdk.ChangeShoeSizeDelta(1, -1);
        }

        /// <summary>
        /// Each scan and analysis menu entry passes a fixed number, 6 or 7, and uses neither sender
        /// nor event data.
        /// </summary>
        private void Scanmenu6_Click(object sender, ISRoutedEventArgs e)
        {
            App.mylsrSdk.Scan3DViews(6);
        }

        private void Scanmenu7_Click(object sender, ISRoutedEventArgs e)
        {
            App.mylsrSdk.Scan3DViews(7);
        }

        private void menu6_Click(object sender, ISRoutedEventArgs e)
        {
            App.mylsrSdk.AnalyzeViews(6);
        }

        private void menu7_Click(object sender, ISRoutedEventArgs e)
        {
            App.mylsrSdk.AnalyzeViews(7);
        }

        private void BtnOptional_Click(object sender, RoutedEventArgs e)
        {
            // Clicks before _bInit is set are ignored; after that each click flips the popup
            // between open and closed.
            if (!_bInit) return;
            OptionalDlg.IsOpen = !OptionalDlg.IsOpen;
        }

        private void OptionalClosePopup_Click(object sender, RoutedEventArgs e)
        {
            // Closes the popup without checking _bInit, so it acts at any time.
            OptionalDlg.IsOpen = false;
        }

        private void LaserExpAllowSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Returns early until _bInit is set, so value changes raised while the window is still
            // being set up are not sent.
            if (!_bInit) return;
            // The cast truncates toward zero, so a slider value of 12.8 is stored as 12 in setting
            // 30.
            int value = (int)LaserExpAllowSlider.Value;
            App.mylsrSdk.SetSetting(30, value);
        }

        private void ColorExpAllowSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!_bInit) return;
            // Truncated the same way and stored as setting 31.
            int value = (int)ColorExpAllowSlider.Value;
            App.mylsrSdk.SetSetting(31, value);
        }

        /// <summary>
        /// Writes the check state to setting 18 as 1 or 0 and shows Vis1 only when checked.
        /// </summary>
        private void OptionalSelect1_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit) return;
            // _Busy keeps a nested click from running while this or another OptionalSelect handler
            // is in progress. It is cleared only at the end, so if SetSetting throws, it stays
            // true and all five checkbox handlers return early from then on.
            if (_Busy) return;
            _Busy = true;
            int key = 18;
            // Only a state equal to true sends 1; any other state sends 0.
            if (OptionalSelect1.CheckedState == true)
            {
                App.mylsrSdk.SetSetting(key, 1);
            }
            else
            {
                App.mylsrSdk.SetSetting(key, 0);
            }

            // Collapsed, unlike Hidden, also removes Vis1 from layout when the box is unchecked.
            Vis1.Visibility = (OptionalSelect1.CheckedState == true ? Visibility.Visible : Visibility.Collapsed);
            _Busy = false;
        }

        /// <summary>
        /// Same pattern with setting 20 and Vis3.
        /// </summary>
        private void OptionalSelect3_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit) return;
            if (_Busy) return;
            _Busy = true;
            int key = 20;
            if (OptionalSelect3.CheckedState == true)
            {
                App.mylsrSdk.SetSetting(key, 1);
            }
            else
            {
                App.mylsrSdk.SetSetting(key, 0);
            }

            Vis3.Visibility = (OptionalSelect3.CheckedState == true ? Visibility.Visible : Visibility.Collapsed);
            _Busy = false;
        }

        /// <summary>
        /// Same pattern with setting 21 and Vis4.
        /// </summary>
        private void OptionalSelect4_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit) return;
            if (_Busy) return;
            _Busy = true;
            int key = 21;
            if (OptionalSelect4.CheckedState == true)
            {
                App.mylsrSdk.SetSetting(key, 1);
            }
            else
            {
                App.mylsrSdk.SetSetting(key, 0);
            }

            // Vis4 follows the same check state that was just written to setting 21.
            Vis4.Visibility = (OptionalSelect4.CheckedState == true ? Visibility.Visible : Visibility.Collapsed);
            _Busy = false;
        }

        /// <summary>
        /// Same pattern with setting 22 and Vis5.
        /// </summary>
        private void OptionalSelect5_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit) return;
            if (_Busy) return;
            _Busy = true;
            int key = 22;
            if (OptionalSelect5.CheckedState == true)
            {
                App.mylsrSdk.SetSetting(key, 1);
            }
            else
            {
                App.mylsrSdk.SetSetting(key, 0);
            }

            Vis5.Visibility = (OptionalSelect5.CheckedState == true ? Visibility.Visible : Visibility.Collapsed);
            _Busy = false;
        }

        /// <summary>
        /// Same pattern with setting 23 and Vis6.
        /// </summary>
        private void OptionalSelect6_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit) return;
            if (_Busy) return;
            _Busy = true;
            int key = 23;
            if (OptionalSelect6.CheckedState == true)
            {
                App.mylsrSdk.SetSetting(key, 1);
            }
            else
            {
                App.mylsrSdk.SetSetting(key, 0);
            }

            Vis6.Visibility = (OptionalSelect6.CheckedState == true ? Visibility.Visible : Visibility.Collapsed);
            // Clearing _Busy here lets the next checkbox click through.
            _Busy = false;
        }
    }
}
