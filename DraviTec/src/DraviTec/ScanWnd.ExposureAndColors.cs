/*
 * Event handlers for the ScanWnd window that turn checkbox, radio button, combo box and slider
 * changes into numbered settings, written through App.mylsrSdk.SetSetting, and in some cases into
 * application-wide brush resources. Most handlers return at once while _bInit is false, so control
 * changes made before initialization never reach the SDK. Many also return while _Busy is set, and
 * set it themselves around their work, so handlers raised by their own control updates are
 * ignored. The colour sliders repaint the "AppBackground" brush live, but their RGB settings are
 * written only on mouse-up or lost focus.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.IO;
using System.Threading;
using System.Runtime.Serialization.Formatters.Binary;
using XPOD.Core;

namespace DraviTec
{
    /// <summary>
    /// ScanWnd.xaml 的互動邏輯
    /// </summary>
    public partial class ScanWnd : Window
    {
        /// <summary>
        /// Writes setting 27 as 1 when OptionalSelect10 is checked and 0 for any other
        /// CheckedState, then shows Vis10 only when the box is checked.
        /// </summary>
        private void OptionalSelect10_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }

            if (true == _Busy)
            {
                return;
            }
            _Busy = true;

            int nIndex = 27;
            if (OptionalSelect10.CheckedState == true)
            {
                App.mylsrSdk.SetSetting(nIndex, 1);
            }
            else
            {
                App.mylsrSdk.SetSetting(nIndex, 0);
            }

            Vis10.Visibility = (OptionalSelect10.CheckedState == true) ? Visibility.Visible : Visibility.Collapsed;
            _Busy = false;
        }

        /// <summary>
        /// Unlike the other flag-guarded handlers, this one sets _Busy without first returning when
        /// it is already set. It writes setting 17 as 1 for HighSpeedSelect_2 and 0 for
        /// HighSpeedSelect_1, and writes nothing for any other source.
        /// </summary>
        private void HighSpeedSelect_Click(object sender, Intersoft.Client.Framework.ISRoutedEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }

            _Busy = true;
            int nHighSpeedSelect = 17;
            if (e.OriginalSource == HighSpeedSelect_2)
            {
                App.mylsrSdk.SetSetting(nHighSpeedSelect, 1);
            }
            else if (e.OriginalSource == HighSpeedSelect_1)
            {
                App.mylsrSdk.SetSetting(nHighSpeedSelect, 0);
            }
            _Busy = false;
        }

        private void NominalShoeSize_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }

            if (true == _Busy)
            {
                return;
            }
            _Busy = true;

            // Setting 28 follows the checkbox, and GP_Nomina_Shoe is visible only while the box is
            // checked.
            int nNomina_Shoe = 28;
            if (NominalShoeSize.CheckedState == true)
            {
                App.mylsrSdk.SetSetting(nNomina_Shoe, 1);
            }
            else
            {
                App.mylsrSdk.SetSetting(nNomina_Shoe, 0);
            }

            GP_Nomina_Shoe.Visibility = (NominalShoeSize.CheckedState == true) ? Visibility.Visible : Visibility.Collapsed;
            _Busy = false;
        }

        private void QRClosePopup_Click(object sender, RoutedEventArgs e)
        {
            // Only hides the QR popup and writes no setting.
            QRDlg.IsOpen = false;
        }

        private void QR_Click(object sender, RoutedEventArgs e)
        {
            // This handler has no _bInit or _Busy guard, so it acts on every click. _QRSelectValue
            // keeps the chosen value (1 when checked, otherwise 0) for use elsewhere in the class.
            _QRSelectValue = (QRSelect.CheckedState == true) ? 1 : 0;
            App.mylsrSdk.SetSetting((int)TECHNICAL_SETTING.eQR_Select, _QRSelectValue);

            // FtpConnectProcess runs on its own thread, so the click handler returns without
            // waiting for it. Nothing here joins that thread or stops a running one, and each
            // click that enables QR starts a new thread.
            if (_QRSelectValue == 1)
            {
                Thread thFTPconnect = new Thread(FtpConnectProcess);     // 建立新執行緒
                thFTPconnect.Start();
            }
        }

        private void FoamLaserExpAllowSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!_bInit)
            {
                return;
            }

            // The cast truncates toward zero, so a slider value of 12.7 writes 12 to setting 32 on
            // every value change.
            int nValue = (int)FoamLaserExpAllowSlider.Value;

            int nFoamLaserIndex = 32;
            App.mylsrSdk.SetSetting(nFoamLaserIndex, nValue);
        }


        private void FoamColorExpAllowSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!_bInit)
            {
                return;
            }

            // Same as the foam laser slider, but the truncated value goes to setting 33.
            int nValue = (int)FoamColorExpAllowSlider.Value;

            int nFoamColorIndex = 33;
            App.mylsrSdk.SetSetting(nFoamColorIndex, nValue);
        }


        //  Footshape Nominal
        private void cbxFootShapeExp_SelectionChanged(object sender, Intersoft.Client.Framework.SelectionChangedEventArgs e)
        {
            // Writes the selected index to setting 42, then reads settings 34 and 35 back into the
            // two foot-shape allowance sliders, so they show the values that go with the new
            // selection.
            if (!_bInit)
            {
                return;
            }

            if (true == _Busy)
            {
                return;
            }
            _Busy = true;

            // SelectedIndex is -1 when nothing is selected, and that value is written unchanged.
            int nValue = cbxFootShapeExp.SelectedIndex;
            int nFootShapeExp = 42;
            App.mylsrSdk.SetSetting(nFootShapeExp, nValue);

            int nFootShapeLaserIndex = 34;
            int nAllowValue = 0;
            App.mylsrSdk.GetSetting(0, nFootShapeLaserIndex, out nAllowValue);
            // Setting the slider value raises its ValueChanged event.
            FootShapeLaserExpAllowSlider.Value = nAllowValue;

            int nFootShapeColorIndex = 35;
            // Setting 35 is read after setting 42 is written, so the value comes from the newly
            // selected option.
            App.mylsrSdk.GetSetting(0, nFootShapeColorIndex, out nAllowValue);
            FootShapeColorExpAllowSlider.Value = nAllowValue;

            _Busy = false;
        }

        private void FootShapeColorExpAllowSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!_bInit)
            {
                return;
            }

            // This handler has no _Busy check, so it also runs when cbxFootShapeExp sets this
            // slider, writing the value just read from setting 35 back to it.
            int nValue = (int)FootShapeColorExpAllowSlider.Value;

            int nFootShapeColorIndex = 35;
            App.mylsrSdk.SetSetting(nFootShapeColorIndex, nValue);
        }

        private void OpenWebAfterSaving_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }

            if (true == _Busy)
            {
                return;
            }
            _Busy = true;

            // Setting 54 follows the checkbox: 1 when checked, otherwise 0.
            int nOpenWeb = 54;
            if (OpenWebAfterSaving.CheckedState == true)
            {
                App.mylsrSdk.SetSetting(nOpenWeb, 1);
            }
            else
            {
                App.mylsrSdk.SetSetting(nOpenWeb, 0);
            }
            _Busy = false;
        }

        private void ColorSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!_bInit)
            {
                return;
            }

            // The three sliders may not all exist yet when one of them raises ValueChanged, and
            // all three are needed to build the colour.
            if (null == RedSlider ||
                null == GreenSlider ||
                null == BlueSlider)
            {
                return;
            }

            if (true == _Busy)
            {
                return;
            }
            _Busy = true;

            // Casting to byte truncates the fractional slider value, for example 200.9 becomes
            // 200.
            byte nRed = (byte)RedSlider.Value;
            byte nGreen = (byte)GreenSlider.Value;
            byte nBlue = (byte)BlueSlider.Value;

            // Removing the key first lets Add insert the new brush, because ResourceDictionary.Add
            // throws when the key already exists.
            Application.Current.Resources.Remove("AppBackground");
            Application.Current.Resources.Add("AppBackground", new SolidColorBrush(Color.FromRgb(nRed, nGreen, nBlue)));
            _Busy = false;
        }

        /// <summary>
        /// The background RGB settings 44, 45 and 46 are written only here on mouse-up, so dragging
        /// a slider repaints the brush many times but writes each setting once.
        /// </summary>
        private void Slider_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }

            if (null == RedSlider ||
                null == GreenSlider ||
                null == BlueSlider)
            {
                return;
            }

            if (true == _Busy)
            {
                return;
            }
            _Busy = true;
            App.mylsrSdk.SetSetting(44, (int)RedSlider.Value);
            App.mylsrSdk.SetSetting(45, (int)GreenSlider.Value);
            App.mylsrSdk.SetSetting(46, (int)BlueSlider.Value);
            _Busy = false;
        }

        private void IconSlider_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }

            if (null == IconRedSlider ||
                null == IconGreenSlider ||
                null == IconBlueSlider)
            {
                return;
            }

            if (true == _Busy)
            {
                return;
            }
            _Busy = true;
            // Icon colour channels go to settings 48, 49 and 50, one write per channel when the
            // mouse is released.
            App.mylsrSdk.SetSetting(48, (int)IconRedSlider.Value);
            App.mylsrSdk.SetSetting(49, (int)IconGreenSlider.Value);
            App.mylsrSdk.SetSetting(50, (int)IconBlueSlider.Value);
            _Busy = false;
        }

        private void NoMarkingonPictures_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }

            if (true == _Busy)
            {
                return;
            }
            _Busy = true;

            // Setting 52 follows the checkbox: 1 when checked, otherwise 0.
            int nNoMarkingonPictures = 52;
            if (NoMarkingonPictures.CheckedState == true)
            {
                App.mylsrSdk.SetSetting(nNoMarkingonPictures, 1);
            }
            else
            {
                App.mylsrSdk.SetSetting(nNoMarkingonPictures, 0);
            }
            _Busy = false;
        }

        private void DefaultIconColor_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }

            if (null == IconRedSlider ||
                null == IconGreenSlider ||
                null == IconBlueSlider)
            {
                return;
            }

            if (true == _Busy)
            {
                return;
            }
            _Busy = true;
            // Default icon colour is RGB (64, 174, 206). The sliders are set to match it, and the
            // "ButtonIconColor" brush is replaced with the same remove-then-add pattern.
            byte nRed = 64;
            byte nGreen = 174;
            byte nBlue = 206;

            IconRedSlider.Value = nRed;
            IconGreenSlider.Value = nGreen;
            IconBlueSlider.Value = nBlue;

            Application.Current.Resources.Remove("ButtonIconColor");
            Application.Current.Resources.Add("ButtonIconColor", new SolidColorBrush(Color.FromRgb(nRed, nGreen, nBlue)));
            _Busy = false;
            // The call comes after _Busy is reset to false, so the lost-focus handler runs with
            // the flag clear. It is given null sender and event args.
            UXTextBox_IconLostFocus(null, null);
        }

        private void UXTextBox_PlantarLostFocus(object sender, RoutedEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }

            if (null == PlantarRedSlider ||
                null == PlantarGreenSlider ||
                null == PlantarBlueSlider)
            {
                return;
            }

            if (true == _Busy)
            {
                return;
            }
            _Busy = true;
            // Plantar colour channels go to settings 55, 56 and 57. AnalyzeChangeDepthColor_ISO is
            // called only after all three writes, so it runs with the complete new colour.
            App.mylsrSdk.SetSetting(55, (int)PlantarRedSlider.Value);
            App.mylsrSdk.SetSetting(56, (int)PlantarGreenSlider.Value);
            App.mylsrSdk.SetSetting(57, (int)PlantarBlueSlider.Value);
            App.mylsrSdk.AnalyzeChangeDepthColor_ISO();
            _Busy = false;
        }

        private void PlantarSlider_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Delegates to the lost-focus handler, which ignores its sender and event arguments,
            // so releasing a plantar slider writes the colour and re-runs the analysis.
            UXTextBox_PlantarLostFocus(null, null);
        }
    }
}
