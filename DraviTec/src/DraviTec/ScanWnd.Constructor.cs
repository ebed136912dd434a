/*
 * Builds and prepares the scan window. The constructor first creates the XAML controls, then fills
 * every caption, header and tooltip from MainWindow.LanguageConverter, hooks power-mode changes
 * and publishes the instance through hScanWnd. It then makes AllBtnEnable the binding source,
 * loads the corner logo, seeds three sets of colour sliders from device settings and restores FTP
 * site details from a binary file. CreateQRCode is a separate helper that renders a string as a QR
 * image usable by WPF controls. The order matters: LoadLanguage and all later steps touch named
 * controls, so InitializeComponent must run first.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Win32;
using System.Threading;
using System.Windows.Threading;
using System.Drawing.Printing;


using ZXing;
using ZXing.Common;
using System.Drawing;
using ZXing.QrCode;

using System.Xml.Serialization;

namespace DraviTec
{
    /// <summary>
    /// ScanWnd.xaml 的互動邏輯
    /// </summary>
    /// 

    public partial class ScanWnd : Window
    {
        /// <summary>
        /// Renders content as a QR code of width by height pixels and returns it as a WPF
        /// ImageSource. ZXing draws a System.Drawing bitmap. A GDI handle is made from it and
        /// copied into a WPF BitmapSource, and then the bitmap and the handle are both released. So
        /// nothing GDI-based outlives the call, and the returned source no longer depends on either
        /// of them.
        /// </summary>
        ImageSource CreateQRCode(string content, int width, int height)
        {
            EncodingOptions options;
            // UTF-8 lets non-ASCII content, such as Chinese names, encode correctly. DisableECI
            // leaves out the ECI header that would announce the charset. Margin 0 removes the
            // quiet-zone border, so the symbol fills the whole requested size instead of sitting
            // inside a white frame.
            options = new QrCodeEncodingOptions
            {
                DisableECI = true,
                CharacterSet = "UTF-8",
                Width = width,
                Height = height,
                Margin = 0,
            };

            BarcodeWriter writer = null;
            writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.QR_CODE;
            writer.Options = options;
            // Write encodes the text and returns a System.Drawing bitmap. Content too long for any
            // QR version makes the encoder throw, and that exception is not caught here.
            var bitmap = writer.Write(content);
            // GetHbitmap makes a separate GDI copy of the pixels, which is why the managed bitmap
            // can be disposed on the very next line without affecting the handle.
            var hBitmap = bitmap.GetHbitmap();
            bitmap.Dispose();
            // The pixels are copied into a new BitmapSource. IntPtr.Zero means no palette, and
            // Int32Rect.Empty takes the whole bitmap rather than a sub-rectangle.
            var source = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero,
                        System.Windows.Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());

            // The caller of GetHbitmap owns the handle and must free it with DeleteObject. Once
            // the copy exists, the handle can go. Leaving this out would leak one GDI object per
            // QR code generated.
            DeleteObject(hBitmap);

            return source;
        }


        #region	 VARIABLE

        //重掃 備份資料
        public bool _bMM = true;

        public bool IsDuo { get; set; }
        /// <summary>
        /// Becomes the window's DataContext in the constructor, so XAML bindings that have no
        /// explicit source resolve against this object. Replacing the field after construction
        /// would not rebind them.
        /// </summary>
        ControlButtonEnable AllBtnEnable = new ControlButtonEnable();
        // 處理所有與掃描動作有關的 Button Enable / Disable

        //Structure 儲存每次掃描的必要資訊 Count =  10
        private List<StructShoeBaseInfo> _ListShoeBaseInfo = new List<StructShoeBaseInfo>();
        public List<Int32> RocketCoord = new List<Int32>() { 0, 0, 9999, 9999 };
        //儲存縮圖資訊 Count = 10
        private List<BitmapImage> _ListShoePreview = new List<BitmapImage>();

        public bool CanLightFiltering { get; set; }
        private Int32 m_nMaxIndex = 3;       // 記錄Index的最大值
        public bool ShowRocket { set; get; }

#pragma warning disable 0169

        public bool _bFirstInitAnalyze = true;
        public bool _bFirstInitAnalyze_ISO = true;
        public bool _bFirstInitRxForm = true;
        public bool _bFirstInitShoeSelect = true;

        private CScanStateSink scanstateSink = new CScanStateSink();

        /// <summary>
        /// Send is the highest DispatcherPriority, so each Tick is handled ahead of other queued UI
        /// work. The timer is created here with no interval or handler, and it is not started.
        /// </summary>
        private DispatcherTimer timerTask = new DispatcherTimer(DispatcherPriority.Send);
        #endregion
        #region 客製化 －＞ 語言包

        /// <summary>
        /// Assigns localized text to every labelled control by passing numeric text IDs to
        /// MainWindow.LanguageConverter.Convert. It dereferences controls created by
        /// InitializeComponent, so it can only run after that call. Calling it again re-applies all
        /// strings, which is the way to refresh the UI after the converter's language changes.
        /// </summary>
        public void LoadLanguage()
        {
            // Watermarks on the name fields come from the same converter, so the placeholder hints
            // follow the current language too.
            BtnNewScan.ToolTip = MainWindow.LanguageConverter.Convert(17);//NewScanLabel 按鈕語言
            //註冊個人資料
            FirstName.WatermarkText = MainWindow.LanguageConverter.Convert(18);     // 姓
            LastName.WatermarkText = MainWindow.LanguageConverter.Convert(19);      //名
            Optional.WatermarkText = MainWindow.LanguageConverter.Convert(31);      // 後  
            Male.Content = MainWindow.LanguageConverter.Convert(20);
            Female.Content = MainWindow.LanguageConverter.Convert(21);

            //首頁
            ScanLabel.Content = MainWindow.LanguageConverter.Convert(24);      // 掃描
            AnalyzeLabel.Content = MainWindow.LanguageConverter.Convert(25);      //壓力
            RxFormLabel.Content = MainWindow.LanguageConverter.Convert(26);       //處方

            //個人化設定
            BtnDisplay.ToolTip = MainWindow.LanguageConverter.Convert(41);
            BtnFullScreen.ToolTip = MainWindow.LanguageConverter.Convert(42);
            BtnAnnotate.ToolTip = MainWindow.LanguageConverter.Convert(44);
            BtnFlip.ToolTip = MainWindow.LanguageConverter.Convert(45);

            //工具列 
            BtnSetting.ToolTip = MainWindow.LanguageConverter.Convert(22);                  //設定
            BtnOptional.ToolTip = MainWindow.LanguageConverter.Convert(31);      // 後  
            BtnBack.ToolTip = MainWindow.LanguageConverter.Convert(36);                     //返回

            // These two IDs are taken from EDISPLAYITEM members cast to int rather than literals.
            // Renumbering that enum changes which string appears here.
            BtnForward.ToolTip = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eSaveToFlow);                     //前進
            NavigateName.Text = MainWindow.LanguageConverter.Convert((int)EDISPLAYITEM.eScanRefScan);      // 掃描

            //單腳
            BtnSanLeft.ToolTip = MainWindow.LanguageConverter.Convert(35);                 //新掃描
            BtnSanRight.ToolTip = MainWindow.LanguageConverter.Convert(35);                //新掃描
            BtnSanDuo.ToolTip = MainWindow.LanguageConverter.Convert(35);                  //新掃描

            BtnBackLeft.ToolTip = MainWindow.LanguageConverter.Convert(36);                //返回
            BtnBackRight.ToolTip = MainWindow.LanguageConverter.Convert(36);               //返回
            BtnBackDuo.ToolTip = MainWindow.LanguageConverter.Convert(36);                 //返回

            //常規設定
            GP_ScanFoot.Header = MainWindow.LanguageConverter.Convert(81);    // "依照足部性別位置移動";
            // Both foot-move labels share one text ID, so they always show identical text.
            MoveFootLeft.Text = MainWindow.LanguageConverter.Convert(49);     //足部問題選項排列方式
            MoveFootRight.Text = MainWindow.LanguageConverter.Convert(49);     //足部問題選項排列方式

            GP_File_Folder.Header = MainWindow.LanguageConverter.Convert(53);//文件 ＆ 文件夾
            GP_File_Folder_Select.Content = MainWindow.LanguageConverter.Convert(54);     // 客戶預設影片儲存位置
            // These three reset buttons are assigned again in the colour section below with the
            // same ID. The later assignment is the one that stays.
            DefaultSkinColor.Content = MainWindow.LanguageConverter.Convert(80);    //回復預設值
            DefaultIconColor.Content = MainWindow.LanguageConverter.Convert(80);    //回復預設值
            DefaultPlantarColor.Content = MainWindow.LanguageConverter.Convert(80);    //回復預設值

             GP_File_Format.Header= MainWindow.LanguageConverter.Convert(55);            //文件格式
            GP_Format_1.Content = MainWindow.LanguageConverter.Convert(56);     // 影片格式_壓力資料_JPG
            GP_Format_2.Content = MainWindow.LanguageConverter.Convert(57);     // 影片格式_骨科處方_JPG
            GP_Format_3.Content = MainWindow.LanguageConverter.Convert(58);     // 影片格式_壓力資料
            GP_Format_4.Content = MainWindow.LanguageConverter.Convert(92);     // 影片格式_骨科處方
            GP_Format_5.Content = MainWindow.LanguageConverter.Convert(315);            //格式 五
            GP_Format_6.Content = MainWindow.LanguageConverter.Convert(316);            //格式 六

            GP_Foot_Measure_Method.Header = MainWindow.LanguageConverter.Convert(107);          //足長量測方式
            GP_MeasureMethod_1.Content = MainWindow.LanguageConverter.Convert(108);     // 足長量測方式_沿著球線
            GP_MeasureMethod_2.Content = MainWindow.LanguageConverter.Convert(109);     // 足長量測方式_沿著腳後跟至腳趾

            GP_Picture.Content = MainWindow.LanguageConverter.Convert(72);      //影片與照片 
            GP_AXIS.Header = MainWindow.LanguageConverter.Convert(69);          // 繪製腳趾軸線
            GP_AXIS_1.Content = MainWindow.LanguageConverter.Convert(70);       //對齊男性足趾
            GP_AXIS_2.Content = MainWindow.LanguageConverter.Convert(71);  // 對齊女性足趾

            GP_Decimation.Header = MainWindow.LanguageConverter.Convert(75);        //影片抽格

            GP_OptionalSetlect.Header = MainWindow.LanguageConverter.Convert(338);    //足部評量項目


            GP_Shoe_Size_By.Header = MainWindow.LanguageConverter.Convert(87);          //建議鞋碼
            GP_Shoe_Size_By_1.Content = MainWindow.LanguageConverter.Convert(88);       //參考歐規＿建議鞋碼
            GP_Shoe_Size_By_2.Content = MainWindow.LanguageConverter.Convert(89);       //參考美規＿建議鞋碼


            // Device types 1, 3 and 10 get one set of high-speed header, option and warning texts
            // (IDs 90, 97, 98, 91). Any other type, including unknown values, falls to the else
            // branch and gets the alternate set (93 to 96).
            if (MainWindow.nDeviceType == 1 || MainWindow.nDeviceType == 3 || MainWindow.nDeviceType == 10)
            {
                GP_HighSpeed.Header = MainWindow.LanguageConverter.Convert(90);     //高速掃描模式
                HighSpeedSelect_1.Content = MainWindow.LanguageConverter.Convert(97);   // 關閉排除高速掃描_影片
                HighSpeedSelect_2.Content = MainWindow.LanguageConverter.Convert(98);   // 關閉排除高速掃描_影格
                ScanSpeedWarning.Text = MainWindow.LanguageConverter.Convert(91);   // 開啟時掃描高速約每秒60格，時間少於8秒。
            }
            else
            {
                GP_HighSpeed.Header = MainWindow.LanguageConverter.Convert(93);     //高速掃描模式(關閉/排除影響的資料格)
                HighSpeedSelect_1.Content = MainWindow.LanguageConverter.Convert(94);   // 同OPOD
                HighSpeedSelect_2.Content = MainWindow.LanguageConverter.Convert(95);   // 同XPOD
                ScanSpeedWarning.Text = MainWindow.LanguageConverter.Convert(96);   // 開啟時掃描速度約每秒60格，時間少於5秒。
            }

            GP_UNIT.Header = MainWindow.LanguageConverter.Convert(84);    // "單位設定"
            GP_UNIT_1.Content = MainWindow.LanguageConverter.Convert(85);// "0.1 mm(公釐)"
            GP_UNIT_2.Content = MainWindow.LanguageConverter.Convert(86);// "0.1 in(英吋)"

            // The header of the shoe-size settings group is set here. Its child controls are not
            // touched in this method.
            ShoeSizeSetting.Header = MainWindow.LanguageConverter.Convert(74);//厚度補償(單位 mm)

            PaperAndMarkingSetting.Header= MainWindow.LanguageConverter.Convert(112);           //紙張與打標設定
            GP_Paper_Type.Header = MainWindow.LanguageConverter.Convert(113);       //紙張大小

            GP_Report_Length.Header = MainWindow.LanguageConverter.Convert(572);       //報告長度

            NoMarkingonPictures.Content = MainWindow.LanguageConverter.Convert(114);    //影片與照片不打記號
            ExternalLightFiltering.Content = MainWindow.LanguageConverter.Convert(134);    //外部光源濾光

            // Paper type options show converter text rather than fixed words, so even the A4 and
            // Letter captions can be localized.
            GP_Paper_Type_1.Content = MainWindow.LanguageConverter.Convert(125);   // A4
            GP_Paper_Type_2.Content = MainWindow.LanguageConverter.Convert(126);    // Letter


            

            GP_Report_Length_1.Content = MainWindow.LanguageConverter.Convert(573);//報告短版
            GP_Report_Length_2.Content = MainWindow.LanguageConverter.Convert(574);//報告長版

            //外部傳輸
            Server_Type_1.Content = MainWindow.LanguageConverter.Convert(38);
            Server_Type_2.Content = MainWindow.LanguageConverter.Convert(39);

            // Only the headers of the FTP fields are set here. Their values are filled from
            // QR_FTP.dat in the constructor.
            gpTransmit.Header = MainWindow.LanguageConverter.Convert(280);          //遠端設定
            FtpIP.Header = MainWindow.LanguageConverter.Convert(281);              //Ftp 位置
            Ftpname.Header = MainWindow.LanguageConverter.Convert(282);            //使用者名稱
            Ftppassword.Header = MainWindow.LanguageConverter.Convert(283);         //密碼
            SaveSetting.Content = MainWindow.LanguageConverter.Convert(279);        //儲存設定

            GP_SHOE_SIZE.Header = MainWindow.LanguageConverter.Convert(76);     // 指定鞋碼
            GP_SHOE_SIZE_1.Content = MainWindow.LanguageConverter.Convert(77);// 英規 UK (女性)
            GP_SHOE_SIZE_2.Content = MainWindow.LanguageConverter.Convert(78);// 歐規 EU
            GP_SHOE_SIZE_3.Content = MainWindow.LanguageConverter.Convert(79);// 美規 US (男性)
            GP_SHOE_SIZE_4.Content = MainWindow.LanguageConverter.Convert(132);            //日規 JP
            GP_SHOE_SIZE_5.Content = MainWindow.LanguageConverter.Convert(133);            //台規 TW

            GP_SHOE_FOOT_GAP.Header = MainWindow.LanguageConverter.Convert(82);     //足長與鞋長差距
            GP_SHOE_FOOT_GAP_ALLOW.Header = MainWindow.LanguageConverter.Convert(83);   //容許誤差

            //掃描設定
            GP_SCAN_MODE.Header = MainWindow.LanguageConverter.Convert(59);     // 掃描類型 宣告
            QR_BORDER.Header = MainWindow.LanguageConverter.Convert(51);        // QRCode 偵測類型 宣告

            // Each scan-type option gets its own ID. The last one, GP_ShoeLast, uses 66, which is
            // out of sequence with the rest.
            GP_BareFoot.Content = MainWindow.LanguageConverter.Convert(60);     // 裸腳
            GP_WhiteSock.Content = MainWindow.LanguageConverter.Convert(61);    // 白襪
            GP_Foam.Content = MainWindow.LanguageConverter.Convert(121);        //稱重袋        
            GP_FootShape.Content = MainWindow.LanguageConverter.Convert(37);    // 足型掃描
            GP_ShoeLast.Content = MainWindow.LanguageConverter.Convert(66);     //楦頭類型

            //色彩模式
            GP_Laser_EXP.Header = MainWindow.LanguageConverter.Convert(119);            //光影曝光
            // The three laser-exposure headers share ID 119 and the three colour-exposure headers
            // share 120, so each group always shows the same caption.
            GP_FootShape_Laser_EXP.Header = MainWindow.LanguageConverter.Convert(119);  //光影曝光
            GP_FOAM_LASER_EXP.Header = MainWindow.LanguageConverter.Convert(119);       //光影曝光
            GP_FootShape_Color_EXP.Header = MainWindow.LanguageConverter.Convert(120);  //色彩曝光
            GP_Color_EXP.Header = MainWindow.LanguageConverter.Convert(120);            //色彩曝光
            GP_FOAM_Color_EXP.Header = MainWindow.LanguageConverter.Convert(120);       //色彩曝光
        
            
            //客製化
            NominalShoeSize.Content = MainWindow.LanguageConverter.Convert(352);

            // OptionalSelect1 to OptionalSelect10 map to consecutive IDs 339 to 348. Adding an
            // eleventh option would mean extending both the control list and the ID range.
            OptionalSelect1.Content = MainWindow.LanguageConverter.Convert(339);
            OptionalSelect2.Content = MainWindow.LanguageConverter.Convert(340);
            OptionalSelect3.Content = MainWindow.LanguageConverter.Convert(341);
            OptionalSelect4.Content = MainWindow.LanguageConverter.Convert(342);
            OptionalSelect5.Content = MainWindow.LanguageConverter.Convert(343);

            OptionalSelect6.Content = MainWindow.LanguageConverter.Convert(344);
            OptionalSelect7.Content = MainWindow.LanguageConverter.Convert(345);
            OptionalSelect8.Content = MainWindow.LanguageConverter.Convert(346);
            OptionalSelect9.Content = MainWindow.LanguageConverter.Convert(347);
            OptionalSelect10.Content = MainWindow.LanguageConverter.Convert(348);



            AnalyzeSelect.Content = MainWindow.LanguageConverter.Convert(63);   // 0027 壓力
            ShoeSelect.Content = MainWindow.LanguageConverter.Convert(73);      // 0035 鞋碼推薦
            PrefabSelect.Content = MainWindow.LanguageConverter.Convert(65); // 楦頭側視圖
            QRSelect.Content = MainWindow.LanguageConverter.Convert(52);        // 0042 QRcode
            RealColorSelect.Content = MainWindow.LanguageConverter.Convert(62); // 0030 實際顏色
            RxFormSelect.Content = MainWindow.LanguageConverter.Convert(26);    // 0009 骨科處方
            UploadAfterSaving.Content = MainWindow.LanguageConverter.Convert(34);           // 儲存後自動上傳
            OpenWebAfterSaving.Content = MainWindow.LanguageConverter.Convert(290);         // 儲存後打開網頁
            // view1 and view2 reuse IDs 100 and 99, which menu1 and menu_Dorsal also use below.
            // Changing one of those strings changes all the controls that share it.
            view1.Content = MainWindow.LanguageConverter.Convert(100);                      // 左側俯視圖
            view2.Content = MainWindow.LanguageConverter.Convert(99);                      // 右側背視圖

            //報告與地圖 地圖
            BtnPerspective.ToolTip = MainWindow.LanguageConverter.Convert(40);              //0012 透視圖
            BtnPerspective_A.ToolTip = MainWindow.LanguageConverter.Convert(40);    // 0012 透視圖

            BtnDisplay_A.ToolTip = MainWindow.LanguageConverter.Convert(41);    //0013 報告與地圖
            BtnFullScreen_A.ToolTip = MainWindow.LanguageConverter.Convert(42);     // 0003 全屏

            //報告與地圖 報告
            menu1.Header = MainWindow.LanguageConverter.Convert(100);  //0021 左側俯視圖
            menu2.Header = MainWindow.LanguageConverter.Convert(101);  // 0022 右側背視圖
            menu3.Header = MainWindow.LanguageConverter.Convert(102);  // 0023 前側足背圖
            menu4.Header = MainWindow.LanguageConverter.Convert(103);  // 0024 左側膝蓋圖
            menu5.Header = MainWindow.LanguageConverter.Convert(104);  // 0025 右側膝蓋圖
            menu6.Header = MainWindow.LanguageConverter.Convert(105);  // 0026 後側跟腳圖
            menu7.Header = MainWindow.LanguageConverter.Convert(106);  // 0027 正常詳細圖        
            menu_Dorsal.Header = MainWindow.LanguageConverter.Convert(99);  // 0028 左側背视图

             //壓力分析 報告          
            Scanmenu1.Header = MainWindow.LanguageConverter.Convert(100);   // 0021 左側俯視圖
            Scanmenu2.Header = MainWindow.LanguageConverter.Convert(101);   // 0022 右側背視圖
            Scanmenu3.Header = MainWindow.LanguageConverter.Convert(102);   // 0023 前側足背圖
            Scanmenu4.Header = MainWindow.LanguageConverter.Convert(103);   // 0024 左側膝蓋圖
            Scanmenu5.Header = MainWindow.LanguageConverter.Convert(104);   // 0025 右側膝蓋圖
            Scanmenu6.Header = MainWindow.LanguageConverter.Convert(105);   // 0026 後側跟腳圖
            Scanmenu7.Header = MainWindow.LanguageConverter.Convert(106);  // 0027 正常詳細圖
            Scanmenu_Dorsal.Header = MainWindow.LanguageConverter.Convert(99);  // 0028 左側背视图

            opentabitem1.Header = MainWindow.LanguageConverter.Convert(110);    //繪製 足趾軸線
            opentabitem2.Header = MainWindow.LanguageConverter.Convert(111);    //繪製 第一蹠骨軸線

            //壓力分析的按鈕一樣修改掉
            BtnPerspective_A.ToolTip = MainWindow.LanguageConverter.Convert(40);    // 0012 透視圖
            BtnDisplay_A.ToolTip = MainWindow.LanguageConverter.Convert(41);        // 0013 影片
            BtnFullScreen_A.ToolTip = MainWindow.LanguageConverter.Convert(42);     // 0003 全屏
            BtnMeasureLeft.ToolTip = MainWindow.LanguageConverter.Convert(42);     // 0003 全屏
            BtnMeasureRight.ToolTip = MainWindow.LanguageConverter.Convert(42);     // 0003 全屏

            //足部評量項目
            Optional_0.Header = MainWindow.LanguageConverter.Convert(321);
            Optional_1.Header = MainWindow.LanguageConverter.Convert(322);
            Optional_2.Header = MainWindow.LanguageConverter.Convert(323);
            Optional_3.Header = MainWindow.LanguageConverter.Convert(324);
            Optional_4.Header = MainWindow.LanguageConverter.Convert(325);
            GP_Nomina_Shoe.Header = MainWindow.LanguageConverter.Convert(352);
            DressShoeField.Header = MainWindow.LanguageConverter.Convert(353);
            AthleticField.Header = MainWindow.LanguageConverter.Convert(354);
            Shoe1Field.Header = MainWindow.LanguageConverter.Convert(355);
            Shoe2Field.Header = MainWindow.LanguageConverter.Convert(356);
            Shoe3Field.Header = MainWindow.LanguageConverter.Convert(357);
            Optional_5.Text = MainWindow.LanguageConverter.Convert(326);
            Optional_6.Text = MainWindow.LanguageConverter.Convert(327);
            Optional_7.Text = MainWindow.LanguageConverter.Convert(328);
            Optional_8.Text = MainWindow.LanguageConverter.Convert(329);
            Optional_9.Text = MainWindow.LanguageConverter.Convert(330);
            Optional_10.Text = MainWindow.LanguageConverter.Convert(331);
            Optional_11.Text = MainWindow.LanguageConverter.Convert(332);
            Optional_12.Text = MainWindow.LanguageConverter.Convert(333);
            Optional_13.Text = MainWindow.LanguageConverter.Convert(334);
            Optional_14.Text = MainWindow.LanguageConverter.Convert(335);


            FtpInternetConText.Text = MainWindow.LanguageConverter.Convert(277);
            FtpServerConText.Text = MainWindow.LanguageConverter.Convert(278);

            //色彩教學
            txtRed.Text = MainWindow.LanguageConverter.Convert(16);     // "紅";
            txtGreen.Text = MainWindow.LanguageConverter.Convert(28);   // "綠";
            txtBlue.Text = MainWindow.LanguageConverter.Convert(29);    // "藍";

            txtIconRed.Text = MainWindow.LanguageConverter.Convert(16);     // "紅";
            txtIconGreen.Text = MainWindow.LanguageConverter.Convert(28);   // "綠";
            txtIconBlue.Text = MainWindow.LanguageConverter.Convert(29);    // "藍";

            txtPlantarRed.Text = MainWindow.LanguageConverter.Convert(16);     // "紅";
            txtPlantarGreen.Text = MainWindow.LanguageConverter.Convert(28);   // "綠";
            txtPlantarBlue.Text = MainWindow.LanguageConverter.Convert(29);    // "藍";

            DefaultSkinColor.Content = MainWindow.LanguageConverter.Convert(80);    //回復預設值
            DefaultIconColor.Content = MainWindow.LanguageConverter.Convert(80);    //回復預設值
            DefaultPlantarColor.Content = MainWindow.LanguageConverter.Convert(80);    //回復預設值

            GP_SkinColor.Header = MainWindow.LanguageConverter.Convert(15); // 0031 皮膚彩色模式
            GP_IconColor.Header = MainWindow.LanguageConverter.Convert(47);
            GP_PlantarColor.Header = MainWindow.LanguageConverter.Convert(48);    // 0049 足踠走姿分析             
        }
        #endregion

        /// <summary>
        /// 電腦從睡眠恢復時重新啟用裝置
        /// </summary>
        private void OnPowerChange(object s, PowerModeChangedEventArgs e)
        {
            // Only Resume does any work. It blocks the thread raising the event for two seconds,
            // then calls App.mylsrSdk.SetSetting(1000, 1). StatusChange and Suspend are accepted
            // and ignored, and any other mode falls through the switch with no effect.
            switch (e.Mode)
            {
                case PowerModes.Resume:
                    {
                        Thread.Sleep(2000);
                        App.mylsrSdk.SetSetting(1000, 1);
                    }
                    break;
                case PowerModes.StatusChange:
                    {
                    }
                    break;
                case PowerModes.Suspend:
                    {

                    }
                    break;
            }

        }

        /// <summary>
        /// Restricts BinaryFormatter to a single type. A type name equal to SITEINFO's full name
        /// resolves to SITEINFO, whatever assembly name the stream carries. Every other name throws
        /// SerializationException with that name as the message, which aborts Deserialize, and the
        /// constructor's catch then absorbs the error.
        /// </summary>
        private sealed class SiteInfoBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(SITEINFO).FullName)
                    return typeof(SITEINFO);
                throw new SerializationException(typeName);
            }
        }

        #region FTP 連線設定
        string _strOldPassword = "OLD_PASSWORD_PLACEHOLDER";
        #endregion

        /// <summary>
        /// The steps run in this order: controls are built, text is localized, the window is wired
        /// to system events and global state, colours are loaded, and then FTP settings are read. A
        /// missing or unreadable FTP file does not stop construction.
        /// </summary>
        public ScanWnd()
        {
            // This must come first, because every later step reads or writes named XAML controls
            // that do not exist until it runs.
            InitializeComponent();
            LoadLanguage();
            //  電源啟用

            SystemEvents.PowerModeChanged += new PowerModeChangedEventHandler(OnPowerChange);

            // 全域用
            hScanWnd = this;

            // All XAML bindings without an explicit source now read their enable state from
            // AllBtnEnable.
            this.DataContext = AllBtnEnable;

            ShowRocket = false;

            // An index of -1 starts both landmark views with nothing selected, so no
            // selection-driven logic acts on a default first item.
            gvLandmarker_L.SelectedIndex = -1;
            gvLandmarker_R.SelectedIndex = -1;

            #region 左上角 Logo

            // LOGO更換

            // LOGO圖檔路徑

            string path = AppDomain.CurrentDomain.BaseDirectory;
            // BaseDirectory normally ends with a path separator, so plain concatenation gives a
            // valid absolute path. The BitmapImage is built from an absolute Uri, which must point
            // to an existing file for the logo to load.
            String LogoPath = path + "Customize\\Logo\\Logo.png";
            BtnLogo.Icon = new BitmapImage(new Uri(LogoPath));
            #endregion

            // Red, Green and Blue are reused as out targets for all three colour groups. Each
            // GetSetting call overwrites them, so every slider gets the value just read and not
            // one left over from the previous group.
            int Red = 0;
            int Green = 0;
            int Blue = 0;

            // Settings 44 to 46 feed the skin sliders, 48 to 50 the icon sliders and 55 to 57 the
            // plantar sliders. All nine reads use 0 as the first argument.
            App.mylsrSdk.GetSetting(0, 44, out Red);
            App.mylsrSdk.GetSetting(0, 45, out Green);
            App.mylsrSdk.GetSetting(0, 46, out Blue);

            RedSlider.Value = Red;
            GreenSlider.Value = Green;
            BlueSlider.Value = Blue;

            App.mylsrSdk.GetSetting(0, 48, out Red);
            App.mylsrSdk.GetSetting(0, 49, out Green);
            App.mylsrSdk.GetSetting(0, 50, out Blue);

            IconRedSlider.Value = Red;
            IconGreenSlider.Value = Green;
            IconBlueSlider.Value = Blue;

            App.mylsrSdk.GetSetting(0, 55, out Red);
            App.mylsrSdk.GetSetting(0, 56, out Green);
            App.mylsrSdk.GetSetting(0, 57, out Blue);

            PlantarRedSlider.Value = Red;
            PlantarGreenSlider.Value = Green;
            PlantarBlueSlider.Value = Blue;

            #region QR_FTP.dat 讀取

            // The stream is declared outside the try so that the check after the catch can still
            // see it and close it if an exception left it open.
            FileStream fFS = null;
            try
            {
                path = AppDomain.CurrentDomain.BaseDirectory;
                String FTPpath = path + "QR_FTP.dat";
                // FileMode.Open throws when QR_FTP.dat is missing. The empty catch then skips all
                // of the FTP fields, leaving _siteInfo and the three inputs untouched.
                fFS = new FileStream(FTPpath, FileMode.Open, FileAccess.Read);

                BinaryFormatter b = new BinaryFormatter();
                b.Binder = new SiteInfoBinder();
                // Only a stream whose root type the binder resolves to SITEINFO gets here. The
                // casted object is kept in _siteInfo and also shown in the FTP inputs below.
                _siteInfo = (SITEINFO)b.Deserialize(fFS);

                ServerIP.Text = _siteInfo.ServerIP;
                Username.Text = _siteInfo.UserName;
                // PasswordBox exposes its content through the Password property rather than Text,
                // so the stored password is written there.
                FTPpassword.Password = _siteInfo.PassWord;

                // On the success path the stream is closed and nulled inside the try, so the check
                // below does nothing in that case.
                fFS.Close();
                fFS = null;
            }
            catch
            {
            }

            // The stream is non-null here only when an exception occurred after the file was
            // opened, for example during Deserialize or while filling the fields. This closes that
            // handle, which the empty catch would otherwise leave open.
            if (fFS != null)
            {
                fFS.Close();
                fFS = null;


            }

            #endregion
        }
    }
}
