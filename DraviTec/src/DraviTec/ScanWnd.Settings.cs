/*
 * Turns user actions in the scan window's settings area into numbered SetSetting calls on the
 * shared App.mylsrSdk object, and mirrors some choices back into the UI. Most handlers follow the
 * same guard order: return if _bInit is false, return if _Busy is set, then hold _Busy true while
 * they work and clear it at the end. If a handler is raised again while _Busy is true, that nested
 * call returns without touching the SDK. The shoe selection handler sends the new selection to the
 * SDK, reads back left and right result text and restyles the matching ShoeDatabaseInfo_Collection
 * row. The FTP handlers start FtpConnectProcess on a new thread, and one of them first saves the
 * site info to disk.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Management;
using System.IO;
using Microsoft.Win32;
using System.Threading;
using System.Net.NetworkInformation;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Input;
using System.Windows.Media;

namespace DraviTec
{
    public partial class ScanWnd
    {
        /// <summary>
        /// Writes parameter 24 as 1 when the checkbox is checked and 0 otherwise, then shows or
        /// collapses Vis7 to match. A null CheckedState counts as unchecked, because only true is
        /// tested.
        /// </summary>
        private void OptionalSelect7_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit) //不可以搶在初始化前面
                return;

            // A nested call, such as one raised by a control change made inside another guarded
            // handler, returns here before any SDK write.
            if (_Busy)
                return;

            _Busy = true;

            int Retval = 0;

            if (OptionalSelect7.CheckedState == true)
                Retval = App.mylsrSdk.SetSetting(24, 1);
            else
                Retval = App.mylsrSdk.SetSetting(24, 0);

            Vis7.Visibility = OptionalSelect7.CheckedState == true ? Visibility.Visible : Visibility.Collapsed;

            _Busy = false;
        }

        /// <summary>
        /// Uses the same checkbox pattern as the handler above, with parameter 25 and the Vis8
        /// element.
        /// </summary>
        private void OptionalSelect8_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit) //不可以搶在初始化前面
                return;

            if (_Busy)
                return;

            _Busy = true;

            int Retval = 0;

            if (OptionalSelect8.CheckedState == true)
                Retval = App.mylsrSdk.SetSetting(25, 1);
            else
                Retval = App.mylsrSdk.SetSetting(25, 0);

            Vis8.Visibility = OptionalSelect8.CheckedState == true ? Visibility.Visible : Visibility.Collapsed;

            _Busy = false;
        }

        // 2023-09-1 添加 Step 上方紅色框線
        private void OptionalSelect9_Click(object sender, RoutedEventArgs e)
        {
            // Uses the same checkbox pattern, writing parameter 26 and toggling Vis9.
            if (!_bInit) 
                return;

            if (_Busy)
                return;

            _Busy = true;

            int Retval = 0;

            if (OptionalSelect9.CheckedState == true)
                Retval = App.mylsrSdk.SetSetting(26, 1);
            else
                Retval = App.mylsrSdk.SetSetting(26, 0);

            Vis9.Visibility = OptionalSelect9.CheckedState == true ? Visibility.Visible : Visibility.Collapsed;

            _Busy = false;
        }

        /// <summary>
        /// Writes parameter 29 as 1 or 0 from the checkbox and, unlike the handlers above, changes
        /// nothing in the UI.
        /// </summary>
        private void GP_PICTURE_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit) //不可以搶在初始化前面
                return;

            if (_Busy)
                return;

            _Busy = true;

            int Retval = 0;

            int SettingValue;

            if (GP_Picture.CheckedState == true)
                SettingValue = 1;
            else
                SettingValue = 0;
            Retval = App.mylsrSdk.SetSetting(29, SettingValue);


            _Busy = false;
        }

        /// <summary>
        /// Flips ShoeSelected on the clicked row, reports it to the SDK, reads back six text fields
        /// and restyles that row. CommandParameter must hold an integer string that is a valid
        /// index into ShoeDatabaseInfo_Collection; otherwise int.Parse or the indexer throws.
        /// </summary>
        private void ShoeSelectBtn_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.RadioButton rb = e.OriginalSource as System.Windows.Controls.RadioButton;
            string strIndex = rb.CommandParameter.ToString();
            _nSelectedShoeIndex = int.Parse(strIndex);
            ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].ShoeSelected = !ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].ShoeSelected;

            // The SDK flag is the inverse of ShoeSelected: a row that is now selected sends 0, and
            // a deselected row sends 1.
            int nSelected = 1;
            if (ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].ShoeSelected)
                nSelected = 0;

            int Retval = App.mylsrSdk.SetShoeSelectedIndex(_nSelectedShoeIndex, nSelected);

            // Row 0 of strShoeInfo feeds the L properties and row 1 feeds the R properties, with
            // three fields per side. nRetval keeps the last status reported for each side.
            string[,] strShoeInfo = new string[2, 3];
            byte[] btTemp = new byte[1024];
            int nIndex = 0;
            int[] nRetval = new int[2];

            for (int nCnt1 = 0; nCnt1 < 2; nCnt1++)
            {
                for (int nCnt2 = 0; nCnt2 < 3; nCnt2++)
                {
                    // The SDK fills the shared 1024-byte buffer through a reference to its first
                    // byte and returns the text length in nIndex. The buffer is reused for all six
                    // calls, so only the first nIndex characters of each result count.
                    Retval = App.mylsrSdk.GetShoeSelectedInfo(nCnt1, out btTemp[0], out nIndex, nCnt2, out nRetval[nCnt1]);
                    // The bytes are decoded as UTF-16, giving a 512-character string that is cut
                    // to nIndex characters; an nIndex above 512 makes Substring throw.
                    string strTemp = Encoding.Unicode.GetString(btTemp);
                    strTemp = strTemp.Substring(0, nIndex);
                    strShoeInfo[nCnt1, nCnt2] = strTemp;
                }
            }

            // The left size gets bold weight and the blue LFindGood brush (65, 175, 208) only when
            // three things hold: the left status is 0, field 0 is not the single-space
            // placeholder, and the row is selected. Otherwise it gets normal weight and white.
            if (nRetval[0] == 0 && strShoeInfo[0, 0] != " " && ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].ShoeSelected == true)
            {
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LShoeSizeWeight = FontWeights.Bold;
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LShoeSizeFont = 12;
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LFindGood = new SolidColorBrush(Color.FromRgb(65, 175, 208));
            }
            else
            {
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LShoeSizeWeight = FontWeights.Normal;
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LShoeSizeFont = 12;
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LFindGood = new SolidColorBrush(Color.FromRgb(255, 255, 255));
            }

            // Applies the same rule to the right side, using nRetval[1] and row 1.
            if (nRetval[1] == 0 && strShoeInfo[1, 0] != " " && ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].ShoeSelected == true)
            {
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].RShoeSizeWeight = FontWeights.Bold;
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].RShoeSizeFont = 12;
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].RFindGood = new SolidColorBrush(Color.FromRgb(65, 175, 208));
            }
            else
            {
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].RShoeSizeWeight = FontWeights.Normal;
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].RShoeSizeFont = 12;
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].RFindGood = new SolidColorBrush(Color.FromRgb(255, 255, 255));
            }
            // A selected row gets localized labels 406 and 407. Its fitting text is field 0, then
            // ten spaces, then field 1; for example "9" and "W" give "9          W". A
            // single-space field 0 skips the spacer. Field 2 becomes the result text.
            if (ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].ShoeSelected == true)
            {
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LLabel = MainWindow.LanguageConverter.Convert(406);
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].RLabel = MainWindow.LanguageConverter.Convert(407);

                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LShoeSizeFitting = strShoeInfo[0, 0];
                if (strShoeInfo[0, 0] != " ")
                    ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LShoeSizeFitting += "          ";
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LShoeSizeFitting += strShoeInfo[0, 1];

                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].RShoeSizeFitting = strShoeInfo[1, 0];
                if (strShoeInfo[1, 0] != " ")
                    ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].RShoeSizeFitting += "          ";
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].RShoeSizeFitting += strShoeInfo[1, 1];

                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LShoeSelectResult = strShoeInfo[0, 2];
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].RShoeSelectResult = strShoeInfo[1, 2];
            }
            else
            {
                // A deselected row is cleared to single spaces, the same placeholder value the
                // checks above compare against.
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LLabel = " ";
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].RLabel = " ";
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LShoeSizeFitting = " ";
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].RShoeSizeFitting = " ";
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LShoeSelectResult = " ";
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].RShoeSelectResult = " ";
            }
        }

        /// <summary>
        /// Stores the combo box index as parameter 41, then reads parameters 32 and 33 back from
        /// the SDK to refresh the two foam sliders.
        /// </summary>
        private void cbxFoamExp_SelectionChanged(object sender, Intersoft.Client.Framework.SelectionChangedEventArgs e)
        {
            if (!_bInit) //不可以搶在初始化前面
                return;

            if (_Busy)
                return;

            _Busy = true;

            int nLdataOut;
            int Retval;

            int nSelectedIndex = (int)cbxFoamExp.SelectedIndex;
            int nPara = 41;
            int nValue = nSelectedIndex;
            Retval = App.mylsrSdk.SetSetting(nPara, nValue);

            nPara = 32;
            nLdataOut = 0;
            // The sliders are set while _Busy is still true, so any handler in this class that
            // checks _Busy returns early if these changes raise it.
            Retval = App.mylsrSdk.GetSetting(0, nPara, out nLdataOut);
            FoamLaserExpAllowSlider.Value = nLdataOut;

            nPara = 33;
            Retval = App.mylsrSdk.GetSetting(0, nPara, out nLdataOut);
            FoamColorExpAllowSlider.Value = nLdataOut;

            _Busy = false;
        }

        /// <summary>
        /// Sends the slider value, truncated to int, as parameter 34 on every change. It has no
        /// _Busy guard, so value changes made from code after initialization are also written.
        /// </summary>
        private void FootShapeLaserExpAllowSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!_bInit) //不可以搶在初始化前面
                return;

            int nIndex = (int)FootShapeLaserExpAllowSlider.Value;

            int nPara = 34;
            int Retval = App.mylsrSdk.SetSetting(nPara, nIndex);

        }

        /// <summary>
        /// Stores the tab index in m_nSelectIndex before calling IsLastStep, then sets
        /// AllBtnEnable.DUO_BTN_VISIBLE true only for tab 0. Unlike the settings handlers, it has
        /// no _bInit guard.
        /// </summary>
        private void MyTab_SelectionChanged(object sender, Intersoft.Client.Framework.SelectionChangedEventArgs e)
        {
            m_nSelectIndex = MyTab.SelectedIndex;
            IsLastStep();
            if (MyTab.SelectedIndex == 0)
            { AllBtnEnable.DUO_BTN_VISIBLE = true; }
            else
            { AllBtnEnable.DUO_BTN_VISIBLE = false; }
        }

        /// <summary>
        /// Writes parameter 47 as 1 when the checkbox is checked and 0 otherwise.
        /// </summary>
        private void UploadAfterSaving_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit) //不可以搶在初始化前面
                return;

            if (_Busy)
                return;

            _Busy = true;

            int Retval = 0;

            if (UploadAfterSaving.CheckedState == true)
                Retval = App.mylsrSdk.SetSetting(47, 1);
            else
                Retval = App.mylsrSdk.SetSetting(47, 0);

            _Busy = false;
        }

        /// <summary>
        /// Writes the three background colour sliders as parameters 44, 45 and 46, truncated to
        /// int. DefaultSkinColor_Click calls this with null sender and args, which the method does
        /// not read.
        /// </summary>
        private void UXTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!_bInit) //不可以搶在初始化前面
                return;

            if (RedSlider == null || GreenSlider == null || BlueSlider == null)
                return;

            if (_Busy)
                return;

            _Busy = true;

            int Retval = 0;

            Retval = App.mylsrSdk.SetSetting(44, (int)RedSlider.Value);
            Retval = App.mylsrSdk.SetSetting(45, (int)GreenSlider.Value);
            Retval = App.mylsrSdk.SetSetting(46, (int)BlueSlider.Value);

            _Busy = false;
        }
        /// <summary>
        /// Works the same way as UXTextBox_LostFocus, for the icon colour sliders and parameters 48
        /// to 50.
        /// </summary>
        private void UXTextBox_IconLostFocus(object sender, RoutedEventArgs e)
        {
            if (!_bInit) //不可以搶在初始化前面
                return;

            if (IconRedSlider == null || IconGreenSlider == null || IconBlueSlider == null)
                return;

            if (_Busy)
                return;

            _Busy = true;

            int Retval = 0;

            Retval = App.mylsrSdk.SetSetting(48, (int)IconRedSlider.Value);
            Retval = App.mylsrSdk.SetSetting(49, (int)IconGreenSlider.Value);
            Retval = App.mylsrSdk.SetSetting(50, (int)IconBlueSlider.Value);

            _Busy = false;
        }

        /// <summary>
        /// Rebuilds the application-wide ButtonIconColor brush on each slider change without
        /// writing to the SDK. Remove must come before Add, because ResourceDictionary.Add throws
        /// when the key already exists. The byte casts truncate, so 200.7 becomes 200.
        /// </summary>
        private void IconColorSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!_bInit) //不可以搶在初始化前面
                return;

            if (IconRedSlider == null || IconGreenSlider == null || IconBlueSlider == null)
                return;

            if (_Busy)
                return;

            _Busy = true;

            byte byR = (byte)IconRedSlider.Value;
            byte byG = (byte)IconGreenSlider.Value;
            byte byB = (byte)IconBlueSlider.Value;

            Application.Current.Resources.Remove("ButtonIconColor");
            Application.Current.Resources.Add("ButtonIconColor", new SolidColorBrush(Color.FromRgb(byR, byG, byB)));

            _Busy = false;
        }

        /// <summary>
        /// Maps the paper type radio buttons to parameter 51: GP_Paper_Type_1 sends 0 and
        /// GP_Paper_Type_2 sends 1. Any other source writes nothing.
        /// </summary>
        private void Paper_Type_Checked(object sender, Intersoft.Client.Framework.ISRoutedEventArgs e)
        {
            if (!_bInit) //不可以搶在初始化前面
                return;

            Int32 Retval;

            if (e.OriginalSource == GP_Paper_Type_1)
            {
                Retval = App.mylsrSdk.SetSetting(51, 0);
            }
            else if (e.OriginalSource == GP_Paper_Type_2)
            {
                Retval = App.mylsrSdk.SetSetting(51, 1);
            }
        }

        /// <summary>
        /// Maps the server type to parameter 53. Choosing Server_Type_1 also runs FtpConnectProcess
        /// on a new thread, which keeps the connection attempt off the UI thread.
        /// </summary>
        private void Server_Type_Checked(object sender, Intersoft.Client.Framework.ISRoutedEventArgs e)
        {
            if (!_bInit) //不可以搶在初始化前面
                return;

            Int32 Retval;

            if (e.OriginalSource == Server_Type_1)
            {
                Retval = App.mylsrSdk.SetSetting(53, 0);

                Thread FtpThread = new Thread(FtpConnectProcess);
                FtpThread.Start();
            }
            else if (e.OriginalSource == Server_Type_2)
            {
                Retval = App.mylsrSdk.SetSetting(53, 1);
            }
        }

        /// <summary>
        /// Copies the server address, user name and password into _siteInfo, then serializes it to
        /// QR_FTP.dat in the application base directory. FileMode.Create replaces any existing
        /// file. After saving, it starts FtpConnectProcess on a new thread. BinaryFormatter needs
        /// the type of _siteInfo to be serializable, or Serialize throws.
        /// </summary>
        private void SaveSetting_Click(object sender, RoutedEventArgs e)
        {
            _siteInfo.ServerIP = ServerIP.Text;
            _siteInfo.UserName = Username.Text;
            _siteInfo.PassWord = FTPpassword.Password;
            string App_Path = AppDomain.CurrentDomain.BaseDirectory;
            string QR_Path = App_Path + "QR_FTP.dat";

            //開啟檔案串流
            FileStream QRstream = new FileStream(QR_Path, FileMode.Create);
            BinaryFormatter format = new BinaryFormatter();
            format.Serialize(QRstream, _siteInfo);
            QRstream.Close();

            Thread FtpThread = new Thread(FtpConnectProcess);
            FtpThread.Start();
        }

        /// <summary>
        /// Resets the background to RGB 230, 235, 245 by moving the sliders and replacing the
        /// AppBackground brush, then calls UXTextBox_LostFocus so the SDK receives the same values.
        /// That call must come after _Busy is cleared, or its own _Busy check would return before
        /// writing.
        /// </summary>
        private void DefaultSkinColor_Click(object sender, RoutedEventArgs e)
        {
            const byte byR = 230;
            const byte byG = 235;
            const byte byB = 245;

            if (!_bInit) //不可以搶在初始化前面
                return;

            if (RedSlider == null || GreenSlider == null || BlueSlider == null)
                return;

            if (_Busy)
                return;

            _Busy = true;

            // Slider handlers that check _Busy ignore these assignments, because _Busy is still
            // true here.
            RedSlider.Value = byR;
            GreenSlider.Value = byG;
            BlueSlider.Value = byB;

            Application.Current.Resources.Remove("AppBackground");
            Application.Current.Resources.Add("AppBackground", new SolidColorBrush(Color.FromRgb(byR, byG, byB)));

            _Busy = false;

            UXTextBox_LostFocus(null, null);
        }

        /// <summary>
        /// Marking the preview event handled stops the mouse wheel from changing the slider this
        /// handler is attached to.
        /// </summary>
        private void AllowSlider_P_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            e.Handled = true;
        }
    }
}
