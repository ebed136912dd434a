using BusyIndicator;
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

namespace XPOD_Rocket
{
    /// <summary>
    /// ScanWnd.xaml 的互動邏輯
    /// </summary>
    public partial class ScanWnd : Window
    {
        private void OptionalSelect3_Click(object sender, RoutedEventArgs e)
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

            int nIndex = 20;
            if (OptionalSelect3.CheckedState == true)
            {
                App.mylsrSdk.SetSetting(nIndex, 1);
            }
            else
            {
                App.mylsrSdk.SetSetting(nIndex, 0);
            }

            Vis3.Visibility = (OptionalSelect3.CheckedState == true) ? Visibility.Visible : Visibility.Collapsed;
            _Busy = false;
        }

        private void OptionalSelect4_Click(object sender, RoutedEventArgs e)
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

            int nIndex = 21;
            if (OptionalSelect4.CheckedState == true)
            {
                App.mylsrSdk.SetSetting(nIndex, 1);
            }
            else
            {
                App.mylsrSdk.SetSetting(nIndex, 0);
            }

            Vis4.Visibility = (OptionalSelect4.CheckedState == true) ? Visibility.Visible : Visibility.Collapsed;
            _Busy = false;
        }

        private void OptionalSelect5_Click(object sender, RoutedEventArgs e)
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

            int nIndex = 22;
            if (OptionalSelect5.CheckedState == true)
            {
                App.mylsrSdk.SetSetting(nIndex, 1);
            }
            else
            {
                App.mylsrSdk.SetSetting(nIndex, 0);
            }

            Vis5.Visibility = (OptionalSelect5.CheckedState == true) ? Visibility.Visible : Visibility.Collapsed;
            _Busy = false;
        }

        private void OptionalSelect6_Click(object sender, RoutedEventArgs e)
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

            int nIndex = 23;
            if (OptionalSelect6.CheckedState == true)
            {
                App.mylsrSdk.SetSetting(nIndex, 1);
            }
            else
            {
                App.mylsrSdk.SetSetting(nIndex, 0);
            }

            Vis6.Visibility = (OptionalSelect6.CheckedState == true) ? Visibility.Visible : Visibility.Collapsed;
            _Busy = false;
        }

        private void OptionalSelect7_Click(object sender, RoutedEventArgs e)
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

            int nIndex = 24;
            if (OptionalSelect7.CheckedState == true)
            {
                App.mylsrSdk.SetSetting(nIndex, 1);
            }
            else
            {
                App.mylsrSdk.SetSetting(nIndex, 0);
            }

            Vis7.Visibility = (OptionalSelect7.CheckedState == true) ? Visibility.Visible : Visibility.Collapsed;
            _Busy = false;
        }

        private void OptionalSelect8_Click(object sender, RoutedEventArgs e)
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

            int nIndex = 25;
            if (OptionalSelect8.CheckedState == true)
            {
                App.mylsrSdk.SetSetting(nIndex, 1);
            }
            else
            {
                App.mylsrSdk.SetSetting(nIndex, 0);
            }

            Vis8.Visibility = (OptionalSelect8.CheckedState == true) ? Visibility.Visible : Visibility.Collapsed;
            _Busy = false;
        }

        private void OptionalSelect9_Click(object sender, RoutedEventArgs e)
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

            int nIndex = 26;
            if (OptionalSelect9.CheckedState == true)
            {
                App.mylsrSdk.SetSetting(nIndex, 1);
            }
            else
            {
                App.mylsrSdk.SetSetting(nIndex, 0);
            }

            Vis9.Visibility = (OptionalSelect9.CheckedState == true) ? Visibility.Visible : Visibility.Collapsed;
            _Busy = false;
        }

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

        private void GP_PICTURE_Click(object sender, RoutedEventArgs e)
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

            int nNomina_Package = 29;
            if (GP_Picture.CheckedState == true)
            {
                App.mylsrSdk.SetSetting(nNomina_Package, 1);
            }
            else
            {
                App.mylsrSdk.SetSetting(nNomina_Package, 0);
            }
            _Busy = false;
        }

        private void QRClosePopup_Click(object sender, RoutedEventArgs e)
        {
            QRDlg.IsOpen = false;
        }

        private void QR_Click(object sender, RoutedEventArgs e)
        {
            _QRSelectValue = (QRSelect.CheckedState == true) ? 1 : 0;
            int nQRSelect = 15;
            App.mylsrSdk.SetSetting(nQRSelect, _QRSelectValue);

            if (_QRSelectValue == 1)
            {
                Thread thFTPconnect = new Thread(FtpConnectProcess);     // 建立新執行緒
                thFTPconnect.Start();
            }
        }

        private void ShoeSelectBtn_Click(object sender, RoutedEventArgs e)
        {
            RadioButton rdB = e.OriginalSource as RadioButton;
            string rdBContent = rdB.CommandParameter.ToString();
            _nSelectedShoeIndex = int.Parse(rdBContent);

            ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].ShoeSelected = !ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].ShoeSelected;
            int shoeIndex = (ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].ShoeSelected == true) ? 0 : 1;

            App.mylsrSdk.SetShoeSelectedIndex(_nSelectedShoeIndex, shoeIndex);

            string[,] szShoeSizeFitting = new string[2, 3];
            byte[] szShoeSelect_Name = new byte[1024];
            int nLen = 0;
            int[] nX = new int[2];
            for (int nLeftRight = 0; nLeftRight < 2; nLeftRight++)
            {
                for (int nInfo = 0; nInfo < 3; nInfo++)
                {
                    App.mylsrSdk.GetShoeSelectedInfo(nLeftRight, out szShoeSelect_Name[0], out nLen, nInfo, out nX[nLeftRight]);
                    string szInfo = Encoding.Unicode.GetString(szShoeSelect_Name);
                    szInfo = szInfo.Substring(0, nLen);
                    szShoeSizeFitting[nLeftRight, nInfo] = szInfo;
                }
            }

            if (nX[0] == 0 && szShoeSizeFitting[0, 0] != " " && ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].ShoeSelected)
            {
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LShoeSizeWeight = FontWeights.Bold;
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LShoeSizeFont = 12;
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LFindGood = new SolidColorBrush(System.Windows.Media.Color.FromRgb(65, 175, 208));
            }
            else
            {
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LShoeSizeWeight = FontWeights.Normal;
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LShoeSizeFont = 12;
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LFindGood = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 255, 255));
            }

            if (nX[1] == 0 && szShoeSizeFitting[1, 0] != " " && ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].ShoeSelected)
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

            if (ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].ShoeSelected)
            {
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LLabel = MainWindow.LanguageConverter.Convert(406);
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].RLabel = MainWindow.LanguageConverter.Convert(407);

                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LShoeSizeFitting = szShoeSizeFitting[0, 0];

                if (szShoeSizeFitting[0, 0] != " ")
                {
                    ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LShoeSizeFitting += "          ";
                }

                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LShoeSizeFitting += szShoeSizeFitting[0, 1];


                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].RShoeSizeFitting = szShoeSizeFitting[1, 0];

                if (szShoeSizeFitting[1, 0] != " ")
                {
                    ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].RShoeSizeFitting += "          ";
                }
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].RShoeSizeFitting += szShoeSizeFitting[1, 1];                

                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LShoeSelectResult = szShoeSizeFitting[0, 2];
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].RShoeSelectResult = szShoeSizeFitting[1, 2];
            }
            else
            {
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LLabel = " ";
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].RLabel = " ";

                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LShoeSizeFitting = " ";

                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].RShoeSizeFitting = " ";

                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].LShoeSelectResult = " ";
                ShoeDatabaseInfo_Collection[_nSelectedShoeIndex].RShoeSelectResult = " ";
            }
        }

        //  Foam Nominal
        private void cbxFoamExp_SelectionChanged(object sender, Intersoft.Client.Framework.SelectionChangedEventArgs e)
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

            int nValue = cbxFoamExp.SelectedIndex;
            int nFoamExp = 41;
            App.mylsrSdk.SetSetting(nFoamExp, nValue);

            int nFoamLaserIndex = 32;
            int nAllowValue = 0;
            App.mylsrSdk.GetSetting(0, nFoamLaserIndex, out nAllowValue);
            FoamLaserExpAllowSlider.Value = (double)nAllowValue;

            int nFoamColorIndex = 33;
            App.mylsrSdk.GetSetting(0, nFoamColorIndex, out nAllowValue);
            FoamColorExpAllowSlider.Value = (double)nAllowValue;

            _Busy = false;
        }

        private void FoamLaserExpAllowSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!_bInit)
            {
                return;
            }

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

            int nValue = (int)FoamColorExpAllowSlider.Value;

            int nFoamLaserIndex = 33;
            App.mylsrSdk.SetSetting(nFoamLaserIndex, nValue);
        }


        //  Footshape Nominal
        private void cbxFootShapeExp_SelectionChanged(object sender, Intersoft.Client.Framework.SelectionChangedEventArgs e)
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

            int nValue = cbxFootShapeExp.SelectedIndex;
            int nFootShapeExp = 42;
            App.mylsrSdk.SetSetting(nFootShapeExp, nValue);

            int nFootShapeLaserIndex = 34;
            int nAllowValue = 0;
            App.mylsrSdk.GetSetting(0, nFootShapeLaserIndex, out nAllowValue);
            FootShapeLaserExpAllowSlider.Value = (double)nAllowValue;

            int nFootShapeColorIndex = 35;
            App.mylsrSdk.GetSetting(0, nFootShapeColorIndex, out nAllowValue);
            FootShapeColorExpAllowSlider.Value = (double)nAllowValue;

            _Busy = false;
        }

        private void FootShapeLaserExpAllowSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!_bInit)
            {
                return;
            }

            int nValue = (int)FootShapeLaserExpAllowSlider.Value;

            int nFootShapeLaserIndex = 34;
            App.mylsrSdk.SetSetting(nFootShapeLaserIndex, nValue);
        }


        private void FootShapeColorExpAllowSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!_bInit)
            {
                return;
            }

            int nValue = (int)FootShapeColorExpAllowSlider.Value;

            int nFootShapeLaserIndex = 35;
            App.mylsrSdk.SetSetting(nFootShapeLaserIndex, nValue);
        }

        private void MyTab_SelectionChanged(object sender, Intersoft.Client.Framework.SelectionChangedEventArgs e)
        {
            AllBtnEnable.DUO_BTN_VISIBLE = (MyTab.SelectedIndex == 0) ? true : false;
        }

        private void UploadAfterSaving_Click(object sender, RoutedEventArgs e)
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

            int nOpenWeb = 47;
            if (UploadAfterSaving.CheckedState == true)
            {
                App.mylsrSdk.SetSetting(nOpenWeb, 1);
            }
            else
            {
                App.mylsrSdk.SetSetting(nOpenWeb, 0);
            }
            _Busy = false;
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

            byte nRed = (byte)RedSlider.Value;
            byte nGreen = (byte)GreenSlider.Value;
            byte nBlue = (byte)BlueSlider.Value;

            Application.Current.Resources.Remove("AppBackground");
            Application.Current.Resources.Add("AppBackground", new SolidColorBrush(Color.FromRgb(nRed, nGreen, nBlue)));
            _Busy = false;
        }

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

        private void UXTextBox_LostFocus(object sender, RoutedEventArgs e)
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

        private void UXTextBox_IconLostFocus(object sender, RoutedEventArgs e)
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
            App.mylsrSdk.SetSetting(48, (int)IconRedSlider.Value);
            App.mylsrSdk.SetSetting(49, (int)IconGreenSlider.Value);
            App.mylsrSdk.SetSetting(50, (int)IconBlueSlider.Value);
            _Busy = false;
        }

        private void IconColorSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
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

            byte nRed = (byte)IconRedSlider.Value;
            byte nGreen = (byte)IconGreenSlider.Value;
            byte nBlue = (byte)IconBlueSlider.Value;

            Application.Current.Resources.Remove("ButtonIconColor");
            Application.Current.Resources.Add("ButtonIconColor", new SolidColorBrush(Color.FromRgb(nRed, nGreen, nBlue)));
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
            App.mylsrSdk.SetSetting(48, (int)IconRedSlider.Value);
            App.mylsrSdk.SetSetting(49, (int)IconGreenSlider.Value);
            App.mylsrSdk.SetSetting(50, (int)IconBlueSlider.Value);
            _Busy = false;
        }

        private void Paper_Type_Checked(object sender, Intersoft.Client.Framework.ISRoutedEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }

            if (e.OriginalSource == GP_Paper_Type_1)
            {
                App.mylsrSdk.SetSetting(51, 0);

            }
            else if (e.OriginalSource == GP_Paper_Type_2)
            {
                App.mylsrSdk.SetSetting(51, 1);
            }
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

        private void Server_Type_Checked(object sender, Intersoft.Client.Framework.ISRoutedEventArgs e)
        {
            if (!_bInit)
            {
                return;
            }

            if (e.OriginalSource == Server_Type_1)
            {
                App.mylsrSdk.SetSetting(53, 0);

                Thread thFTPconnect = new Thread(FtpConnectProcess);     // 建立新執行緒
                thFTPconnect.Start();
            }
            else if (e.OriginalSource == Server_Type_2)
            {
                App.mylsrSdk.SetSetting(53, 1);
            }
        }

        private void SaveSetting_Click(object sender, RoutedEventArgs e)
        {
            _siteInfo.ServerIP = ServerIP.Text;
            _siteInfo.UserName = Username.Text;
            _siteInfo.PassWord = FTPpassword.Password;

            string launcherpath = AppDomain.CurrentDomain.BaseDirectory;
            string fileName = launcherpath + "QR_FTP.dat";
            FileStream fStream = new FileStream(fileName, FileMode.Create);
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(fStream, _siteInfo);
            fStream.Close();

            Thread thFTPconnect = new Thread(FtpConnectProcess);     // 建立新執行緒
            thFTPconnect.Start();
        }

        private void DefaultSkinColor_Click(object sender, RoutedEventArgs e)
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
            byte nRed = 230;
            byte nGreen = 235;
            byte nBlue = 245;

            RedSlider.Value = nRed;
            GreenSlider.Value = nGreen;
            BlueSlider.Value = nBlue;

            Application.Current.Resources.Remove("AppBackground");
            Application.Current.Resources.Add("AppBackground", new SolidColorBrush(Color.FromRgb(nRed, nGreen, nBlue)));
            _Busy = false;
            UXTextBox_LostFocus(null, null);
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
            byte nRed = 64;
            byte nGreen = 174;
            byte nBlue = 206;

            IconRedSlider.Value = nRed;
            IconGreenSlider.Value = nGreen;
            IconBlueSlider.Value = nBlue;

            Application.Current.Resources.Remove("ButtonIconColor");
            Application.Current.Resources.Add("ButtonIconColor", new SolidColorBrush(Color.FromRgb(nRed, nGreen, nBlue)));
            _Busy = false;
            UXTextBox_IconLostFocus(null, null);
        }

        private void AllowSlider_P_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            e.Handled = true;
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
            App.mylsrSdk.SetSetting(55, (int)PlantarRedSlider.Value);
            App.mylsrSdk.SetSetting(56, (int)PlantarGreenSlider.Value);
            App.mylsrSdk.SetSetting(57, (int)PlantarBlueSlider.Value);
            App.mylsrSdk.AnalyzeChangeDepthColor_ISO();
            _Busy = false;
        }

        private void PlantarSlider_MouseUp(object sender, MouseButtonEventArgs e)
        {
            UXTextBox_PlantarLostFocus(null, null);
        }
    }
}
