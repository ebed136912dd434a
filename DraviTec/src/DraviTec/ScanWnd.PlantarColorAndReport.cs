/*
 * Handlers for the scan window's plantar colour, external light filtering and report length
 * controls. Each returns early until _bInit is set. The colour and filtering handlers also skip
 * work while _Busy is set, and the settings handlers write values through App.mylsrSdk.SetSetting.
 */
using System.Windows;
using System.Windows.Controls;
using Intersoft.Client.Framework;

namespace DraviTec
{
    public partial class ScanWnd : Window
    {
        //==========================
        private void DefaultPlantarColor_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit)
                return;

            if ((PlantarRedSlider == null) || (PlantarGreenSlider == null) || (PlantarBlueSlider == null))
                return;

            if (_Busy)
                return;

            // _Busy stays set while all three sliders are written, then is cleared before the
            // plantar lost-focus handler runs once with null sender and arguments.
            _Busy = true;

            // The default colour is R 127, G 20, B 20.
            byte byR = 127;
            byte byG = 20;
            byte byB = 20;

            PlantarRedSlider.Value   = byR;
            PlantarGreenSlider.Value = byG;
            PlantarBlueSlider.Value  = byB;

            _Busy = false;

            UXTextBox_PlantarLostFocus(null, null);

        }

        //===========================================================
        private void UXTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Any text change reapplies the plantar values through the same lost-focus path.
            UXTextBox_PlantarLostFocus(null, null);
        }
        //===========================================================
 
        private void ExternalLightFiltering_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit)
                return;

            if (_Busy)
                return;

            _Busy = true;

            // A CheckedState of true writes 1 to setting 58, and any other state writes 0.
            if (ExternalLightFiltering.CheckedState == true)
            {
                 App.mylsrSdk.SetSetting(58, 1);
            }
            else
            {
                 App.mylsrSdk.SetSetting(58, 0);
            }

            _Busy = false;

        }
        //=========================================================
        private void Report_Length_Checked(object sender, ISRoutedEventArgs e)
        {
           // this callback is requested when loading the GUI
           // prevent its execution until initialization
            if (!_bInit)
                return;
   
            // Only the two report length buttons change setting 60, and any other source leaves it
            // untouched.
            if (e.OriginalSource == GP_Report_Length_1)
            {
                  App.mylsrSdk.SetSetting(60, 0);
             }
            else if (e.OriginalSource == GP_Report_Length_2)
            {
                  App.mylsrSdk.SetSetting(60, 1);

            }

        }
    }
}
