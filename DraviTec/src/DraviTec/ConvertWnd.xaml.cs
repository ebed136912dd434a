/*
 * Converts a user-chosen list of .scm files through a shared LSR_SDK object and saves the results
 * in a chosen folder. The constructor sets localized captions; Window_Loaded sizes the window,
 * reads the destination path and output format (setting 9) from the SDK, and restores the password
 * saved by the previous conversion. AddFiles_Click fills ConvertFile_Collection, which the pending
 * grid shows. Convert_Click starts ConvertProcess on a background thread and saves the password.
 * ConvertProcess converts the files one by one, hands each status change to the UI thread, and
 * moves successes into FinishedFile_Collection; clicking a row of that grid passes its output path
 * to explorer.exe.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using EllaRia;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading;
using System.Windows.Threading;
using System.Security.Cryptography;

namespace DraviTec
{
    public partial class ConvertWnd : Window
    {
        /// <summary>
        /// Static, so every ConvertWnd instance works through this one SDK object; the format
        /// (setting 9) and the destination path are read from it and written to it.
        /// </summary>
        public static LSR_SDK mylsrSdk = new LSR_SDK();
        /// <summary>
        /// Fills headers and captions from MainWindow.LanguageConverter, each number selecting one
        /// of its texts; it needs the controls that InitializeComponent creates, so it runs after
        /// that call.
        /// </summary>
        public void LoadLanguage()
        {
            this.gp_fileformat.Header = MainWindow.LanguageConverter.Convert(302);
            this.gp_password.Header = MainWindow.LanguageConverter.Convert(303);
            this.gp_savefolder.Header = MainWindow.LanguageConverter.Convert(304);
            this.btnSelect.Content = MainWindow.LanguageConverter.Convert(305);

            this.GP_ConvertFormat_1.Content = MainWindow.LanguageConverter.Convert(57);
            this.GP_ConvertFormat_2.Content = MainWindow.LanguageConverter.Convert(58);
            this.GP_ConvertFormat_3.Content = MainWindow.LanguageConverter.Convert(92);
            this.GP_ConvertFormat_4.Content = MainWindow.LanguageConverter.Convert(315);
            this.GP_ConvertFormat_5.Content = MainWindow.LanguageConverter.Convert(316);

            this.AddFiles.Content = MainWindow.LanguageConverter.Convert(306);
            this.ClearAll.Content = MainWindow.LanguageConverter.Convert(307);
            this.Convert.Content = MainWindow.LanguageConverter.Convert(308);
            // Column indexes assume the pending grid has at least two columns and the result grid
            // at least one, as defined in the XAML.
            gridview.Columns[0].Header = MainWindow.LanguageConverter.Convert(309);
            gridview.Columns[1].Header = MainWindow.LanguageConverter.Convert(310);
            gridviewResult.Columns[0].Header = MainWindow.LanguageConverter.Convert(309);
        }
        /// <summary>
        /// Stays false until Window_Loaded has restored the format buttons, so
        /// GP_ConvertFormat_Checked ignores any Checked events raised before then and does not
        /// write the restored value back.
        /// </summary>
        bool _bInit = false;
        /// <summary>
        /// True while a ConvertProcess thread runs; Convert_Click returns at once while it is set,
        /// and ConvertProcess clears it after its last file.
        /// </summary>
        bool _bEnterConvert = false;
        /// <summary>
        /// One row of either grid. Each property setter raises PropertyChanged only when the value
        /// actually changes, so the bound cells update without redundant notifications.
        /// </summary>
        public class ConvertFile : INotifyPropertyChanged
        {         
            int _nConvertState;
            /// <summary>
            /// Maps a ConvertInfo code to the status icon: no icon while the file waits, the wrong
            /// icon for failure or too much data, and the right icon for any other code, including
            /// INFO_CONVERT_SUCCESSFULY.
            /// </summary>
            public void SetConvertImageByState(int nState)
            {
                _nConvertState = nState;
                if(_nConvertState==(int)ConvertInfo.INFO_NEED_CONVERT) //待转换
                {
                    ImagePath = "";
                }else if(_nConvertState==(int)ConvertInfo.INFO_CONVERT_NOTSUCCESSFULY)//转换失败
                {
                    ImagePath = "image/Iswrong.png";
                }
                else if (_nConvertState == (int)ConvertInfo.INFO_CONVERT_DATA_FULL) //数据过满
                {
                    ImagePath = "image/Iswrong.png";
                }
                else //转换成功
                {
                    ImagePath = "image/Isright.png";
                }             
            }
            int _nConvertResult;
            /// <summary>
            /// Picks the tip text in the same way: too much data gives text 311, failure gives 312,
            /// and any other result gives 313, the success text.
            /// </summary>
            public void SetConvertResult(int nResult)
            {
                _nConvertResult = nResult;
                if(_nConvertResult == (int)ConvertInfo.INFO_CONVERT_DATA_FULL) // 数据过多
                {
                    InfoTip = MainWindow.LanguageConverter.Convert(311);
                }else if(_nConvertResult == (int)ConvertInfo.INFO_CONVERT_NOTSUCCESSFULY) //转化失败
                {
                    InfoTip = MainWindow.LanguageConverter.Convert(312);
                }else //转化成功
                {
                    InfoTip = MainWindow.LanguageConverter.Convert(313);
                }
            }
             bool _bConverting;
            /// <summary>
            /// ConvertProcess sets this to true before each SDK call and to false once the result
            /// has been applied on the UI thread.
            /// </summary>
            public bool IsConverting
            {
                get
                {
                    return _bConverting;
                }
                set
                {
                    if (_bConverting != value)
                    {
                        _bConverting = value;
                        OnPropertyChanged("IsConverting");
                    }
                }
            }

            string _sImagePath = "";
            string _sTipText = "";
            string _sFileName = "";
            string _sFilePath = "";
            /// <summary>
            /// Localized result text from SetConvertResult; empty until that file has been
            /// converted.
            /// </summary>
            public string InfoTip
            {
                get
                {
                    return _sTipText;
                }
                set
                {
                    if (_sTipText != value)
                    {
                        _sTipText = value;
                        OnPropertyChanged("InfoTip");
                    }
                }
            }
            /// <summary>
            /// Relative icon path from SetConvertImageByState; empty for a file that has not been
            /// converted yet.
            /// </summary>
            public string ImagePath
            {
                get
                {
                    return _sImagePath;
                }
                set
                {
                    if (_sImagePath != value)
                    {
                        _sImagePath = value;
                        OnPropertyChanged("ImagePath");
                    }
                }
            }
            /// <summary>
            /// Full path of the source file as the open dialog returns it; ConvertProcess passes it
            /// to the SDK.
            /// </summary>
            public string FileName
            {
                get
                {
                    return _sFileName;
                }
                set
                {
                    if (_sFileName != value)
                    {
                        _sFileName = value;
                        OnPropertyChanged("FileName");
                    }
                }
            }
            /// <summary>
            /// Output path reported by the SDK, set only for successful conversions;
            /// gridviewResult_MouseLeftButtonDown opens it.
            /// </summary>
            public string FilePath
            {
                get
                {
                    return _sFilePath;
                }
                set
                {
                    if (_sFilePath != value)
                    {
                        _sFilePath = value;
                        OnPropertyChanged("FilePath");
                    }
                }
            }
            /// <summary>
            /// Nothing happens when no handler is attached.
            /// </summary>
            protected void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;
            
        }
        /// <summary>
        /// Files waiting for conversion; gridview is bound to it when files are first added.
        /// Clearing it does not touch FinishedFile_Collection.
        /// </summary>
        ObservableCollection<ConvertFile> ConvertFile_Collection = new ObservableCollection<ConvertFile>();
        /// <summary>
        /// Holds successful conversions only and is bound to gridviewResult in Window_Loaded.
        /// Entries are never removed, so a file converted twice is listed twice.
        /// </summary>
        ObservableCollection<ConvertFile> FinishedFile_Collection = new ObservableCollection<ConvertFile>();
        public ConvertWnd()
        {
            InitializeComponent();
            LoadLanguage();

        }

        //窗体打开时初始化窗体
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The window fills the work area height and keeps its XAML width, centred
            // horizontally; for example, a 1920-pixel-wide work area and an 800-pixel window give
            // Left = (1920 - 800) / 2 = 560.
            double dbHeight = SystemParameters.WorkArea.Height;          //获取高度
            double dbWidth = SystemParameters.WorkArea.Width;           //获取宽度
            this.Top = 1;                                       //将窗体移到顶端
            this.Height = dbHeight;                                   //设置窗体的高度
            this.Left = (dbWidth - this.Width) / 2;                         //水平居中
            // Tells MainWindow that this window is open; Window_Closing resets the flag.
            MainWindow.bConvertWndOpen = true;
            byte[] pPath = new byte[1024];
            int nLength = 0;
            // The SDK fills the buffer as UTF-16 and reports the length in characters;
            // Substring(0, nLength) trims the trailing zeros, so nLength must not exceed 512, the
            // character count of the 1024-byte buffer.
            mylsrSdk.GetConvertDstPath(out pPath[0], out nLength);
            string strPath = Encoding.Unicode.GetString(pPath);
            this.SavePath.Text = strPath.Substring(0,nLength);

            // Setting 9 is the same number GP_ConvertFormat_Checked writes; values 0 to 4 check
            // buttons 1 to 5 in turn, and any other value leaves the buttons as the XAML set them.
            int nFormatSetting = 9;
            int nFormat = 0;
            mylsrSdk.GetSetting(0, nFormatSetting, out nFormat);
            if (nFormat == 0)
            {
                this.GP_ConvertFormat_1.CheckedState = true;
                this.GP_ConvertFormat_2.CheckedState = false;
                this.GP_ConvertFormat_3.CheckedState = false;
                this.GP_ConvertFormat_4.CheckedState = false;
                this.GP_ConvertFormat_5.CheckedState = false;
            }
            else if (nFormat == 1)
            {
                this.GP_ConvertFormat_1.CheckedState = false;
                this.GP_ConvertFormat_2.CheckedState = true;
                this.GP_ConvertFormat_3.CheckedState = false;
                this.GP_ConvertFormat_4.CheckedState = false;
                this.GP_ConvertFormat_5.CheckedState = false;
            }else if (nFormat == 2)
            {
                this.GP_ConvertFormat_1.CheckedState = false;
                this.GP_ConvertFormat_2.CheckedState = false;
                this.GP_ConvertFormat_3.CheckedState = true;
                this.GP_ConvertFormat_4.CheckedState = false;
                this.GP_ConvertFormat_5.CheckedState = false;
            }
            else if (nFormat == 3)
            {
                this.GP_ConvertFormat_1.CheckedState = false;
                this.GP_ConvertFormat_2.CheckedState = false;
                this.GP_ConvertFormat_3.CheckedState = false;
                this.GP_ConvertFormat_4.CheckedState = true;
                this.GP_ConvertFormat_5.CheckedState = false;
            }
            else if (nFormat == 4)
            {
                this.GP_ConvertFormat_1.CheckedState = false;
                this.GP_ConvertFormat_2.CheckedState = false;
                this.GP_ConvertFormat_3.CheckedState = false;
                this.GP_ConvertFormat_4.CheckedState = false;
                this.GP_ConvertFormat_5.CheckedState = true;
            }

            // A missing or unreadable password file leaves the password box as it is: the catch
            // swallows every failure, and the check after it closes the stream if reading stopped
            // partway.
            FileStream fs = null;
            try
            {
                string _ApplicationDir = AppDomain.CurrentDomain.BaseDirectory; //得到可执行程序所在目录  
                // The same file name Convert_Click writes to, in the executable's folder.
                string filePath = _ApplicationDir + "pwxyz.xyz";
                fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                BinaryReader b = new BinaryReader(fs);
                // ReadString expects the length-prefixed string written by BinaryWriter in
                // Convert_Click, so the two must keep the same format: the password protected for
                // the current user, in Base64.
                this.psword.Text = Encoding.UTF8.GetString(ProtectedData.Unprotect(System.Convert.FromBase64String(b.ReadString()), null, DataProtectionScope.CurrentUser));//写入
                fs.Close();
                fs = null;
            }catch
            {

            }
            if (fs != null)
            {
                fs.Close();
                fs = null;
            }

            // The result grid is bound here, while the pending grid is bound only once files have
            // been added.
            this.gridviewResult.ItemsSource = FinishedFile_Collection;
            _bInit = true;
        }
        

        //添加待转换文件
        private void AddFiles_Click(object sender, RoutedEventArgs e)
        {
            //choose the file dialog
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            //multi choose
            openFileDialog.Multiselect = true;
            openFileDialog.FileName = string.Empty;
            //first index
            openFileDialog.FilterIndex = 1;
            //filter .scm files
            openFileDialog.Filter = "scm Files(*.scm)|*.scm";
            openFileDialog.RestoreDirectory = true;
            
            // ShowDialog returns false or null on cancel, and then nothing is added. No duplicate
            // check is made, so picking a file that is already listed adds a second row for it.
            if (openFileDialog.ShowDialog() == true)
            {
                foreach ( string sFileName in openFileDialog.FileNames )
                {
                    ConvertFile aFile = new ConvertFile();
                    aFile.FileName = sFileName;
                    aFile.IsConverting = false;
                    // New rows start with no icon and an empty tip until ConvertProcess reports a
                    // result.
                    aFile.SetConvertImageByState((int)ConvertInfo.INFO_NEED_CONVERT);
                    ConvertFile_Collection.Add(aFile);
                }
                // The same collection is assigned each time; only the first assignment changes
                // what the grid shows.
                this.gridview.ItemsSource = ConvertFile_Collection;
            }
            
        }
        //清空待转换文件
        private void ClearAll_Click(object sender, RoutedEventArgs e)
        {
            // Only the pending list is cleared. A conversion already running keeps working through
            // its own copy of the list.
            ConvertFile_Collection.Clear();
        }
        //窗体关闭事件处理
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Set true again by the next Window_Loaded.
            MainWindow.bConvertWndOpen = false;
        }
        //转化文件
        private void Convert_Click(object sender, RoutedEventArgs e)
        {
            //if convert thread is running,doesnt allow to re-start it.
            if(_bEnterConvert)
            {
                return;
            }
            // An empty list or a destination folder that does not exist ends the click here; the
            // missing-folder case shows a modal warning whose only visible button is captioned
            // with text 118.
            if(ConvertFile_Collection.Count < 1)
            {
                return;
            }
            if (!System.IO.Directory.Exists(SavePath.Text))
            {
                MyDialogBox aDialogBox   = new MyDialogBox();
                aDialogBox.Owner = this;
                aDialogBox.WarnText.Text = MainWindow.LanguageConverter.Convert(314);
                aDialogBox.BtnOk.Visibility = Visibility.Collapsed;
                aDialogBox.BtnCancel.Content = MainWindow.LanguageConverter.Convert(118);
                aDialogBox.ShowDialog();
                return;
            }
            // ConvertProcess reads the password box itself, so saving the password below has no
            // effect on this run.
            Thread aConvertThread = new Thread(new ThreadStart(ConvertProcess));
            aConvertThread.Start();
            _bEnterConvert = true;

            string _ApplicationDir = AppDomain.CurrentDomain.BaseDirectory; //得到可执行程序所在目录  
            string filePath = _ApplicationDir + "pwxyz.xyz";
            // FileMode.Create overwrites the previous password each time a conversion starts, so
            // the next window opens with the latest entry. Only the current user can read it back.
            // A program folder that the user may not write to keeps no entry.
            try
            {
                FileStream fs = new FileStream(filePath, FileMode.Create);
                BinaryWriter writer = new BinaryWriter(fs);
                writer.Write(System.Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(this.psword.Text), null, DataProtectionScope.CurrentUser)));
                writer.Flush();
                fs.Close();
            }
            catch (UnauthorizedAccessException)
            {
            }

        }
        //转换文件进程
        private void ConvertProcess()
        {
            // Runs on a background thread while the UI thread can still change
            // ConvertFile_Collection, so the loop goes over a copy taken on the UI thread.
            string strPassword = null;
            string strDstFolder = null;
            ConvertFile[] files = null;
            // Dispatcher.Invoke blocks until the UI thread has run this, so files, strPassword and
            // strDstFolder are filled before the loop starts.
            this.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
            {
                files = new ConvertFile[ConvertFile_Collection.Count];
                ConvertFile_Collection.CopyTo(files, 0);
                strPassword = this.psword.Text;
                strDstFolder = this.SavePath.Text;
            }));
            int nFormat = 0;
            // The format is read once per run, so a format change made during the run only applies
            // to the next one.
            mylsrSdk.GetSetting(0, 9, out nFormat);
            foreach ( ConvertFile oneFile in files )
            {
                oneFile.IsConverting = true;
                this.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
                {
                    oneFile.IsConverting = true;
                }));
                string strDstFile;
                // Blocks this thread until the SDK returns; strDstFile is used only when nResult
                // is INFO_CONVERT_SUCCESSFULY.
                int nResult = mylsrSdk.ConvertFile(oneFile.FileName, strPassword, nFormat, strDstFolder, out strDstFile);
                // Icon, tip, flag and the result list are changed on the UI thread because the
                // grids are bound to them. Invoke is synchronous, so this file's update is done
                // before the next file starts.
                this.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
                {
                    oneFile.SetConvertImageByState(nResult);
                    oneFile.SetConvertResult(nResult);
                    oneFile.IsConverting = false;
                    if (nResult == (int)ConvertInfo.INFO_CONVERT_SUCCESSFULY)
                    {
                        oneFile.FilePath = strDstFile;
                        FinishedFile_Collection.Add(oneFile);
                    }
                }));
            }
         
            // Cleared on the background thread once every file has been processed, after which
            // Convert_Click accepts a new run.
            _bEnterConvert = false;
        }
        ////点击导出格式参数的处理
        private void GP_ConvertFormat_Checked(object sender, Intersoft.Client.Framework.ISRoutedEventArgs e)
        {
            if (!_bInit)
                return;
            // OriginalSource tells which of the five buttons was checked; each one writes its
            // CONVERT_FORMAT value to setting 9, which Window_Loaded and ConvertProcess read back.
            if (e.OriginalSource == this.GP_ConvertFormat_1)
            {
                mylsrSdk.SetSetting(9, (int)CONVERT_FORMAT.CONVERT_FORMAT_LEVEL1);
            }
            else if (e.OriginalSource == this.GP_ConvertFormat_2)
            {
                mylsrSdk.SetSetting(9, (int)CONVERT_FORMAT.CONVERT_FORMAT_LEVEL2);
            }
            else if (e.OriginalSource == this.GP_ConvertFormat_3)
            {
                mylsrSdk.SetSetting(9, (int)CONVERT_FORMAT.CONVERT_FORMAT_ZIP_EB);
            }else if (e.OriginalSource == this.GP_ConvertFormat_4)
            {
                mylsrSdk.SetSetting(9, (int)CONVERT_FORMAT.CONVERT_FORMAT_OLD_V4);
            }else if(e.OriginalSource == this.GP_ConvertFormat_5)
            {
                mylsrSdk.SetSetting(9, (int)CONVERT_FORMAT.CONVERT_FORMAT_OLD_V8A);
            }
        }
        /// <summary>
        /// close window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseMainWnd(object sender, RoutedEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// drag window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DragWindow(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }
        private void gridviewResult_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
          
        }
        /// <summary>
        /// open files when mouse left button down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridviewResult_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Ignores clicks when nothing is selected (index -1) or when the index is past the end
            // of the list.
            if (this.gridviewResult.SelectedIndex < 0 || gridviewResult.SelectedIndex > FinishedFile_Collection.Count-1)
                return;
            string filePath = FinishedFile_Collection[gridviewResult.SelectedIndex].FilePath;
            // The quotes keep a path with spaces as a single argument, so C:\My Files\a.out
            // reaches explorer.exe as "C:\My Files\a.out".
            System.Diagnostics.Process.Start("explorer.exe ", "\"" + filePath + "\"");

    
        }
        //选择目标文件夹
        private void btnSelect_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            // The dialog opens at the current path text; if it is cancelled, the text stays
            // unchanged.
            folderDialog.SelectedPath = SavePath.Text;
            // The WinForms dialog needs an IWin32Window owner, so this window's handle is wrapped
            // in OldWindow to make the dialog modal to it.
            if (folderDialog.ShowDialog(new OldWindow(new System.Windows.Interop.WindowInteropHelper(this).Handle)) == System.Windows.Forms.DialogResult.OK)
            {
                SavePath.Text = folderDialog.SelectedPath;
            }
        }
        /// <summary>
        /// Adapts a raw window handle to the WinForms IWin32Window interface by storing it and
        /// returning it from Handle.
        /// </summary>
        public class OldWindow : System.Windows.Forms.IWin32Window
        {
            public OldWindow(System.IntPtr handle)
            {
                _handle = handle;
            }
            private System.IntPtr _handle;
            #region IWin32Window Members
            System.IntPtr System.Windows.Forms.IWin32Window.Handle { get { return _handle; } }
            #endregion
        }
    }

}
