/*
 * Holds the state of a WPF window for scanning and analysis. It declares Win32 list-box message
 * constants and the native imports that use them, a static slot for a ScanWnd instance, and
 * private and public mode and flag fields. It also holds internal references to the named controls
 * for patient data, optional fields, scan settings, transfer settings, color sliders, 3D views and
 * measurement grids. The constants act as the msg argument of the three SendMessage overloads:
 * plain IntPtr calls for counts and indexes, a StringBuilder buffer for reading item text, and a
 * string for adding items. Implementing IComponentConnector and IStyleConnector is how WPF's XAML
 * loader passes named elements to Connect, which fills these fields.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;
using Intersoft.Client.UI.Aqua;
using Intersoft.Client.UI.Controls;
using Intersoft.Client.UI.Controls.Interactivity;
using Intersoft.Client.UI.Navigation;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Management;
using UXInput = Intersoft.Client.UI.Aqua.UXInput;


namespace DraviTec
{
    public partial class ScanWnd : Window, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {
        /// <summary>
        /// Win32 notification code that WM_COMMAND carries in the high word of wParam, with the
        /// control ID in the low word. For control ID 1000, wParam is (1 &lt;&lt; 16) | 1000 =
        /// 66536.
        /// </summary>
        internal const int LBN_SELCHANGE = 1;
        /// <summary>
        /// Equals 0x0111, the Win32 WM_COMMAND value. Controls send it to their parent when
        /// notifying it, such as with LBN_SELCHANGE.
        /// </summary>
        internal const int WM_COMMAND = 273;
        /// <summary>
        /// Equals 0x0003, the Win32 WM_MOVE value. Its lParam packs the new client-area x in the
        /// low word and y in the high word, each a signed 16-bit value.
        /// </summary>
        internal const int WM_MOVE = 3;
        /// <summary>
        /// Equals 0x0188. On a single-selection list box it returns the zero-based selected index,
        /// or LB_ERR (-1) when nothing is selected.
        /// </summary>
        internal const int LB_GETCURSEL = 392;
        /// <summary>
        /// Equals 0x018A. It returns the length in characters of the item at index wParam, without
        /// the terminating null, or LB_ERR for a bad index. Add one to size the buffer for
        /// LB_GETTEXT.
        /// </summary>
        internal const int LB_GETTEXTLEN = 394;
        /// <summary>
        /// Equals 0x0180. lParam points to the string to add, which pairs it with the string
        /// overload below. It returns the new item's zero-based index, or a negative error value.
        /// </summary>
        internal const int LB_ADDSTRING = 384;
        /// <summary>
        /// Equals 0x0189. It copies the text of item wParam into the lParam buffer, which pairs it
        /// with the StringBuilder overload. The buffer must hold LB_GETTEXTLEN's result plus one.
        /// </summary>
        internal const int LB_GETTEXT = 393;
        /// <summary>
        /// Equals 0x0182. It removes item wParam and returns the remaining count. Removing an item
        /// shifts later indexes down, so deleting index 0 of three items leaves indexes 0 and 1.
        /// </summary>
        internal const int LB_DELETESTRING = 386;
        /// <summary>
        /// Equals 0x018B. It returns the number of items in the list box, or LB_ERR on failure.
        /// </summary>
        internal const int LB_GETCOUNT = 395;
        /// <summary>
        /// A single static slot shared by all code and all instances. It stays null until assigned,
        /// and if more than one ScanWnd sets it, the last assignment is the one that remains.
        /// </summary>
        public static ScanWnd hScanWnd;        
        
        /// <summary>
        /// Five host references declared without initializers, so each is null until assigned
        /// elsewhere in the class.
        /// </summary>
        private ControlHost Control3DViewLeft;
        private ControlHost Control3DViewRight;
        private ControlHost Control3DViewLeft_A;
        private ControlHost Control3DViewRight_A;
        private ControlHost Control3DViewLeft_A_ISO;
        /// <summary>
        /// Doubles default to 0.0, so reading either field before it is set yields zero, not an
        /// earlier window size or position.
        /// </summary>
        private double _dbOldWndWidth;
        private double _dbOldWndLeft;
        /// <summary>
        /// Defaults to 0, which is the same value as a valid first-item index and not
        /// LB_GETCURSEL's -1 for no selection.
        /// </summary>
        private Int32 m_nSelectIndex;
        private Boolean _Busy;
        public bool _bFileSaved;
        private string custominfo;
        private bool _bCanFTP;
        /// <summary>
        /// Public ints that start at 0 and that any class can read or write directly. Nothing in
        /// the field declarations limits their range.
        /// </summary>
        public int _ScanMode;
        public int _nANALYZE;
        public int _nSHOESELECT;
        public int _nRxForm;
        public int _QRSelectValue;
        public bool _bInit;
        private int nDeviceType;
        /// <summary>
        /// The only Boolean field here with an initializer, so it starts true while every other
        /// flag starts false.
        /// </summary>
        private Boolean _bHasFootLR = true;
        public int _nSelectedShoeIndex;
        /// <summary>
        /// Field initializers run before the constructor body, so this field already holds a
        /// SITEINFO when any constructor code runs.
        /// </summary>
        private SITEINFO _siteInfo = new SITEINFO();
        /// <summary>
        /// The control fields are internal, so any class in the assembly can reach them. They have
        /// no initializers, so each is null until the XAML connection assigns it, and use before
        /// that throws NullReferenceException.
        /// </summary>
        internal Grid LayoutRoot;
        internal TextBlock MainWndTitle;
        internal UXFlatButton BtnMini;
        internal UXFlatButton BtnClose;
        internal TextBlock filename;
        internal SolidColorBrush textblockcolor;
        internal UXFlatButton BtnNewScan;
        internal UXTextBox FirstName;
        internal UXTextBox LastName;
        internal UXRadioButton Male;
        internal UXRadioButton Female;
        internal UXFlatButton BtnOptional;
        internal Popup OptionalDlg;
        internal UXFlatButton OptionalClosePopup;
        internal FieldLabel Optional_0;
        /// <summary>
        /// Unlike CustomInfo1 through CustomInfo14, which are UXTextBox, this entry is a date/time
        /// up-down control. Code that handles the CustomInfo fields as one list of text boxes has
        /// to treat index 0 separately.
        /// </summary>
        internal UXInput.UXDateTimeUpDown CustomInfo0;
        internal FieldLabel Optional_1;
        internal UXTextBox CustomInfo1;
        internal FieldLabel Optional_2;
        internal UXTextBox CustomInfo2;
        internal FieldLabel Optional_3;
        internal UXTextBox CustomInfo3;
        internal FieldLabel Optional_4;
        internal UXTextBox CustomInfo4;
        /// <summary>
        /// GroupBox is fully qualified because System.Windows.Controls, System.Windows.Forms and
        /// Intersoft.Client.UI.Controls are all imported, and a bare GroupBox would be ambiguous.
        /// </summary>
        internal Intersoft.Client.UI.Controls.GroupBox GP_Nomina_Shoe;
        internal FieldLabel DressShoeField;
        internal UXTextBox DressShoe;
        internal FieldLabel AthleticField;
        internal UXTextBox Athletic;
        internal FieldLabel Shoe1Field;
        internal UXTextBox Shoe1;
        internal FieldLabel Shoe2Field;
        internal UXTextBox Shoe2;
        internal FieldLabel Shoe3Field;
        internal UXTextBox Shoe3;
        /// <summary>
        /// Vis1 to Vis10 are declared each followed by a TextBlock label and a text box whose index
        /// is four higher. For example, Vis1 goes with Optional_5 and CustomInfo5, and Vis10 with
        /// Optional_14 and CustomInfo14. Labels 0 to 4 instead use FieldLabel, with no StackPanel.
        /// </summary>
        internal StackPanel Vis1;
        internal TextBlock Optional_5;
        internal UXTextBox CustomInfo5;
        internal StackPanel Vis2;
        internal TextBlock Optional_6;
        internal UXTextBox CustomInfo6;
        internal StackPanel Vis3;
        internal TextBlock Optional_7;
        internal UXTextBox CustomInfo7;
        internal StackPanel Vis4;
        internal TextBlock Optional_8;
        internal UXTextBox CustomInfo8;
        internal StackPanel Vis5;
        internal TextBlock Optional_9;
        internal UXTextBox CustomInfo9;
        internal StackPanel Vis6;
        internal TextBlock Optional_10;
        internal UXTextBox CustomInfo10;
        internal StackPanel Vis7;
        internal TextBlock Optional_11;
        internal UXTextBox CustomInfo11;
        internal StackPanel Vis8;
        internal TextBlock Optional_12;
        internal UXTextBox CustomInfo12;
        internal StackPanel Vis9;
        internal TextBlock Optional_13;
        internal UXTextBox CustomInfo13;
        internal StackPanel Vis10;
        internal TextBlock Optional_14;
        internal UXTextBox CustomInfo14;
        internal UXFlatButton BtnSetting;
        internal Popup SettingDlg;
        internal UXFlatButton ClosePopup;
        internal TextBlock scanno;


        /// <summary>
        /// Three parallel scan-target blocks follow: foot shape, object and foam. Each has a radio
        /// button, a combo box and two sliders, one named for laser and one for color, so a change
        /// to one block usually needs the same change in the other two.
        /// </summary>
        internal Intersoft.Client.UI.Controls.GroupBox GP_SCAN_MODE;
        internal Intersoft.Client.UI.Controls.GroupBox GP_ScanFoot;
        internal UXRadioButton GP_BareFoot;
        internal UXRadioButton GP_WhiteSock;
        internal Border GP_FootShapeBorder;
        internal UXRadioButton GP_FootShape;
        internal Intersoft.Client.UI.Data.UXDataComboBox cbxFootShapeExp;
        internal Intersoft.Client.UI.Controls.FieldLabel GP_FootShape_Laser_EXP;
        internal Intersoft.Client.UI.Aqua.UXInput.UXSliderBar FootShapeLaserExpAllowSlider;
        internal Intersoft.Client.UI.Controls.FieldLabel GP_FootShape_Color_EXP;
        internal Intersoft.Client.UI.Aqua.UXInput.UXSliderBar FootShapeColorExpAllowSlider;
        internal Border GP_ScanObject;
        internal UXRadioButton GP_ShoeLast;
        internal Intersoft.Client.UI.Data.UXDataComboBox cbxObjectExp;
        internal Intersoft.Client.UI.Controls.FieldLabel GP_Laser_EXP;
        internal Intersoft.Client.UI.Aqua.UXInput.UXSliderBar LaserExpAllowSlider;
        internal Intersoft.Client.UI.Controls.FieldLabel GP_Color_EXP;
        internal Intersoft.Client.UI.Aqua.UXInput.UXSliderBar ColorExpAllowSlider;
        internal Border GP_ScanFoam;
        internal UXRadioButton GP_Foam;
        internal Intersoft.Client.UI.Data.UXDataComboBox cbxFoamExp;
        internal Intersoft.Client.UI.Controls.FieldLabel GP_FOAM_LASER_EXP;
        internal Intersoft.Client.UI.Aqua.UXInput.UXSliderBar FoamLaserExpAllowSlider;
        internal Intersoft.Client.UI.Controls.FieldLabel GP_FOAM_Color_EXP;
        internal Intersoft.Client.UI.Aqua.UXInput.UXSliderBar FoamColorExpAllowSlider;
        internal UXCheckBox ScanTabName;
        internal UXCheckBox RealColorSelect;
        internal UXCheckBox AnalyzeSelect;
        internal UXCheckBox ShoeSelect;
        internal UXCheckBox RxFormSelect;

        internal UXCheckBox UploadAfterSaving;
        internal UXCheckBox OpenWebAfterSaving;
        internal UXTextBox WebSite;
        internal UXCheckBox PrefabSelect;
        internal Intersoft.Client.UI.Controls.GroupBox QR_BORDER;
        internal Image InternetLight;
        internal TextBlock FtpInternetConText;
        internal Image FtpLight;
        internal TextBlock FtpServerConText;
        internal UXCheckBox QRSelect;
        internal Intersoft.Client.UI.Controls.GroupBox gpTransmit;
        /// <summary>
        /// The two server-type radio buttons come before the CustomServerSetting panel, which holds
        /// the address, user name and password inputs. The password uses UXPasswordBox, not a text
        /// box.
        /// </summary>
        internal UXRadioButton Server_Type_1;
        internal UXRadioButton Server_Type_2;
        internal Intersoft.Client.UI.Controls.Interactivity.UXStackPanel CustomServerSetting;
        internal FieldLabel FtpIP;
        internal UXTextBox ServerIP;
        internal FieldLabel Ftpname;
        internal UXTextBox Username;
        internal FieldLabel Ftppassword;
        internal UXPasswordBox FTPpassword;
        internal UXButton SaveSetting;

        internal Intersoft.Client.UI.Controls.GroupBox GP_File_Folder;
        internal UXTextBox SaveFolderTxt;
        internal UXButton GP_File_Folder_Select;

        internal Intersoft.Client.UI.Controls.GroupBox GP_File_Format;
        internal UXRadioButton GP_Format_1;
        internal Border GP_SAVEFILE;
        internal UXRadioButton GP_Format_2;
        internal UXRadioButton GP_Format_3;
        internal UXRadioButton GP_Format_4;
        internal UXRadioButton GP_Format_5;
        internal UXRadioButton GP_Format_6;
        internal UXCheckBox GP_Picture;
        

        internal Intersoft.Client.UI.Controls.GroupBox GP_Foot_Measure_Method;
        internal UXRadioButton GP_MeasureMethod_1;
        internal UXRadioButton GP_MeasureMethod_2;

        internal Intersoft.Client.UI.Controls.GroupBox GP_VIEW_AFTERSCAN;
        internal UXRadioButton view1;
        internal UXRadioButton view2;

        internal Intersoft.Client.UI.Controls.GroupBox ShoeSizeSetting;
        internal Intersoft.Client.UI.Controls.GroupBox GP_SHOE_SIZE;
        internal UXRadioButton GP_SHOE_SIZE_1;
        internal UXRadioButton GP_SHOE_SIZE_2;
        internal UXRadioButton GP_SHOE_SIZE_3;
        internal UXRadioButton GP_SHOE_SIZE_4;
        internal UXRadioButton GP_SHOE_SIZE_5;

        internal Intersoft.Client.UI.Controls.GroupBox GP_SHOE_FOOT_GAP;


        internal StackPanel showSFGap;
        internal Intersoft.Client.UI.Controls.FieldLabel GP_SHOE_FOOT_GAP_ALLOW;
        /// <summary>
        /// Slider for the shoe-to-foot gap allowance, inside the showSFGap panel.
        /// </summary>
        internal UXInput.UXSliderBar AllowSlider;

        internal Intersoft.Client.UI.Controls.GroupBox GP_Shoe_Size_By;
        internal UXRadioButton GP_Shoe_Size_By_1;
        internal UXRadioButton GP_Shoe_Size_By_2;

        internal Intersoft.Client.UI.Controls.GroupBox GP_UNIT;
        internal UXRadioButton GP_UNIT_1;
        internal UXRadioButton GP_UNIT_2;

        internal Intersoft.Client.UI.Controls.GroupBox PaperAndMarkingSetting;
        internal Intersoft.Client.UI.Controls.GroupBox GP_Paper_Type;
        internal UXRadioButton GP_Paper_Type_1;
        internal UXRadioButton GP_Paper_Type_2;

        internal Intersoft.Client.UI.Controls.GroupBox GP_Report_Length;
        internal UXRadioButton GP_Report_Length_1;
        internal UXRadioButton GP_Report_Length_2;

        internal UXCheckBox NoMarkingonPictures;


        internal Intersoft.Client.UI.Controls.GroupBox GP_AXIS;
        internal UXRadioButton GP_AXIS_1;
        internal UXRadioButton GP_AXIS_2;

        internal Intersoft.Client.UI.Controls.GroupBox GP_Decimation;
        internal UXInput.UXSliderBar AllowSlider_P;

        internal Intersoft.Client.UI.Controls.GroupBox GP_HighSpeed;
        internal UXRadioButton HighSpeedSelect_1;
        internal UXRadioButton HighSpeedSelect_2;
        internal UXCheckBox ExternalLightFiltering;
        internal TextBlock ScanSpeedWarning;

        internal Intersoft.Client.UI.Controls.GroupBox GP_OptionalSetlect;
        /// <summary>
        /// NominalShoeSize plus ten numbered checkboxes, the same count as the ten Vis panels and
        /// CustomInfo5 to CustomInfo14.
        /// </summary>
        internal UXCheckBox NominalShoeSize;
        internal UXCheckBox OptionalSelect1;
        internal UXCheckBox OptionalSelect2;
        internal UXCheckBox OptionalSelect3;
        internal UXCheckBox OptionalSelect4;
        internal UXCheckBox OptionalSelect5;
        internal UXCheckBox OptionalSelect6;
        internal UXCheckBox OptionalSelect7;
        internal UXCheckBox OptionalSelect8;
        internal UXCheckBox OptionalSelect9;
        internal UXCheckBox OptionalSelect10;

        /// <summary>
        /// Three color groups follow: skin, icon and plantar. Each has red, green and blue sliders,
        /// a text block for each slider and a default button, so the groups mirror one another
        /// field for field.
        /// </summary>
        internal Intersoft.Client.UI.Controls.GroupBox GP_SkinColor;
        internal TextBlock txtRed;
        internal UXInput.UXSliderBar RedSlider;
        internal TextBlock txtGreen;
        internal UXInput.UXSliderBar GreenSlider;
        internal TextBlock txtBlue;
        internal UXInput.UXSliderBar BlueSlider;
        internal UXButton DefaultSkinColor;

        internal Intersoft.Client.UI.Controls.GroupBox GP_IconColor;
        internal TextBlock txtIconRed;
        internal UXInput.UXSliderBar IconRedSlider;
        internal TextBlock txtIconGreen;
        internal UXInput.UXSliderBar IconGreenSlider;
        internal TextBlock txtIconBlue;
        internal UXInput.UXSliderBar IconBlueSlider;
        internal UXButton DefaultIconColor;

        internal Intersoft.Client.UI.Controls.GroupBox GP_PlantarColor;
        internal TextBlock txtPlantarRed;
        internal UXInput.UXSliderBar PlantarRedSlider;
        internal TextBlock txtPlantarGreen;
        internal UXInput.UXSliderBar PlantarGreenSlider;
        internal TextBlock txtPlantarBlue;
        internal UXInput.UXSliderBar PlantarBlueSlider;
        internal UXButton DefaultPlantarColor;

        internal Border D3ViewLeft_A_ISO;
        internal UXFlatButton BtnBack;
        internal TextBlock NavigateName;
        internal Intersoft.Client.UI.Controls.StylishLabel ScanLabel;
        internal Intersoft.Client.UI.Controls.StylishLabel AnalyzeLabel;
        internal Intersoft.Client.UI.Controls.StylishLabel ShoeSelectLabel;
        internal Intersoft.Client.UI.Controls.StylishLabel RxFormLabel;
        internal UXFlatButton BtnForward;
        /// <summary>
        /// Path is fully qualified because System.IO is imported, and a bare Path would resolve to
        /// System.IO.Path.
        /// </summary>
        internal System.Windows.Shapes.Path BtnForwardPath;
        /// <summary>
        /// This is the same Popup type used unqualified for OptionalDlg and SettingDlg, which
        /// resolve through the System.Windows.Controls.Primitives import.
        /// </summary>
        internal System.Windows.Controls.Primitives.Popup QRDlg;
        internal UXFlatButton QRClosePopup;
        internal Image QRiamge;
        internal Intersoft.Client.UI.Controls.UXProgressBar QRProgress;
        internal UXFlatButton BtnSanDuo;
        internal UXFlatButton BtnBackDuo;
        internal UXTextBox Optional;
        internal UXHyperlinkButton BtnLogo;
        internal Intersoft.Client.UI.Navigation.UXTabControl MyTab;
        internal UXFlatToggleButton BtnLeft;
        internal UXFlatButton BtnSanLeft;
        internal UXFlatButton BtnBackLeft;
        internal TextBlock MoveFootLeft;
        internal UXDropDownButton BtnPerspective;
        internal UXMenuItem Scanmenu_Dorsal;
        internal UXMenuItem Scanmenu1;
        internal UXMenuItem Scanmenu2;
        internal UXMenuItem Scanmenu3;
        internal UXMenuItem Scanmenu4;
        internal UXMenuItem Scanmenu5;
        internal UXMenuItem Scanmenu6;
        internal UXMenuItem Scanmenu7;
        internal UXFlatButton BtnDisplay;
        internal UXFlatToggleButton BtnFullScreen;
        internal TextBlock MoveFootRight;
        internal UXFlatButton BtnSanRight;
        internal UXFlatButton BtnBackRight;
        internal UXFlatToggleButton BtnRight;
        internal DraviTec.Extended.ColumnDefinitionExtended columnLeftFoot;
        internal DraviTec.Extended.ColumnDefinitionExtended columnRightFoot;
        internal Border D3ViewLeft;
        internal Border D3ViewRight;
        internal Intersoft.Client.UI.Navigation.UXTabItem tabsan;
        internal Grid gridanalyze;
        internal UXFlatToggleButton BtnLeft_A;
        internal UXFlatToggleButton BtnMeasureLeft;
        internal UXDropDownButton BtnPerspective_A;
        internal UXMenuItem menu_Dorsal;
        internal UXMenuItem menu1;
        internal UXMenuItem menu2;
        internal UXMenuItem menu3;
        internal UXMenuItem menu4;
        internal UXMenuItem menu5;
        internal UXMenuItem menu6;
        internal UXMenuItem menu7;
        internal UXFlatButton BtnDisplay_A;
        internal UXFlatToggleButton BtnFullScreen_A;
        internal UXFlatButton BtnAnnotate;
        internal UXFlatButton BtnFlip;
        internal UXFlatToggleButton BtnMeasureRight;
        internal UXFlatToggleButton BtnRight_A;
        internal Grid ThreeDLayoutRoot;
        internal DraviTec.Extended.ColumnDefinitionExtended LandmarkerGridview_L;
        internal DraviTec.Extended.ColumnDefinitionExtended Left3dview;
        internal DraviTec.Extended.ColumnDefinitionExtended MeasureGridview;
        internal DraviTec.Extended.ColumnDefinitionExtended Right3dview;
        internal DraviTec.Extended.ColumnDefinitionExtended LandmarkerGridview_R;
        internal Intersoft.Client.UI.Controls.UXScrollViewer scrollviewLM_L;
        internal Intersoft.Client.UI.Data.UXGridView gvLandmarker_L;
        internal Border D3ViewLeft_A;
        internal Intersoft.Client.UI.Navigation.UXTabControl MyTabOpen;
        internal UXTabItem opentabitem1;
        internal UXCheckBox FootLength_Visible_L;
        internal TextBlock LengthHeader;
        internal TextBlock LengthUnit;
        internal UXCheckBox FootLength_Visible_R;
        internal Intersoft.Client.UI.Data.UXGridView gvFoot_L;
        internal UXCheckBox FootGirth_Visible_L;
        internal TextBlock GirthHeader;
        internal TextBlock GirthUnit;
        internal UXCheckBox FootGirth_Visible_R;
        internal Intersoft.Client.UI.Data.UXGridView gvFoot_G;
        internal UXCheckBox FootWidth_Visible_L;
        internal TextBlock WidthHeader;
        internal TextBlock WidthUnit;
        internal UXCheckBox FootWidth_Visible_R;
        internal Intersoft.Client.UI.Data.UXGridView gvFoot_W;
        internal UXCheckBox FootHeight_Visible_L;
        internal TextBlock HeightHeader;
        internal TextBlock HeightUnit;
        internal UXCheckBox FootHeight_Visible_R;
        internal Intersoft.Client.UI.Data.UXGridView gvFoot_H;
        internal UXCheckBox FootAngle_Visible_L;
        internal TextBlock AngleHeader;
        internal TextBlock AngleUnit;
        internal UXCheckBox FootAngle_Visible_R;
        internal Intersoft.Client.UI.Data.UXGridView gvFoot_A;
        internal UXTabItem opentabitem2;
        internal TextBlock ShoeSizeHeader;
        internal TextBlock ShoeSizeUnit;
        internal Intersoft.Client.UI.Data.UXGridView gvShoeSize;
        internal Intersoft.Client.UI.Data.UXGridView gvShoeWidth;
        internal TextBlock ArchHeightHeader;
        internal TextBlock ArchHeightUnit;
        internal Intersoft.Client.UI.Data.UXGridView gvArchHeight;
        internal TextBlock ArchIndexHeader;
        internal TextBlock ArchIndexUnit;
        internal Intersoft.Client.UI.Data.UXGridView gvArchIndex;
        internal TextBlock HalluxHeader;
        internal TextBlock HalluxAngleUnit;
        internal Intersoft.Client.UI.Data.UXGridView gvHallux;
        internal TextBlock HeelAngleHeader;
        internal TextBlock HeelAngleUnit;
        internal Intersoft.Client.UI.Data.UXGridView gvHeelAngle;
        internal TextBlock MVIHeader;
        internal TextBlock MVIUnit;
        internal Intersoft.Client.UI.Data.UXGridView gvMVI;
        internal TextBlock LAAHeader;
        internal TextBlock LAAUnit;
        internal Intersoft.Client.UI.Data.UXGridView gvLAA;
        internal TextBlock ToeTypeHeader;
        internal TextBlock ToeTypeUnit;
        internal Intersoft.Client.UI.Data.UXGridView gvToeType;
        internal Border D3ViewRight_A;
        internal Intersoft.Client.UI.Controls.UXScrollViewer scrollviewLM_R;
        internal Intersoft.Client.UI.Data.UXGridView gvLandmarker_R;
        internal Intersoft.Client.UI.Navigation.UXTabItem tabSelectShoe;
        internal Intersoft.Client.UI.Controls.UXScrollViewer scrollView;
        internal Intersoft.Client.UI.Controls.UXItemsControl gvShoeList;
        /// <summary>
        /// WebBrowser is qualified because both System.Windows.Controls and System.Windows.Forms
        /// define a type of that name.
        /// </summary>
        internal System.Windows.Controls.WebBrowser RxFormTabItem;
        /// <summary>
        /// TabControl and TabItem are qualified to pick the WPF types over the System.Windows.Forms
        /// ones. TabControl is also kept distinct from the Intersoft UXTabControl fields above.
        /// </summary>
        internal System.Windows.Controls.TabControl tabgroup;
        internal System.Windows.Controls.TabItem tabanalyze;
        internal System.Windows.Controls.TabItem tabRxForm;
        internal System.Windows.Controls.TabItem tabPrefab;
        internal System.Windows.Controls.Grid L3Dview;
        internal Viewer3D.View3D m33dview;
        internal Viewer3D.ModelView m_33dview_L;
        internal System.Windows.Controls.Canvas m_eroi0;
        internal System.Windows.Controls.Canvas m_eroi1;
        internal System.Windows.Controls.Canvas m_eroi2;
        internal System.Windows.Controls.Canvas m_eroi3;
        internal System.Windows.Controls.Canvas m_xyz;
        internal System.Windows.Controls.Canvas m_length_OI;
        /// <summary>
        /// System.Windows.Shapes is not imported, so Line must be written in full.
        /// </summary>
        internal System.Windows.Shapes.Line m_width_line;
        internal System.Windows.Controls.Canvas m_JOI;
        internal System.Windows.Controls.Canvas m_BOI;
        internal System.Windows.Shapes.Line m_ball_line;
        internal System.Windows.Shapes.Line m_arch_line;
        internal System.Windows.Shapes.Line m_ankle_line;
        internal System.Windows.Controls.Border m3dview;
        internal Viewer3D.DataGridView datagirth_L;
        internal Viewer3D.DataGridView datawidth_L;
        internal Viewer3D.DataGridView dataheight_L;
        internal Viewer3D.DataGridView dataangle_L;
        /// <summary>
        /// Private flag that starts false. It is the only field in this list not tied to a named
        /// control.
        /// </summary>
        private bool _contentLoaded;        

        /// <summary>
        /// Returns true when the system reports some internet connection, and writes connection
        /// flags into dwFlag. dwReserved must be 0. A true result does not prove that a given
        /// server is reachable.
        /// </summary>
        [DllImport("winInet.dll")]
        private static extern bool InternetGetConnectedState(ref int dwFlag, int dwReserved);

        /// <summary>
        /// Frees a GDI object handle and returns nonzero on success. It returns zero for an invalid
        /// handle or one still selected into a device context. Each handle must be freed once,
        /// because a second call on the same value fails.
        /// </summary>
        [DllImport("gdi32")]
        private static extern int DeleteObject(IntPtr o);

        /// <summary>
        /// SendMessage is synchronous: it returns only after the target window procedure handles
        /// the message, so a hung target blocks the calling thread. CharSet.Auto maps to
        /// SendMessageW on Unicode Windows.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern int SendMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// The StringBuilder is marshalled as a writable wide-character buffer for messages such as
        /// LB_GETTEXT. Its capacity must cover the text plus a null, so an item of 12 characters
        /// needs a capacity of 13. The int result is the copied length or LB_ERR.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern int SendMessage(IntPtr hwnd,int msg,int wParam,[MarshalAs(UnmanagedType.LPWStr)]StringBuilder lParam);

        /// <summary>
        /// The string is passed as a pointer to a temporary null-terminated wide copy that is valid
        /// only during the call. The IntPtr result holds the message's return value, such as the
        /// new index from LB_ADDSTRING.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern IntPtr SendMessage(IntPtr hwnd, int msg, IntPtr wParam,string lParam);


    }
}
