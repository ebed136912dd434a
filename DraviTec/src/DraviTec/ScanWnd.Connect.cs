#pragma warning disable 1591

namespace DraviTec {
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Shapes;
    using Intersoft.Client.Framework;
    using Intersoft.Client.UI.Aqua;
    using Intersoft.Client.UI.Aqua.UXInput;
    using Intersoft.Client.UI.Controls;
    using Intersoft.Client.UI.Controls.Interactivity;
    using Intersoft.Client.UI.Data;
    using Intersoft.Client.UI.Navigation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    
    
    /// <summary>
    /// ScanWnd
    /// </summary>
    public partial class ScanWnd : System.Windows.Window, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {
        
        #pragma warning disable 1591
        

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/DraviTec;component/src/dravitec/scanwnd.xaml", System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Window_Closing);
            
            #line 10 "..\..\ScanWnd.xaml"
            this.ContentRendered += new System.EventHandler(this.Window_ContentRendered);
            
            #line default
            #line hidden
            
            #line 11 "..\..\ScanWnd.xaml"
            this.Loaded += new System.Windows.RoutedEventHandler(this.Window_Loaded);
            
            #line default
            #line hidden
            this.LocationChanged += new System.EventHandler(this.Window_LocationChanged);
            return;
            case 2:
            this.LayoutRoot = ((System.Windows.Controls.Grid)(target));
            return;
            case 3:
            
            #line 13 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Grid)(target)).MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.DragWindow);
            
            #line default
            #line hidden
            return;
            case 4:
            this.MainWndTitle = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 5:
            
            #line 15 "..\..\ScanWnd.xaml"
            this.BtnMini = ((Intersoft.Client.UI.Aqua.UXFlatButton)(target));
            
            #line default
            #line hidden
            
            #line 15 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.BtnMini)).Click += new System.Windows.RoutedEventHandler(this.MiniWnd);
            
            #line default
            #line hidden
            return;
            case 6:
            
            #line 17 "..\..\ScanWnd.xaml"
            this.BtnClose = ((Intersoft.Client.UI.Aqua.UXFlatButton)(target));
            
            #line default
            #line hidden
            
            #line 17 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.BtnClose)).Click += new System.Windows.RoutedEventHandler(this.CloseMainWnd);
            
            #line default
            #line hidden
            return;
            case 7:
            this.filename = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 8:
            this.textblockcolor = ((System.Windows.Media.SolidColorBrush)(target));
            return;
            case 9:
            
            #line 24 "..\..\ScanWnd.xaml"
            this.BtnNewScan = ((Intersoft.Client.UI.Aqua.UXFlatButton)(target));
            
            #line default
            #line hidden
            
            #line 24 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.BtnNewScan)).Click += new System.Windows.RoutedEventHandler(this.BtnNewScan_Click);
            
            #line default
            #line hidden
            return;
            case 10:
            this.FirstName = ((Intersoft.Client.UI.Controls.UXTextBox)(target));
            return;
            case 11:
            this.LastName = ((Intersoft.Client.UI.Controls.UXTextBox)(target));
            return;
            case 12:
            this.Male = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            return;
            case 13:
            this.Female = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            return;
            case 14:
            
            #line 33 "..\..\ScanWnd.xaml"
            this.BtnOptional = ((Intersoft.Client.UI.Aqua.UXFlatButton)(target));
            
            #line default
            #line hidden
            
            #line 33 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.BtnOptional)).Click += new System.Windows.RoutedEventHandler(this.BtnOptional_Click);
            
            #line default
            #line hidden
            return;
            case 15:
            this.OptionalDlg = ((System.Windows.Controls.Primitives.Popup)(target));
            return;
            case 16:
            
            #line 36 "..\..\ScanWnd.xaml"
            this.OptionalClosePopup = ((Intersoft.Client.UI.Aqua.UXFlatButton)(target));
            
            #line default
            #line hidden
            
            #line 36 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.OptionalClosePopup)).Click += new System.Windows.RoutedEventHandler(this.OptionalClosePopup_Click);
            
            #line default
            #line hidden
            return;
            case 17:
            this.Optional_0 = ((Intersoft.Client.UI.Controls.FieldLabel)(target));
            return;
            case 18:
            this.CustomInfo0 = ((Intersoft.Client.UI.Aqua.UXInput.UXDateTimeUpDown)(target));
            return;
            case 19:
            this.Optional_1 = ((Intersoft.Client.UI.Controls.FieldLabel)(target));
            return;
            case 20:
            this.CustomInfo1 = ((Intersoft.Client.UI.Controls.UXTextBox)(target));
            return;
            case 21:
            this.Optional_2 = ((Intersoft.Client.UI.Controls.FieldLabel)(target));
            return;
            case 22:
            this.CustomInfo2 = ((Intersoft.Client.UI.Controls.UXTextBox)(target));
            return;
            case 23:
            this.Optional_3 = ((Intersoft.Client.UI.Controls.FieldLabel)(target));
            return;
            case 24:
            this.CustomInfo3 = ((Intersoft.Client.UI.Controls.UXTextBox)(target));
            return;
            case 25:
            this.Optional_4 = ((Intersoft.Client.UI.Controls.FieldLabel)(target));
            return;
            case 26:
            this.CustomInfo4 = ((Intersoft.Client.UI.Controls.UXTextBox)(target));
            return;
            case 27:
            this.GP_Nomina_Shoe = ((Intersoft.Client.UI.Controls.GroupBox)(target));
            return;
            case 28:
            this.DressShoeField = ((Intersoft.Client.UI.Controls.FieldLabel)(target));
            return;
            case 29:
            this.DressShoe = ((Intersoft.Client.UI.Controls.UXTextBox)(target));
            return;
            case 30:
            this.AthleticField = ((Intersoft.Client.UI.Controls.FieldLabel)(target));
            return;
            case 31:
            this.Athletic = ((Intersoft.Client.UI.Controls.UXTextBox)(target));
            return;
            case 32:
            this.Shoe1Field = ((Intersoft.Client.UI.Controls.FieldLabel)(target));
            return;
            case 33:
            this.Shoe1 = ((Intersoft.Client.UI.Controls.UXTextBox)(target));
            return;
            case 34:
            this.Shoe2Field = ((Intersoft.Client.UI.Controls.FieldLabel)(target));
            return;
            case 35:
            this.Shoe2 = ((Intersoft.Client.UI.Controls.UXTextBox)(target));
            return;
            case 36:
            this.Shoe3Field = ((Intersoft.Client.UI.Controls.FieldLabel)(target));
            return;
            case 37:
            this.Shoe3 = ((Intersoft.Client.UI.Controls.UXTextBox)(target));
            return;
            case 38:
            this.Vis1 = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 39:
            this.Optional_5 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 40:
            this.CustomInfo5 = ((Intersoft.Client.UI.Controls.UXTextBox)(target));
            return;
            case 41:
            this.Vis2 = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 42:
            this.Optional_6 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 43:
            this.CustomInfo6 = ((Intersoft.Client.UI.Controls.UXTextBox)(target));
            return;
            case 44:
            this.Vis3 = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 45:
            this.Optional_7 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 46:
            this.CustomInfo7 = ((Intersoft.Client.UI.Controls.UXTextBox)(target));
            return;
            case 47:
            this.Vis4 = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 48:
            this.Optional_8 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 49:
            this.CustomInfo8 = ((Intersoft.Client.UI.Controls.UXTextBox)(target));
            return;
            case 50:
            this.Vis5 = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 51:
            this.Optional_9 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 52:
            this.CustomInfo9 = ((Intersoft.Client.UI.Controls.UXTextBox)(target));
            return;
            case 53:
            this.Vis6 = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 54:
            this.Optional_10 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 55:
            this.CustomInfo10 = ((Intersoft.Client.UI.Controls.UXTextBox)(target));
            return;
            case 56:
            this.Vis7 = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 57:
            this.Optional_11 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 58:
            this.CustomInfo11 = ((Intersoft.Client.UI.Controls.UXTextBox)(target));
            return;
            case 59:
            this.Vis8 = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 60:
            this.Optional_12 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 61:
            this.CustomInfo12 = ((Intersoft.Client.UI.Controls.UXTextBox)(target));
            return;
            case 62:
            this.Vis9 = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 63:
            this.Optional_13 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 64:
            this.CustomInfo13 = ((Intersoft.Client.UI.Controls.UXTextBox)(target));
            return;
            case 65:
            this.Vis10 = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 66:
            this.Optional_14 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 67:
            this.CustomInfo14 = ((Intersoft.Client.UI.Controls.UXTextBox)(target));
            return;
            case 68:
            
            #line 187 "..\..\ScanWnd.xaml"
            this.BtnSetting = ((Intersoft.Client.UI.Aqua.UXFlatButton)(target));
            
            #line default
            #line hidden
            
            #line 187 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.BtnSetting)).Click += new System.Windows.RoutedEventHandler(this.BtnSetting_Click);
            
            #line default
            #line hidden
            return;
            case 69:
            this.SettingDlg = ((System.Windows.Controls.Primitives.Popup)(target));
            return;
            case 70:
            
            #line 191 "..\..\ScanWnd.xaml"
            this.ClosePopup = ((Intersoft.Client.UI.Aqua.UXFlatButton)(target));
            
            #line default
            #line hidden
            
            #line 191 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.ClosePopup)).Click += new System.Windows.RoutedEventHandler(this.ClosePopup_Click);
            
            #line default
            #line hidden
            return;
            case 71:
            this.scanno = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 72:
            this.GP_SCAN_MODE = ((Intersoft.Client.UI.Controls.GroupBox)(target));
            return;
            case 73:
            this.GP_ScanFoot = ((Intersoft.Client.UI.Controls.GroupBox)(target));
            return;
            case 74:
            this.GP_BareFoot = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 208 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_BareFoot)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.GP_SCAN_MODE_Checked);
            
            #line default
            #line hidden
            return;
            case 75:
            this.GP_WhiteSock = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 213 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_WhiteSock)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.GP_SCAN_MODE_Checked);
            
            #line default
            #line hidden
            return;
            case 76:
            this.GP_FootShapeBorder = ((System.Windows.Controls.Border)(target));
            return;
            case 77:
            this.GP_FootShape = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 217 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_FootShape)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.GP_SCAN_MODE_Checked);
            
            #line default
            #line hidden
            return;
            case 78:
            this.cbxFootShapeExp = ((Intersoft.Client.UI.Data.UXDataComboBox)(target));
            
            #line 220 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.Framework.ISSelectionControl)(this.cbxFootShapeExp)).SelectionChanged += new Intersoft.Client.Framework.SelectionChangedEventHandler(this.cbxFootShapeExp_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 79:
            this.GP_FootShape_Laser_EXP = ((Intersoft.Client.UI.Controls.FieldLabel)(target));
            return;
            case 80:
            this.FootShapeLaserExpAllowSlider = ((Intersoft.Client.UI.Aqua.UXInput.UXSliderBar)(target));
            
            #line 223 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.FootShapeLaserExpAllowSlider)).PreviewMouseWheel += new System.Windows.Input.MouseWheelEventHandler(this.AllowSlider_P_PreviewMouseWheel);
            
            #line default
            #line hidden
            
            #line 225 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.RangeBase)(this.FootShapeLaserExpAllowSlider)).ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.FootShapeLaserExpAllowSlider_ValueChanged);
            
            #line default
            #line hidden
            return;
            case 81:
            this.GP_FootShape_Color_EXP = ((Intersoft.Client.UI.Controls.FieldLabel)(target));
            return;
            case 82:
            this.FootShapeColorExpAllowSlider = ((Intersoft.Client.UI.Aqua.UXInput.UXSliderBar)(target));
            
            #line 228 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.FootShapeColorExpAllowSlider)).PreviewMouseWheel += new System.Windows.Input.MouseWheelEventHandler(this.AllowSlider_P_PreviewMouseWheel);
            
            #line default
            #line hidden
            
            #line 229 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.RangeBase)(this.FootShapeColorExpAllowSlider)).ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.FootShapeColorExpAllowSlider_ValueChanged);
            
            #line default
            #line hidden
            return;
            case 83:
            this.GP_ScanObject = ((System.Windows.Controls.Border)(target));
            return;
            case 84:
            this.GP_ShoeLast = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 233 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_ShoeLast)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.GP_SCAN_MODE_Checked);
            
            #line default
            #line hidden
            return;
            case 85:
            this.cbxObjectExp = ((Intersoft.Client.UI.Data.UXDataComboBox)(target));
            
            #line 236 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.Framework.ISSelectionControl)(this.cbxObjectExp)).SelectionChanged += new Intersoft.Client.Framework.SelectionChangedEventHandler(this.cbxObjectExp_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 86:
            this.GP_Laser_EXP = ((Intersoft.Client.UI.Controls.FieldLabel)(target));
            return;
            case 87:
            this.LaserExpAllowSlider = ((Intersoft.Client.UI.Aqua.UXInput.UXSliderBar)(target));
            
            #line 239 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.LaserExpAllowSlider)).PreviewMouseWheel += new System.Windows.Input.MouseWheelEventHandler(this.AllowSlider_P_PreviewMouseWheel);
            
            #line default
            #line hidden
            
            #line 241 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.RangeBase)(this.LaserExpAllowSlider)).ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.LaserExpAllowSlider_ValueChanged);
            
            #line default
            #line hidden
            return;
            case 88:
            this.GP_Color_EXP = ((Intersoft.Client.UI.Controls.FieldLabel)(target));
            return;
            case 89:
            this.ColorExpAllowSlider = ((Intersoft.Client.UI.Aqua.UXInput.UXSliderBar)(target));
            
            #line 244 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.ColorExpAllowSlider)).PreviewMouseWheel += new System.Windows.Input.MouseWheelEventHandler(this.AllowSlider_P_PreviewMouseWheel);
            
            #line default
            #line hidden
            
            #line 245 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.RangeBase)(this.ColorExpAllowSlider)).ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.ColorExpAllowSlider_ValueChanged);
            
            #line default
            #line hidden
            return;
            case 90:
            this.GP_ScanFoam = ((System.Windows.Controls.Border)(target));
            return;
            case 91:
            this.GP_Foam = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 248 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_Foam)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.GP_SCAN_MODE_Checked);
            
            #line default
            #line hidden
            return;
            case 92:
            this.cbxFoamExp = ((Intersoft.Client.UI.Data.UXDataComboBox)(target));
            
            #line 251 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.Framework.ISSelectionControl)(this.cbxFoamExp)).SelectionChanged += new Intersoft.Client.Framework.SelectionChangedEventHandler(this.cbxFoamExp_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 93:
            this.GP_FOAM_LASER_EXP = ((Intersoft.Client.UI.Controls.FieldLabel)(target));
            return;
            case 94:
            this.FoamLaserExpAllowSlider = ((Intersoft.Client.UI.Aqua.UXInput.UXSliderBar)(target));
            
            #line 254 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.FoamLaserExpAllowSlider)).PreviewMouseWheel += new System.Windows.Input.MouseWheelEventHandler(this.AllowSlider_P_PreviewMouseWheel);
            
            #line default
            #line hidden
            
            #line 255 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.RangeBase)(this.FoamLaserExpAllowSlider)).ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.FoamLaserExpAllowSlider_ValueChanged);
            
            #line default
            #line hidden
            return;
            case 95:
            this.GP_FOAM_Color_EXP = ((Intersoft.Client.UI.Controls.FieldLabel)(target));
            return;
            case 96:
            this.FoamColorExpAllowSlider = ((Intersoft.Client.UI.Aqua.UXInput.UXSliderBar)(target));
            
            #line 258 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.FoamColorExpAllowSlider)).PreviewMouseWheel += new System.Windows.Input.MouseWheelEventHandler(this.AllowSlider_P_PreviewMouseWheel);
            
            #line default
            #line hidden
            
            #line 259 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.RangeBase)(this.FoamColorExpAllowSlider)).ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.FoamColorExpAllowSlider_ValueChanged);
            
            #line default
            #line hidden
            return;
            case 97:
            this.ScanTabName = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            return;
            case 98:
            
            #line 275 "..\..\ScanWnd.xaml"
            this.RealColorSelect = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line default
            #line hidden
            
            #line 275 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.RealColorSelect)).Click += new System.Windows.RoutedEventHandler(this.RealColorSelect_Click);
            
            #line default
            #line hidden
            return;
            case 99:
            
            #line 279 "..\..\ScanWnd.xaml"
            this.AnalyzeSelect = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line default
            #line hidden
            
            #line 279 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.AnalyzeSelect)).Click += new System.Windows.RoutedEventHandler(this.Analyze_Click);
            
            #line default
            #line hidden
            return;
            case 100:
            
            #line 283 "..\..\ScanWnd.xaml"
            this.ShoeSelect = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line default
            #line hidden
            
            #line 283 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.ShoeSelect)).Click += new System.Windows.RoutedEventHandler(this.ShoeSelect_Click);
            
            #line default
            #line hidden
            return;
            case 101:
            
            #line 287 "..\..\ScanWnd.xaml"
            this.RxFormSelect = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line default
            #line hidden
            
            #line 287 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.RxFormSelect)).Click += new System.Windows.RoutedEventHandler(this.RxForm_Click);
            
            #line default
            #line hidden
            return;
            case 102:
            
            #line 292 "..\..\ScanWnd.xaml"
            this.UploadAfterSaving = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line default
            #line hidden
            
            #line 292 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.UploadAfterSaving)).Click += new System.Windows.RoutedEventHandler(this.UploadAfterSaving_Click);
            
            #line default
            #line hidden
            return;
            case 103:
            
            #line 297 "..\..\ScanWnd.xaml"
            this.OpenWebAfterSaving = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line default
            #line hidden
            
            #line 297 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.OpenWebAfterSaving)).Click += new System.Windows.RoutedEventHandler(this.OpenWebAfterSaving_Click);
            
            #line default
            #line hidden
            return;
            case 104:
            this.WebSite = ((Intersoft.Client.UI.Controls.UXTextBox)(target));
            return;
            case 105:
            this.PrefabSelect = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            return;
            case 106:
            this.QR_BORDER = ((Intersoft.Client.UI.Controls.GroupBox)(target));
            return;
            case 107:
            this.InternetLight = ((System.Windows.Controls.Image)(target));
            return;
            case 108:
            this.FtpInternetConText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 109:
            this.FtpLight = ((System.Windows.Controls.Image)(target));
            return;
            case 110:
            this.FtpServerConText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 111:
            
            #line 319 "..\..\ScanWnd.xaml"
            this.QRSelect = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line default
            #line hidden
            
            #line 319 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.QRSelect)).Click += new System.Windows.RoutedEventHandler(this.QR_Click);
            
            #line default
            #line hidden
            return;
            case 112:
            this.gpTransmit = ((Intersoft.Client.UI.Controls.GroupBox)(target));
            return;
            case 113:
            this.Server_Type_1 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 325 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.Server_Type_1)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.Server_Type_Checked);
            
            #line default
            #line hidden
            return;
            case 114:
            this.Server_Type_2 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 327 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.Server_Type_2)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.Server_Type_Checked);
            
            #line default
            #line hidden
            return;
            case 115:
            this.CustomServerSetting = ((Intersoft.Client.UI.Controls.Interactivity.UXStackPanel)(target));
            return;
            case 116:
            this.FtpIP = ((Intersoft.Client.UI.Controls.FieldLabel)(target));
            return;
            case 117:
            this.ServerIP = ((Intersoft.Client.UI.Controls.UXTextBox)(target));
            return;
            case 118:
            this.Ftpname = ((Intersoft.Client.UI.Controls.FieldLabel)(target));
            return;
            case 119:
            this.Username = ((Intersoft.Client.UI.Controls.UXTextBox)(target));
            return;
            case 120:
            this.Ftppassword = ((Intersoft.Client.UI.Controls.FieldLabel)(target));
            return;
            case 121:
            this.FTPpassword = ((Intersoft.Client.UI.Controls.UXPasswordBox)(target));
            return;
            case 122:
            
            #line 344 "..\..\ScanWnd.xaml"
            this.SaveSetting = ((Intersoft.Client.UI.Aqua.UXButton)(target));
            
            #line default
            #line hidden
            
            #line 344 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.SaveSetting)).Click += new System.Windows.RoutedEventHandler(this.SaveSetting_Click);
            
            #line default
            #line hidden
            return;
            case 123:
            this.GP_File_Folder = ((Intersoft.Client.UI.Controls.GroupBox)(target));
            return;
            case 124:
            this.SaveFolderTxt = ((Intersoft.Client.UI.Controls.UXTextBox)(target));
            return;
            case 125:
            
            #line 349 "..\..\ScanWnd.xaml"
            this.GP_File_Folder_Select = ((Intersoft.Client.UI.Aqua.UXButton)(target));
            
            #line default
            #line hidden
            
            #line 349 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.GP_File_Folder_Select)).Click += new System.Windows.RoutedEventHandler(this.GP_File_Folder_Select_Click);
            
            #line default
            #line hidden
            return;
            case 126:
            this.GP_File_Format = ((Intersoft.Client.UI.Controls.GroupBox)(target));
            return;
            case 127:
            this.GP_Format_1 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 352 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_Format_1)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.GP_Format_Checked);
            
            #line default
            #line hidden
            return;
            case 128:
            this.GP_SAVEFILE = ((System.Windows.Controls.Border)(target));
            return;
            case 129:
            this.GP_Format_2 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 356 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_Format_2)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.GP_Format_Checked);
            
            #line default
            #line hidden
            return;
            case 130:
            this.GP_Format_3 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 361 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_Format_3)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.GP_Format_Checked);
            
            #line default
            #line hidden
            return;
            case 131:
            this.GP_Format_4 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 363 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_Format_4)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.GP_Format_Checked);
            
            #line default
            #line hidden
            return;
            case 132:
            this.GP_Format_5 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 365 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_Format_5)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.GP_Format_Checked);
            
            #line default
            #line hidden
            return;
            case 133:
            this.GP_Format_6 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 367 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_Format_6)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.GP_Format_Checked);
            
            #line default
            #line hidden
            return;
            case 134:
            this.GP_Picture = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line 369 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.GP_Picture)).Click += new System.Windows.RoutedEventHandler(this.GP_PICTURE_Click);
            
            #line default
            #line hidden
            return;
            case 135:
            this.GP_Foot_Measure_Method = ((Intersoft.Client.UI.Controls.GroupBox)(target));
            return;
            case 136:
            this.GP_MeasureMethod_1 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 376 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_MeasureMethod_1)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.GP_MeasureMethod_Checked);
            
            #line default
            #line hidden
            return;
            case 137:
            this.GP_MeasureMethod_2 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 378 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_MeasureMethod_2)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.GP_MeasureMethod_Checked);
            
            #line default
            #line hidden
            return;
            case 138:
            this.GP_VIEW_AFTERSCAN = ((Intersoft.Client.UI.Controls.GroupBox)(target));
            return;
            case 139:
            this.view1 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 381 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.view1)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.GP_View_Checked);
            
            #line default
            #line hidden
            return;
            case 140:
            this.view2 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 383 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.view2)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.GP_View_Checked);
            
            #line default
            #line hidden
            return;
            case 141:
            this.ShoeSizeSetting = ((Intersoft.Client.UI.Controls.GroupBox)(target));
            return;
            case 142:
            this.GP_SHOE_SIZE = ((Intersoft.Client.UI.Controls.GroupBox)(target));
            return;
            case 143:
            this.GP_SHOE_SIZE_1 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 387 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_SHOE_SIZE_1)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.GP_SHOE_SIZE_Checked);
            
            #line default
            #line hidden
            return;
            case 144:
            this.GP_SHOE_SIZE_2 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 389 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_SHOE_SIZE_2)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.GP_SHOE_SIZE_Checked);
            
            #line default
            #line hidden
            return;
            case 145:
            this.GP_SHOE_SIZE_3 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 391 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_SHOE_SIZE_3)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.GP_SHOE_SIZE_Checked);
            
            #line default
            #line hidden
            return;
            case 146:
            this.GP_SHOE_SIZE_4 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 393 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_SHOE_SIZE_4)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.GP_SHOE_SIZE_Checked);
            
            #line default
            #line hidden
            return;
            case 147:
            this.GP_SHOE_SIZE_5 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 395 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_SHOE_SIZE_5)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.GP_SHOE_SIZE_Checked);
            
            #line default
            #line hidden
            return;
            case 148:
            this.GP_SHOE_FOOT_GAP = ((Intersoft.Client.UI.Controls.GroupBox)(target));
            return;
            case 149:
            this.showSFGap = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 150:
            this.GP_SHOE_FOOT_GAP_ALLOW = ((Intersoft.Client.UI.Controls.FieldLabel)(target));
            return;
            case 151:
            this.AllowSlider = ((Intersoft.Client.UI.Aqua.UXInput.UXSliderBar)(target));
            
            #line 413 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.AllowSlider)).PreviewMouseWheel += new System.Windows.Input.MouseWheelEventHandler(this.AllowSlider_P_PreviewMouseWheel);
            
            #line default
            #line hidden
            
            #line 414 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.RangeBase)(this.AllowSlider)).ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.AllowSlider_ValueChanged);
            
            #line default
            #line hidden
            return;
            case 152:
            this.GP_Shoe_Size_By = ((Intersoft.Client.UI.Controls.GroupBox)(target));
            return;
            case 153:
            this.GP_Shoe_Size_By_1 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 417 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_Shoe_Size_By_1)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.GP_Shoe_Size_By_Checked);
            
            #line default
            #line hidden
            return;
            case 154:
            this.GP_Shoe_Size_By_2 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 420 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_Shoe_Size_By_2)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.GP_Shoe_Size_By_Checked);
            
            #line default
            #line hidden
            return;
            case 155:
            this.GP_UNIT = ((Intersoft.Client.UI.Controls.GroupBox)(target));
            return;
            case 156:
            this.GP_UNIT_1 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 423 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_UNIT_1)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.GP_UNIT_Checked);
            
            #line default
            #line hidden
            return;
            case 157:
            this.GP_UNIT_2 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 425 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_UNIT_2)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.GP_UNIT_Checked);
            
            #line default
            #line hidden
            return;
            case 158:
            this.PaperAndMarkingSetting = ((Intersoft.Client.UI.Controls.GroupBox)(target));
            return;
            case 159:
            this.GP_Paper_Type = ((Intersoft.Client.UI.Controls.GroupBox)(target));
            return;
            case 160:
            this.GP_Paper_Type_1 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 428 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_Paper_Type_1)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.Paper_Type_Checked);
            
            #line default
            #line hidden
            return;
            case 161:
            this.GP_Paper_Type_2 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 430 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_Paper_Type_2)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.Paper_Type_Checked);
            
            #line default
            #line hidden
            return;
            case 162:
            this.GP_Report_Length = ((Intersoft.Client.UI.Controls.GroupBox)(target));
            return;
            case 163:
            this.GP_Report_Length_1 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 433 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_Report_Length_1)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.Report_Length_Checked);
            
            #line default
            #line hidden
            return;
            case 164:
            this.GP_Report_Length_2 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 435 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_Report_Length_2)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.Report_Length_Checked);
            
            #line default
            #line hidden
            return;
            case 165:
            this.NoMarkingonPictures = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line 437 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.NoMarkingonPictures)).Click += new System.Windows.RoutedEventHandler(this.NoMarkingonPictures_Click);
            
            #line default
            #line hidden
            return;
            case 166:
            this.GP_AXIS = ((Intersoft.Client.UI.Controls.GroupBox)(target));
            return;
            case 167:
            this.GP_AXIS_1 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 439 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_AXIS_1)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.GP_Axis_Checked);
            
            #line default
            #line hidden
            return;
            case 168:
            this.GP_AXIS_2 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 441 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.GP_AXIS_2)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.GP_Axis_Checked);
            
            #line default
            #line hidden
            return;
            case 169:
            this.GP_Decimation = ((Intersoft.Client.UI.Controls.GroupBox)(target));
            return;
            case 170:
            this.AllowSlider_P = ((Intersoft.Client.UI.Aqua.UXInput.UXSliderBar)(target));
            
            #line 445 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.RangeBase)(this.AllowSlider_P)).ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.AllowSlider_P_ValueChanged);
            
            #line default
            #line hidden
            
            #line 446 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.AllowSlider_P)).PreviewMouseWheel += new System.Windows.Input.MouseWheelEventHandler(this.AllowSlider_P_PreviewMouseWheel);
            
            #line default
            #line hidden
            return;
            case 171:
            this.GP_HighSpeed = ((Intersoft.Client.UI.Controls.GroupBox)(target));
            return;
            case 172:
            this.HighSpeedSelect_1 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 448 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.HighSpeedSelect_1)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.HighSpeedSelect_Click);
            
            #line default
            #line hidden
            return;
            case 173:
            this.HighSpeedSelect_2 = ((Intersoft.Client.UI.Aqua.UXRadioButton)(target));
            
            #line 450 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.UI.Aqua.UXToggleButton)(this.HighSpeedSelect_2)).Checked += new Intersoft.Client.Framework.ISRoutedEventHandler(this.HighSpeedSelect_Click);
            
            #line default
            #line hidden
            return;
            case 174:
            this.ExternalLightFiltering = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line 453 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.ExternalLightFiltering)).Click += new System.Windows.RoutedEventHandler(this.ExternalLightFiltering_Click);
            
            #line default
            #line hidden
            return;
            case 175:
            this.ScanSpeedWarning = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 176:
            this.GP_OptionalSetlect = ((Intersoft.Client.UI.Controls.GroupBox)(target));
            return;
            case 177:
            this.NominalShoeSize = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line 459 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.NominalShoeSize)).Click += new System.Windows.RoutedEventHandler(this.NominalShoeSize_Click);
            
            #line default
            #line hidden
            return;
            case 178:
            this.OptionalSelect1 = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line 468 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.OptionalSelect1)).Click += new System.Windows.RoutedEventHandler(this.OptionalSelect1_Click);
            
            #line default
            #line hidden
            return;
            case 179:
            this.OptionalSelect2 = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line 478 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.OptionalSelect2)).Click += new System.Windows.RoutedEventHandler(this.OptionalSelect2_Click);
            
            #line default
            #line hidden
            return;
            case 180:
            this.OptionalSelect3 = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line 487 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.OptionalSelect3)).Click += new System.Windows.RoutedEventHandler(this.OptionalSelect3_Click);
            
            #line default
            #line hidden
            return;
            case 181:
            this.OptionalSelect4 = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line 496 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.OptionalSelect4)).Click += new System.Windows.RoutedEventHandler(this.OptionalSelect4_Click);
            
            #line default
            #line hidden
            return;
            case 182:
            this.OptionalSelect5 = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line 505 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.OptionalSelect5)).Click += new System.Windows.RoutedEventHandler(this.OptionalSelect5_Click);
            
            #line default
            #line hidden
            return;
            case 183:
            this.OptionalSelect6 = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line 514 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.OptionalSelect6)).Click += new System.Windows.RoutedEventHandler(this.OptionalSelect6_Click);
            
            #line default
            #line hidden
            return;
            case 184:
            this.OptionalSelect7 = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line 523 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.OptionalSelect7)).Click += new System.Windows.RoutedEventHandler(this.OptionalSelect7_Click);
            
            #line default
            #line hidden
            return;
            case 185:
            this.OptionalSelect8 = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line 532 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.OptionalSelect8)).Click += new System.Windows.RoutedEventHandler(this.OptionalSelect8_Click);
            
            #line default
            #line hidden
            return;
            case 186:
            this.OptionalSelect9 = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line 541 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.OptionalSelect9)).Click += new System.Windows.RoutedEventHandler(this.OptionalSelect9_Click);
            
            #line default
            #line hidden
            return;
            case 187:
            this.OptionalSelect10 = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line 550 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.OptionalSelect10)).Click += new System.Windows.RoutedEventHandler(this.OptionalSelect10_Click);
            
            #line default
            #line hidden
            return;
            case 188:
            this.GP_SkinColor = ((Intersoft.Client.UI.Controls.GroupBox)(target));
            return;
            case 189:
            this.txtRed = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 190:
            
            #line 555 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(target)).LostFocus += new System.Windows.RoutedEventHandler(this.UXTextBox_LostFocus);
            
            #line default
            #line hidden
            return;
            case 191:
            this.RedSlider = ((Intersoft.Client.UI.Aqua.UXInput.UXSliderBar)(target));
            
            #line 558 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.RedSlider)).PreviewMouseWheel += new System.Windows.Input.MouseWheelEventHandler(this.AllowSlider_P_PreviewMouseWheel);
            
            #line default
            #line hidden
            
            #line 559 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.RangeBase)(this.RedSlider)).ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.ColorSlider_ValueChanged);
            
            #line default
            #line hidden
            
            #line 561 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.RedSlider)).MouseUp += new System.Windows.Input.MouseButtonEventHandler(this.Slider_MouseUp);
            
            #line default
            #line hidden
            return;
            case 192:
            this.txtGreen = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 193:
            
            #line 564 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(target)).LostFocus += new System.Windows.RoutedEventHandler(this.UXTextBox_LostFocus);
            
            #line default
            #line hidden
            return;
            case 194:
            this.GreenSlider = ((Intersoft.Client.UI.Aqua.UXInput.UXSliderBar)(target));
            
            #line 568 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.GreenSlider)).PreviewMouseWheel += new System.Windows.Input.MouseWheelEventHandler(this.AllowSlider_P_PreviewMouseWheel);
            
            #line default
            #line hidden
            
            #line 569 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.RangeBase)(this.GreenSlider)).ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.ColorSlider_ValueChanged);
            
            #line default
            #line hidden
            
            #line 570 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.GreenSlider)).MouseUp += new System.Windows.Input.MouseButtonEventHandler(this.Slider_MouseUp);
            
            #line default
            #line hidden
            return;
            case 195:
            this.txtBlue = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 196:
            
            #line 573 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(target)).LostFocus += new System.Windows.RoutedEventHandler(this.UXTextBox_LostFocus);
            
            #line default
            #line hidden
            return;
            case 197:
            this.BlueSlider = ((Intersoft.Client.UI.Aqua.UXInput.UXSliderBar)(target));
            
            #line 577 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.BlueSlider)).PreviewMouseWheel += new System.Windows.Input.MouseWheelEventHandler(this.AllowSlider_P_PreviewMouseWheel);
            
            #line default
            #line hidden
            
            #line 578 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.RangeBase)(this.BlueSlider)).ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.ColorSlider_ValueChanged);
            
            #line default
            #line hidden
            
            #line 580 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.BlueSlider)).MouseUp += new System.Windows.Input.MouseButtonEventHandler(this.Slider_MouseUp);
            
            #line default
            #line hidden
            return;
            case 198:
            
            #line 582 "..\..\ScanWnd.xaml"
            this.DefaultSkinColor = ((Intersoft.Client.UI.Aqua.UXButton)(target));
            
            #line default
            #line hidden
            
            #line 582 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.DefaultSkinColor)).Click += new System.Windows.RoutedEventHandler(this.DefaultSkinColor_Click);
            
            #line default
            #line hidden
            return;
            case 199:
            this.GP_IconColor = ((Intersoft.Client.UI.Controls.GroupBox)(target));
            return;
            case 200:
            this.txtIconRed = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 201:
            
            #line 587 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(target)).LostFocus += new System.Windows.RoutedEventHandler(this.UXTextBox_IconLostFocus);
            
            #line default
            #line hidden
            return;
            case 202:
            this.IconRedSlider = ((Intersoft.Client.UI.Aqua.UXInput.UXSliderBar)(target));
            
            #line 590 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.IconRedSlider)).PreviewMouseWheel += new System.Windows.Input.MouseWheelEventHandler(this.AllowSlider_P_PreviewMouseWheel);
            
            #line default
            #line hidden
            
            #line 591 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.RangeBase)(this.IconRedSlider)).ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.IconColorSlider_ValueChanged);
            
            #line default
            #line hidden
            
            #line 593 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.IconRedSlider)).MouseUp += new System.Windows.Input.MouseButtonEventHandler(this.IconSlider_MouseUp);
            
            #line default
            #line hidden
            return;
            case 203:
            this.txtIconGreen = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 204:
            
            #line 596 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(target)).LostFocus += new System.Windows.RoutedEventHandler(this.UXTextBox_IconLostFocus);
            
            #line default
            #line hidden
            return;
            case 205:
            this.IconGreenSlider = ((Intersoft.Client.UI.Aqua.UXInput.UXSliderBar)(target));
            
            #line 600 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.IconGreenSlider)).PreviewMouseWheel += new System.Windows.Input.MouseWheelEventHandler(this.AllowSlider_P_PreviewMouseWheel);
            
            #line default
            #line hidden
            
            #line 601 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.RangeBase)(this.IconGreenSlider)).ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.IconColorSlider_ValueChanged);
            
            #line default
            #line hidden
            
            #line 603 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.IconGreenSlider)).MouseUp += new System.Windows.Input.MouseButtonEventHandler(this.IconSlider_MouseUp);
            
            #line default
            #line hidden
            return;
            case 206:
            this.txtIconBlue = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 207:
            
            #line 606 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(target)).LostFocus += new System.Windows.RoutedEventHandler(this.UXTextBox_IconLostFocus);
            
            #line default
            #line hidden
            return;
            case 208:
            this.IconBlueSlider = ((Intersoft.Client.UI.Aqua.UXInput.UXSliderBar)(target));
            
            #line 610 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.IconBlueSlider)).PreviewMouseWheel += new System.Windows.Input.MouseWheelEventHandler(this.AllowSlider_P_PreviewMouseWheel);
            
            #line default
            #line hidden
            
            #line 611 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.RangeBase)(this.IconBlueSlider)).ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.IconColorSlider_ValueChanged);
            
            #line default
            #line hidden
            
            #line 613 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.IconBlueSlider)).MouseUp += new System.Windows.Input.MouseButtonEventHandler(this.IconSlider_MouseUp);
            
            #line default
            #line hidden
            return;
            case 209:
            
            #line 615 "..\..\ScanWnd.xaml"
            this.DefaultIconColor = ((Intersoft.Client.UI.Aqua.UXButton)(target));
            
            #line default
            #line hidden
            
            #line 615 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.DefaultIconColor)).Click += new System.Windows.RoutedEventHandler(this.DefaultIconColor_Click);
            
            #line default
            #line hidden
            return;
            case 210:
            this.GP_PlantarColor = ((Intersoft.Client.UI.Controls.GroupBox)(target));
            return;
            case 211:
            this.txtPlantarRed = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 212:
            
            #line 622 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(target)).LostFocus += new System.Windows.RoutedEventHandler(this.UXTextBox_PlantarLostFocus);
            
            #line default
            #line hidden
            
            #line 623 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.TextBoxBase)(target)).TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.UXTextBox_TextChanged);
            
            #line default
            #line hidden
            return;
            case 213:
            this.PlantarRedSlider = ((Intersoft.Client.UI.Aqua.UXInput.UXSliderBar)(target));
            
            #line 624 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.PlantarRedSlider)).PreviewMouseWheel += new System.Windows.Input.MouseWheelEventHandler(this.AllowSlider_P_PreviewMouseWheel);
            
            #line default
            #line hidden
            
            #line 628 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.PlantarRedSlider)).MouseUp += new System.Windows.Input.MouseButtonEventHandler(this.PlantarSlider_MouseUp);
            
            #line default
            #line hidden
            return;
            case 214:
            this.txtPlantarGreen = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 215:
            
            #line 631 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.TextBoxBase)(target)).TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.UXTextBox_TextChanged);
            
            #line default
            #line hidden
            
            #line 632 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(target)).LostFocus += new System.Windows.RoutedEventHandler(this.UXTextBox_PlantarLostFocus);
            
            #line default
            #line hidden
            return;
            case 216:
            this.PlantarGreenSlider = ((Intersoft.Client.UI.Aqua.UXInput.UXSliderBar)(target));
            
            #line 633 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.PlantarGreenSlider)).PreviewMouseWheel += new System.Windows.Input.MouseWheelEventHandler(this.AllowSlider_P_PreviewMouseWheel);
            
            #line default
            #line hidden
            
            #line 637 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.PlantarGreenSlider)).MouseUp += new System.Windows.Input.MouseButtonEventHandler(this.PlantarSlider_MouseUp);
            
            #line default
            #line hidden
            return;
            case 217:
            this.txtPlantarBlue = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 218:
            
            #line 640 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.TextBoxBase)(target)).TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.UXTextBox_TextChanged);
            
            #line default
            #line hidden
            
            #line 641 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(target)).LostFocus += new System.Windows.RoutedEventHandler(this.UXTextBox_PlantarLostFocus);
            
            #line default
            #line hidden
            return;
            case 219:
            this.PlantarBlueSlider = ((Intersoft.Client.UI.Aqua.UXInput.UXSliderBar)(target));
            
            #line 642 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.PlantarBlueSlider)).PreviewMouseWheel += new System.Windows.Input.MouseWheelEventHandler(this.AllowSlider_P_PreviewMouseWheel);
            
            #line default
            #line hidden
            
            #line 646 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.PlantarBlueSlider)).MouseUp += new System.Windows.Input.MouseButtonEventHandler(this.PlantarSlider_MouseUp);
            
            #line default
            #line hidden
            return;
            case 220:
            
            #line 648 "..\..\ScanWnd.xaml"
            this.DefaultPlantarColor = ((Intersoft.Client.UI.Aqua.UXButton)(target));
            
            #line default
            #line hidden
            
            #line 648 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.DefaultPlantarColor)).Click += new System.Windows.RoutedEventHandler(this.DefaultPlantarColor_Click);
            
            #line default
            #line hidden
            return;
            case 221:
            this.D3ViewLeft_A_ISO = ((System.Windows.Controls.Border)(target));
            return;
            case 222:
            
            #line 699 "..\..\ScanWnd.xaml"
            this.BtnBack = ((Intersoft.Client.UI.Aqua.UXFlatButton)(target));
            
            #line default
            #line hidden
            
            #line 699 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.BtnBack)).Click += new System.Windows.RoutedEventHandler(this.BtnBack_Click);
            
            #line default
            #line hidden
            return;
            case 223:
            this.NavigateName = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 224:
            
            #line 712 "..\..\ScanWnd.xaml"
            this.ScanLabel = ((Intersoft.Client.UI.Controls.StylishLabel)(target));
            
            #line default
            #line hidden
            return;
            case 225:
            
            #line 716 "..\..\ScanWnd.xaml"
            this.AnalyzeLabel = ((Intersoft.Client.UI.Controls.StylishLabel)(target));
            
            #line default
            #line hidden
            return;
            case 226:
            
            #line 719 "..\..\ScanWnd.xaml"
            this.ShoeSelectLabel = ((Intersoft.Client.UI.Controls.StylishLabel)(target));
            
            #line default
            #line hidden
            return;
            case 227:
            this.RxFormLabel = ((Intersoft.Client.UI.Controls.StylishLabel)(target));
            return;
            case 228:
            
            #line 739 "..\..\ScanWnd.xaml"
            this.BtnForward = ((Intersoft.Client.UI.Aqua.UXFlatButton)(target));
            
            #line default
            #line hidden
            
            #line 739 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.BtnForward)).Click += new System.Windows.RoutedEventHandler(this.BtnForward_Click);
            
            #line default
            #line hidden
            return;
            case 229:
            this.BtnForwardPath = ((System.Windows.Shapes.Path)(target));
            return;
            case 230:
            this.QRDlg = ((System.Windows.Controls.Primitives.Popup)(target));
            return;
            case 231:
            
            #line 745 "..\..\ScanWnd.xaml"
            this.QRClosePopup = ((Intersoft.Client.UI.Aqua.UXFlatButton)(target));
            
            #line default
            #line hidden
            
            #line 745 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.QRClosePopup)).Click += new System.Windows.RoutedEventHandler(this.QRClosePopup_Click);
            
            #line default
            #line hidden
            return;
            case 232:
            this.QRiamge = ((System.Windows.Controls.Image)(target));
            return;
            case 233:
            this.QRProgress = ((Intersoft.Client.UI.Controls.UXProgressBar)(target));
            return;
            case 234:
            
            #line 754 "..\..\ScanWnd.xaml"
            this.BtnSanDuo = ((Intersoft.Client.UI.Aqua.UXFlatButton)(target));
            
            #line default
            #line hidden
            
            #line 754 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.BtnSanDuo)).Click += new System.Windows.RoutedEventHandler(this.BtnSanDuo_Click);
            
            #line default
            #line hidden
            return;
            case 235:
            
            #line 756 "..\..\ScanWnd.xaml"
            this.BtnBackDuo = ((Intersoft.Client.UI.Aqua.UXFlatButton)(target));
            
            #line default
            #line hidden
            
            #line 756 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.BtnBackDuo)).Click += new System.Windows.RoutedEventHandler(this.BtnBackDuo_Click);
            
            #line default
            #line hidden
            return;
            case 236:
            
            #line 758 "..\..\ScanWnd.xaml"
            this.Optional = ((Intersoft.Client.UI.Controls.UXTextBox)(target));
            
            #line default
            #line hidden
            return;
            case 237:
            
            #line 760 "..\..\ScanWnd.xaml"
            this.BtnLogo = ((Intersoft.Client.UI.Aqua.UXHyperlinkButton)(target));
            
            #line default
            #line hidden
            
            #line 760 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.BtnLogo)).Click += new System.Windows.RoutedEventHandler(this.BtnLogo_Click);
            
            #line default
            #line hidden
            return;
            case 238:
            this.MyTab = ((Intersoft.Client.UI.Navigation.UXTabControl)(target));
            
            #line 772 "..\..\ScanWnd.xaml"
            ((Intersoft.Client.Framework.ISSelectionControl)(this.MyTab)).SelectionChanged += new Intersoft.Client.Framework.SelectionChangedEventHandler(this.MyTab_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 239:
            
            #line 799 "..\..\ScanWnd.xaml"
            this.BtnLeft = ((Intersoft.Client.UI.Aqua.UXFlatToggleButton)(target));
            
            #line default
            #line hidden
            
            #line 799 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.BtnLeft)).Click += new System.Windows.RoutedEventHandler(this.BtnLeft_Click);
            
            #line default
            #line hidden
            return;
            case 240:
            
            #line 807 "..\..\ScanWnd.xaml"
            this.BtnSanLeft = ((Intersoft.Client.UI.Aqua.UXFlatButton)(target));
            
            #line default
            #line hidden
            
            #line 807 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.BtnSanLeft)).Click += new System.Windows.RoutedEventHandler(this.BtnSanLeft_Click);
            
            #line default
            #line hidden
            return;
            case 241:
            
            #line 809 "..\..\ScanWnd.xaml"
            this.BtnBackLeft = ((Intersoft.Client.UI.Aqua.UXFlatButton)(target));
            
            #line default
            #line hidden
            
            #line 809 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.BtnBackLeft)).Click += new System.Windows.RoutedEventHandler(this.BtnBackLeft_Click);
            
            #line default
            #line hidden
            return;
            case 242:
            this.MoveFootLeft = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 243:
            
            #line 815 "..\..\ScanWnd.xaml"
            this.BtnPerspective = ((Intersoft.Client.UI.Aqua.UXDropDownButton)(target));
            
            #line default
            #line hidden
            return;
            case 244:
            this.Scanmenu_Dorsal = ((Intersoft.Client.UI.Aqua.UXMenuItem)(target));
            
            #line 816 "..\..\ScanWnd.xaml"
            this.Scanmenu_Dorsal.Click += new Intersoft.Client.Framework.ISRoutedEventHandler(this.ScanDorsal_Click);
            
            #line default
            #line hidden
            return;
            case 245:
            this.Scanmenu1 = ((Intersoft.Client.UI.Aqua.UXMenuItem)(target));
            
            #line 817 "..\..\ScanWnd.xaml"
            this.Scanmenu1.Click += new Intersoft.Client.Framework.ISRoutedEventHandler(this.Scanmenu1_Click);
            
            #line default
            #line hidden
            return;
            case 246:
            this.Scanmenu2 = ((Intersoft.Client.UI.Aqua.UXMenuItem)(target));
            
            #line 818 "..\..\ScanWnd.xaml"
            this.Scanmenu2.Click += new Intersoft.Client.Framework.ISRoutedEventHandler(this.Scanmenu2_Click);
            
            #line default
            #line hidden
            return;
            case 247:
            this.Scanmenu3 = ((Intersoft.Client.UI.Aqua.UXMenuItem)(target));
            
            #line 819 "..\..\ScanWnd.xaml"
            this.Scanmenu3.Click += new Intersoft.Client.Framework.ISRoutedEventHandler(this.Scanmenu3_Click);
            
            #line default
            #line hidden
            return;
            case 248:
            this.Scanmenu4 = ((Intersoft.Client.UI.Aqua.UXMenuItem)(target));
            
            #line 820 "..\..\ScanWnd.xaml"
            this.Scanmenu4.Click += new Intersoft.Client.Framework.ISRoutedEventHandler(this.Scanmenu4_Click);
            
            #line default
            #line hidden
            return;
            case 249:
            this.Scanmenu5 = ((Intersoft.Client.UI.Aqua.UXMenuItem)(target));
            
            #line 821 "..\..\ScanWnd.xaml"
            this.Scanmenu5.Click += new Intersoft.Client.Framework.ISRoutedEventHandler(this.Scanmenu5_Click);
            
            #line default
            #line hidden
            return;
            case 250:
            this.Scanmenu6 = ((Intersoft.Client.UI.Aqua.UXMenuItem)(target));
            
            #line 822 "..\..\ScanWnd.xaml"
            this.Scanmenu6.Click += new Intersoft.Client.Framework.ISRoutedEventHandler(this.Scanmenu6_Click);
            
            #line default
            #line hidden
            return;
            case 251:
            this.Scanmenu7 = ((Intersoft.Client.UI.Aqua.UXMenuItem)(target));
            
            #line 823 "..\..\ScanWnd.xaml"
            this.Scanmenu7.Click += new Intersoft.Client.Framework.ISRoutedEventHandler(this.Scanmenu7_Click);
            
            #line default
            #line hidden
            return;
            case 252:
            
            #line 841 "..\..\ScanWnd.xaml"
            this.BtnDisplay = ((Intersoft.Client.UI.Aqua.UXFlatButton)(target));
            
            #line default
            #line hidden
            
            #line 841 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.BtnDisplay)).Click += new System.Windows.RoutedEventHandler(this.BtnDisplay_Click);
            
            #line default
            #line hidden
            return;
            case 253:
            
            #line 844 "..\..\ScanWnd.xaml"
            this.BtnFullScreen = ((Intersoft.Client.UI.Aqua.UXFlatToggleButton)(target));
            
            #line default
            #line hidden
            
            #line 844 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.BtnFullScreen)).Click += new System.Windows.RoutedEventHandler(this.BtnFullScreen_Click);
            
            #line default
            #line hidden
            return;
            case 254:
            this.MoveFootRight = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 255:
            
            #line 878 "..\..\ScanWnd.xaml"
            this.BtnSanRight = ((Intersoft.Client.UI.Aqua.UXFlatButton)(target));
            
            #line default
            #line hidden
            
            #line 878 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.BtnSanRight)).Click += new System.Windows.RoutedEventHandler(this.BtnSanRight_Click);
            
            #line default
            #line hidden
            return;
            case 256:
            
            #line 880 "..\..\ScanWnd.xaml"
            this.BtnBackRight = ((Intersoft.Client.UI.Aqua.UXFlatButton)(target));
            
            #line default
            #line hidden
            
            #line 880 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.BtnBackRight)).Click += new System.Windows.RoutedEventHandler(this.BtnBackRight_Click);
            
            #line default
            #line hidden
            return;
            case 257:
            
            #line 892 "..\..\ScanWnd.xaml"
            this.BtnRight = ((Intersoft.Client.UI.Aqua.UXFlatToggleButton)(target));
            
            #line default
            #line hidden
            
            #line 892 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.BtnRight)).Click += new System.Windows.RoutedEventHandler(this.BtnRight_Click);
            
            #line default
            #line hidden
            return;
            case 258:
            this.columnLeftFoot = ((DraviTec.Extended.ColumnDefinitionExtended)(target));
            return;
            case 259:
            this.columnRightFoot = ((DraviTec.Extended.ColumnDefinitionExtended)(target));
            return;
            case 260:
            this.D3ViewLeft = ((System.Windows.Controls.Border)(target));
            return;
            case 261:
            this.D3ViewRight = ((System.Windows.Controls.Border)(target));
            return;
            case 262:
            this.tabsan = ((Intersoft.Client.UI.Navigation.UXTabItem)(target));
            return;
            case 263:
            this.gridanalyze = ((System.Windows.Controls.Grid)(target));
            return;
            case 264:
            
            #line 1146 "..\..\ScanWnd.xaml"
            this.BtnLeft_A = ((Intersoft.Client.UI.Aqua.UXFlatToggleButton)(target));
            
            #line default
            #line hidden
            return;
            case 265:
            
            #line 1154 "..\..\ScanWnd.xaml"
            this.BtnMeasureLeft = ((Intersoft.Client.UI.Aqua.UXFlatToggleButton)(target));
            
            #line default
            #line hidden
            
            #line 1154 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.BtnMeasureLeft)).Click += new System.Windows.RoutedEventHandler(this.BtnMeasureLeft_Click);
            
            #line default
            #line hidden
            return;
            case 266:
            
            #line 1165 "..\..\ScanWnd.xaml"
            this.BtnPerspective_A = ((Intersoft.Client.UI.Aqua.UXDropDownButton)(target));
            
            #line default
            #line hidden
            return;
            case 267:
            this.menu_Dorsal = ((Intersoft.Client.UI.Aqua.UXMenuItem)(target));
            
            #line 1166 "..\..\ScanWnd.xaml"
            this.menu_Dorsal.Click += new Intersoft.Client.Framework.ISRoutedEventHandler(this.Dorsal_Click);
            
            #line default
            #line hidden
            return;
            case 268:
            this.menu1 = ((Intersoft.Client.UI.Aqua.UXMenuItem)(target));
            
            #line 1167 "..\..\ScanWnd.xaml"
            this.menu1.Click += new Intersoft.Client.Framework.ISRoutedEventHandler(this.menu1_Click);
            
            #line default
            #line hidden
            return;
            case 269:
            this.menu2 = ((Intersoft.Client.UI.Aqua.UXMenuItem)(target));
            
            #line 1168 "..\..\ScanWnd.xaml"
            this.menu2.Click += new Intersoft.Client.Framework.ISRoutedEventHandler(this.menu2_Click);
            
            #line default
            #line hidden
            return;
            case 270:
            this.menu3 = ((Intersoft.Client.UI.Aqua.UXMenuItem)(target));
            
            #line 1169 "..\..\ScanWnd.xaml"
            this.menu3.Click += new Intersoft.Client.Framework.ISRoutedEventHandler(this.menu3_Click);
            
            #line default
            #line hidden
            return;
            case 271:
            this.menu4 = ((Intersoft.Client.UI.Aqua.UXMenuItem)(target));
            
            #line 1170 "..\..\ScanWnd.xaml"
            this.menu4.Click += new Intersoft.Client.Framework.ISRoutedEventHandler(this.menu4_Click);
            
            #line default
            #line hidden
            return;
            case 272:
            this.menu5 = ((Intersoft.Client.UI.Aqua.UXMenuItem)(target));
            
            #line 1171 "..\..\ScanWnd.xaml"
            this.menu5.Click += new Intersoft.Client.Framework.ISRoutedEventHandler(this.menu5_Click);
            
            #line default
            #line hidden
            return;
            case 273:
            this.menu6 = ((Intersoft.Client.UI.Aqua.UXMenuItem)(target));
            
            #line 1172 "..\..\ScanWnd.xaml"
            this.menu6.Click += new Intersoft.Client.Framework.ISRoutedEventHandler(this.menu6_Click);
            
            #line default
            #line hidden
            return;
            case 274:
            this.menu7 = ((Intersoft.Client.UI.Aqua.UXMenuItem)(target));
            
            #line 1173 "..\..\ScanWnd.xaml"
            this.menu7.Click += new Intersoft.Client.Framework.ISRoutedEventHandler(this.menu7_Click);
            
            #line default
            #line hidden
            return;
            case 275:
            
            #line 1183 "..\..\ScanWnd.xaml"
            this.BtnDisplay_A = ((Intersoft.Client.UI.Aqua.UXFlatButton)(target));
            
            #line default
            #line hidden
            
            #line 1183 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.BtnDisplay_A)).Click += new System.Windows.RoutedEventHandler(this.BtnDisplay_A_Click);
            
            #line default
            #line hidden
            return;
            case 276:
            
            #line 1186 "..\..\ScanWnd.xaml"
            this.BtnFullScreen_A = ((Intersoft.Client.UI.Aqua.UXFlatToggleButton)(target));
            
            #line default
            #line hidden
            
            #line 1186 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.BtnFullScreen_A)).Click += new System.Windows.RoutedEventHandler(this.BtnFullScreen_A_Click);
            
            #line default
            #line hidden
            return;
            case 277:
            
            #line 1195 "..\..\ScanWnd.xaml"
            this.BtnAnnotate = ((Intersoft.Client.UI.Aqua.UXFlatButton)(target));
            
            #line default
            #line hidden
            
            #line 1195 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.BtnAnnotate)).Click += new System.Windows.RoutedEventHandler(this.BtnAnnotate_Click);
            
            #line default
            #line hidden
            return;
            case 278:
            
            #line 1197 "..\..\ScanWnd.xaml"
            this.BtnFlip = ((Intersoft.Client.UI.Aqua.UXFlatButton)(target));
            
            #line default
            #line hidden
            
            #line 1197 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.BtnFlip)).Click += new System.Windows.RoutedEventHandler(this.BtnFlip_Click);
            
            #line default
            #line hidden
            return;
            case 279:
            
            #line 1213 "..\..\ScanWnd.xaml"
            this.BtnMeasureRight = ((Intersoft.Client.UI.Aqua.UXFlatToggleButton)(target));
            
            #line default
            #line hidden
            
            #line 1213 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.BtnMeasureRight)).Click += new System.Windows.RoutedEventHandler(this.BtnMeasureRight_Click);
            
            #line default
            #line hidden
            return;
            case 280:
            
            #line 1268 "..\..\ScanWnd.xaml"
            this.BtnRight_A = ((Intersoft.Client.UI.Aqua.UXFlatToggleButton)(target));
            
            #line default
            #line hidden
            return;
            case 281:
            this.ThreeDLayoutRoot = ((System.Windows.Controls.Grid)(target));
            return;
            case 282:
            this.LandmarkerGridview_L = ((DraviTec.Extended.ColumnDefinitionExtended)(target));
            return;
            case 283:
            this.Left3dview = ((DraviTec.Extended.ColumnDefinitionExtended)(target));
            return;
            case 284:
            this.MeasureGridview = ((DraviTec.Extended.ColumnDefinitionExtended)(target));
            return;
            case 285:
            this.Right3dview = ((DraviTec.Extended.ColumnDefinitionExtended)(target));
            return;
            case 286:
            this.LandmarkerGridview_R = ((DraviTec.Extended.ColumnDefinitionExtended)(target));
            return;
            case 287:
            this.scrollviewLM_L = ((Intersoft.Client.UI.Controls.UXScrollViewer)(target));
            return;
            case 288:
            this.gvLandmarker_L = ((Intersoft.Client.UI.Data.UXGridView)(target));
            
            #line 1422 "..\..\ScanWnd.xaml"
            this.gvLandmarker_L.SelectionChanged += new Intersoft.Client.UI.Data.UXGridViewSelectionChangedEventHandler(this.gvLandmarker_L_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 289:
            this.D3ViewLeft_A = ((System.Windows.Controls.Border)(target));
            return;
            case 290:
            this.MyTabOpen = ((Intersoft.Client.UI.Navigation.UXTabControl)(target));
            return;
            case 291:
            this.opentabitem1 = ((Intersoft.Client.UI.Navigation.UXTabItem)(target));
            return;
            case 292:
            
            #line 1518 "..\..\ScanWnd.xaml"
            this.FootLength_Visible_L = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line default
            #line hidden
            
            #line 1518 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.FootLength_Visible_L)).Click += new System.Windows.RoutedEventHandler(this.Foot_LeftSee_Clicked);
            
            #line default
            #line hidden
            return;
            case 293:
            this.LengthHeader = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 294:
            this.LengthUnit = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 295:
            
            #line 1535 "..\..\ScanWnd.xaml"
            this.FootLength_Visible_R = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line default
            #line hidden
            
            #line 1535 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.FootLength_Visible_R)).Click += new System.Windows.RoutedEventHandler(this.Foot_RightSee_Clicked);
            
            #line default
            #line hidden
            return;
            case 296:
            this.gvFoot_L = ((Intersoft.Client.UI.Data.UXGridView)(target));
            
            #line 1564 "..\..\ScanWnd.xaml"
            ((System.Windows.UIElement)(this.gvFoot_L)).LostFocus += new System.Windows.RoutedEventHandler(this.UXGridView_LostFocus);
            
            #line default
            #line hidden
            
            #line 1573 "..\..\ScanWnd.xaml"
            this.gvFoot_L.SelectionChanged += new Intersoft.Client.UI.Data.UXGridViewSelectionChangedEventHandler(this.gvFoot_L_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 299:
            
            #line 1625 "..\..\ScanWnd.xaml"
            this.FootGirth_Visible_L = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line default
            #line hidden
            
            #line 1625 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.FootGirth_Visible_L)).Click += new System.Windows.RoutedEventHandler(this.Foot_LeftSee_Clicked);
            
            #line default
            #line hidden
            return;
            case 300:
            this.GirthHeader = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 301:
            this.GirthUnit = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 302:
            
            #line 1640 "..\..\ScanWnd.xaml"
            this.FootGirth_Visible_R = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line default
            #line hidden
            
            #line 1640 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.FootGirth_Visible_R)).Click += new System.Windows.RoutedEventHandler(this.Foot_RightSee_Clicked);
            
            #line default
            #line hidden
            return;
            case 303:
            this.gvFoot_G = ((Intersoft.Client.UI.Data.UXGridView)(target));
            
            #line 1669 "..\..\ScanWnd.xaml"
            this.gvFoot_G.SelectionChanged += new Intersoft.Client.UI.Data.UXGridViewSelectionChangedEventHandler(this.gvFoot_G_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 306:
            
            #line 1720 "..\..\ScanWnd.xaml"
            this.FootWidth_Visible_L = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line default
            #line hidden
            
            #line 1720 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.FootWidth_Visible_L)).Click += new System.Windows.RoutedEventHandler(this.Foot_LeftSee_Clicked);
            
            #line default
            #line hidden
            return;
            case 307:
            this.WidthHeader = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 308:
            this.WidthUnit = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 309:
            
            #line 1735 "..\..\ScanWnd.xaml"
            this.FootWidth_Visible_R = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line default
            #line hidden
            
            #line 1735 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.FootWidth_Visible_R)).Click += new System.Windows.RoutedEventHandler(this.Foot_RightSee_Clicked);
            
            #line default
            #line hidden
            return;
            case 310:
            this.gvFoot_W = ((Intersoft.Client.UI.Data.UXGridView)(target));
            
            #line 1764 "..\..\ScanWnd.xaml"
            this.gvFoot_W.SelectionChanged += new Intersoft.Client.UI.Data.UXGridViewSelectionChangedEventHandler(this.gvFoot_W_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 313:
            
            #line 1816 "..\..\ScanWnd.xaml"
            this.FootHeight_Visible_L = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line default
            #line hidden
            
            #line 1816 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.FootHeight_Visible_L)).Click += new System.Windows.RoutedEventHandler(this.Foot_LeftSee_Clicked);
            
            #line default
            #line hidden
            return;
            case 314:
            this.HeightHeader = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 315:
            this.HeightUnit = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 316:
            
            #line 1831 "..\..\ScanWnd.xaml"
            this.FootHeight_Visible_R = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line default
            #line hidden
            
            #line 1831 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.FootHeight_Visible_R)).Click += new System.Windows.RoutedEventHandler(this.Foot_RightSee_Clicked);
            
            #line default
            #line hidden
            return;
            case 317:
            this.gvFoot_H = ((Intersoft.Client.UI.Data.UXGridView)(target));
            
            #line 1860 "..\..\ScanWnd.xaml"
            this.gvFoot_H.SelectionChanged += new Intersoft.Client.UI.Data.UXGridViewSelectionChangedEventHandler(this.gvFoot_H_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 320:
            
            #line 1912 "..\..\ScanWnd.xaml"
            this.FootAngle_Visible_L = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line default
            #line hidden
            
            #line 1912 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.FootAngle_Visible_L)).Click += new System.Windows.RoutedEventHandler(this.Foot_LeftSee_Clicked);
            
            #line default
            #line hidden
            return;
            case 321:
            this.AngleHeader = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 322:
            this.AngleUnit = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 323:
            
            #line 1927 "..\..\ScanWnd.xaml"
            this.FootAngle_Visible_R = ((Intersoft.Client.UI.Aqua.UXCheckBox)(target));
            
            #line default
            #line hidden
            
            #line 1927 "..\..\ScanWnd.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.FootAngle_Visible_R)).Click += new System.Windows.RoutedEventHandler(this.Foot_RightSee_Clicked);
            
            #line default
            #line hidden
            return;
            case 324:
            this.gvFoot_A = ((Intersoft.Client.UI.Data.UXGridView)(target));
            
            #line 1956 "..\..\ScanWnd.xaml"
            this.gvFoot_A.SelectionChanged += new Intersoft.Client.UI.Data.UXGridViewSelectionChangedEventHandler(this.gvFoot_A_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 327:
            this.opentabitem2 = ((Intersoft.Client.UI.Navigation.UXTabItem)(target));
            return;
            case 328:
            this.ShoeSizeHeader = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 329:
            this.ShoeSizeUnit = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 330:
            this.gvShoeSize = ((Intersoft.Client.UI.Data.UXGridView)(target));
            return;
            case 335:
            this.gvShoeWidth = ((Intersoft.Client.UI.Data.UXGridView)(target));
            return;
            case 336:
            this.ArchHeightHeader = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 337:
            this.ArchHeightUnit = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 338:
            this.gvArchHeight = ((Intersoft.Client.UI.Data.UXGridView)(target));
            return;
            case 339:
            this.ArchIndexHeader = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 340:
            this.ArchIndexUnit = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 341:
            this.gvArchIndex = ((Intersoft.Client.UI.Data.UXGridView)(target));
            return;
            case 342:
            this.HalluxHeader = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 343:
            this.HalluxAngleUnit = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 344:
            this.gvHallux = ((Intersoft.Client.UI.Data.UXGridView)(target));
            return;
            case 345:
            this.HeelAngleHeader = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 346:
            this.HeelAngleUnit = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 347:
            this.gvHeelAngle = ((Intersoft.Client.UI.Data.UXGridView)(target));
            return;
            case 348:
            this.MVIHeader = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 349:
            this.MVIUnit = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 350:
            this.gvMVI = ((Intersoft.Client.UI.Data.UXGridView)(target));
            return;
            case 351:
            this.LAAHeader = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 352:
            this.LAAUnit = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 353:
            this.gvLAA = ((Intersoft.Client.UI.Data.UXGridView)(target));
            return;
            case 354:
            this.ToeTypeHeader = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 355:
            this.ToeTypeUnit = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 356:
            this.gvToeType = ((Intersoft.Client.UI.Data.UXGridView)(target));
            return;
            case 357:
            this.D3ViewRight_A = ((System.Windows.Controls.Border)(target));
            return;
            case 358:
            this.scrollviewLM_R = ((Intersoft.Client.UI.Controls.UXScrollViewer)(target));
            return;
            case 359:
            this.gvLandmarker_R = ((Intersoft.Client.UI.Data.UXGridView)(target));
            
            #line 2335 "..\..\ScanWnd.xaml"
            this.gvLandmarker_R.SelectionChanged += new Intersoft.Client.UI.Data.UXGridViewSelectionChangedEventHandler(this.gvLandmarker_R_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 360:
            this.tabSelectShoe = ((Intersoft.Client.UI.Navigation.UXTabItem)(target));
            return;
            case 361:
            
            #line 2362 "..\..\ScanWnd.xaml"
            this.scrollView = ((Intersoft.Client.UI.Controls.UXScrollViewer)(target));
            
            #line default
            #line hidden
            return;
            case 362:
            this.gvShoeList = ((Intersoft.Client.UI.Controls.UXItemsControl)(target));
            return;
            case 364:
            this.RxFormTabItem = ((System.Windows.Controls.WebBrowser)(target));
            
            #line 2473 "..\..\ScanWnd.xaml"
            this.RxFormTabItem.LoadCompleted += new System.Windows.Navigation.LoadCompletedEventHandler(this.RxForm_LoadCompleted);
            
            #line default
            #line hidden
            return;
            case 365:
            this.tabgroup = ((System.Windows.Controls.TabControl)(target));
            return;
            case 366:
            this.tabanalyze = ((System.Windows.Controls.TabItem)(target));
            return;
            case 367:
            this.tabRxForm = ((System.Windows.Controls.TabItem)(target));
            return;
            case 368:
            this.tabPrefab = ((System.Windows.Controls.TabItem)(target));
            return;
            case 369:
            this.L3Dview = ((System.Windows.Controls.Grid)(target));
            return;
            case 370:
            this.m33dview = ((Viewer3D.View3D)(target));
            return;
            case 371:
            this.m_33dview_L = ((Viewer3D.ModelView)(target));
            return;
            case 372:
            this.m_eroi0 = ((System.Windows.Controls.Canvas)(target));
            return;
            case 373:
            this.m_eroi1 = ((System.Windows.Controls.Canvas)(target));
            return;
            case 374:
            this.m_eroi2 = ((System.Windows.Controls.Canvas)(target));
            return;
            case 375:
            this.m_eroi3 = ((System.Windows.Controls.Canvas)(target));
            return;
            case 376:
            this.m_xyz = ((System.Windows.Controls.Canvas)(target));
            return;
            case 377:
            this.m_length_OI = ((System.Windows.Controls.Canvas)(target));
            return;
            case 378:
            this.m_width_line = ((System.Windows.Shapes.Line)(target));
            return;
            case 379:
            this.m_JOI = ((System.Windows.Controls.Canvas)(target));
            return;
            case 380:
            this.m_BOI = ((System.Windows.Controls.Canvas)(target));
            return;
            case 381:
            this.m_ball_line = ((System.Windows.Shapes.Line)(target));
            return;
            case 382:
            this.m_arch_line = ((System.Windows.Shapes.Line)(target));
            return;
            case 383:
            this.m_ankle_line = ((System.Windows.Shapes.Line)(target));
            return;
            case 384:
            this.m3dview = ((System.Windows.Controls.Border)(target));
            return;
            case 385:
            this.datagirth_L = ((Viewer3D.DataGridView)(target));
            return;
            case 386:
            this.datawidth_L = ((Viewer3D.DataGridView)(target));
            return;
            case 387:
            this.dataheight_L = ((Viewer3D.DataGridView)(target));
            return;
            case 388:
            this.dataangle_L = ((Viewer3D.DataGridView)(target));
            return;
            }
            this._contentLoaded = true;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        void System.Windows.Markup.IStyleConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 297:
            ((Intersoft.Client.UI.Aqua.UXCheckBox)(target)).Click += new System.Windows.RoutedEventHandler(this.ItemLeftSee_Clicked);
            break;
            case 298:
            ((Intersoft.Client.UI.Aqua.UXCheckBox)(target)).Click += new System.Windows.RoutedEventHandler(this.ItemRightSee_Clicked);
            break;
            case 304:
            ((Intersoft.Client.UI.Aqua.UXCheckBox)(target)).Click += new System.Windows.RoutedEventHandler(this.ItemLeftSee_Clicked);
            break;
            case 305:
            ((Intersoft.Client.UI.Aqua.UXCheckBox)(target)).Click += new System.Windows.RoutedEventHandler(this.ItemRightSee_Clicked);
            break;
            case 311:
            ((Intersoft.Client.UI.Aqua.UXCheckBox)(target)).Click += new System.Windows.RoutedEventHandler(this.ItemLeftSee_Clicked);
            break;
            case 312:
            ((Intersoft.Client.UI.Aqua.UXCheckBox)(target)).Click += new System.Windows.RoutedEventHandler(this.ItemRightSee_Clicked);
            break;
            case 318:
            ((Intersoft.Client.UI.Aqua.UXCheckBox)(target)).Click += new System.Windows.RoutedEventHandler(this.ItemLeftSee_Clicked);
            break;
            case 319:
            ((Intersoft.Client.UI.Aqua.UXCheckBox)(target)).Click += new System.Windows.RoutedEventHandler(this.ItemRightSee_Clicked);
            break;
            case 325:
            ((Intersoft.Client.UI.Aqua.UXCheckBox)(target)).Click += new System.Windows.RoutedEventHandler(this.ItemLeftSee_Clicked);
            break;
            case 326:
            ((Intersoft.Client.UI.Aqua.UXCheckBox)(target)).Click += new System.Windows.RoutedEventHandler(this.ItemRightSee_Clicked);
            break;
            case 331:
            ((Intersoft.Client.UI.Aqua.UXButton)(target)).Click += new System.Windows.RoutedEventHandler(this.UpBtnLeft_Click);
            break;
            case 332:
            ((Intersoft.Client.UI.Aqua.UXButton)(target)).Click += new System.Windows.RoutedEventHandler(this.DownBtnLeft_Click);
            break;
            case 333:
            ((Intersoft.Client.UI.Aqua.UXButton)(target)).Click += new System.Windows.RoutedEventHandler(this.UpBtnRight_Click);
            break;
            case 334:
            ((Intersoft.Client.UI.Aqua.UXButton)(target)).Click += new System.Windows.RoutedEventHandler(this.DownBtnRight_Click);
            break;
            case 363:
            ((System.Windows.Controls.RadioButton)(target)).Click += new System.Windows.RoutedEventHandler(this.ShoeSelectBtn_Click);
            break;
            }
        }
    }
}

#pragma warning restore 1591
