using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using System.Runtime.InteropServices;
using System.IO;
using System.ComponentModel;

using System.Windows.Threading;
using System.Threading.Tasks;
using System.Windows.Automation.Peers;
using System.Threading;

namespace DraviTec
{
    public partial class ScanWnd : Window
    {

        public partial class ShoeDatabaseInfoSelect : INotifyPropertyChanged
        {
            private string _sClassification1 = "";

            private SolidColorBrush _cLFindGood = new SolidColorBrush(Color.FromRgb(0xFF, 0xFF, 0xFF));
            private SolidColorBrush _cRFindGood = new SolidColorBrush(Color.FromRgb(0xFF, 0xFF, 0xFF));

            private FontWeight _LShoeSizeWeight = FontWeights.Normal;
            private FontWeight _RShoeSizeWeight = FontWeights.Normal;

            private double _dbLShoeSizeFont = 12;
            private double _dbRShoeSizeFont = 12;

            private string _sLLabel = "";
            private string _sRLabel = "";
            private string _sLShoeSizeFitting = "";
            private string _sRShoeSizeFitting = "";
            private string _sLShoeSelectResult = "";
            private string _sRShoeSelectResult = "";
        }

		public class OldWindow : System.Windows.Forms.IWin32Window
		{
			IntPtr _handle;

			public OldWindow(IntPtr handle)
			{
				_handle = handle;
			}

			#region IWin32Window Members

			IntPtr System.Windows.Forms.IWin32Window.Handle
			{
				get { return _handle; }
			}

			#endregion
		}
        public void VerifyPassword()
        {
            int nHasPsword = 0;
            Dispatcher.Invoke(() =>
            {
                if (nHasPsword == 1)
                {
                    GP_Format_2.IsEnabled = false;
                    GP_Format_3.IsEnabled = false;
                    GP_Format_4.IsEnabled = false;
                    GP_Format_5.IsEnabled = false;
                    GP_Format_6.IsEnabled = false;
                    GP_Picture.IsEnabled = false;
                    GP_Format_1.CheckedState = true;
                }
            });
        }
        public enum ShowWindowCommands : int
        {
            /// <summary>
            /// Hides the window and activates another window.
            /// </summary>
            SW_HIDE = 0,
            /// <summary>
            /// Activates and displays a window. If the window is minimized or 
            /// maximized, the system restores it to its original size and position.
            /// An application should specify this flag when displaying the window 
            /// for the first time.
            /// </summary>
            SW_SHOWNORMAL = 1,
            /// <summary>
            /// Same as SW_SHOWNORMAL.
            /// </summary>
            SW_NORMAL = 1,
            /// <summary>
            /// Activates the window and displays it as a minimized window.
            /// </summary>
            SW_SHOWMINIMIZED = 2,
            /// <summary>
            /// Maximizes the specified window.
            /// </summary>
            SW_SHOWMAXIMIZED = 3,
            /// <summary>
            /// Same as SW_SHOWMAXIMIZED.
            /// </summary>
            SW_MAXIMIZE = 3,
            /// <summary>
            /// Displays a window in its most recent size and position. This value 
            /// is the same as the SW_SHOWNORMAL value, except that the window is 
            /// not activated.
            /// </summary>
            SW_SHOWNOACTIVATE = 4,
            /// <summary>
            /// Activates the window and displays it in its current size and position. 
            /// </summary>
            SW_SHOW = 5,
            /// <summary>
            /// Minimizes the specified window and activates the next top-level 
            /// window in the Z order.
            /// </summary>
            SW_MINIMIZE = 6,
            /// <summary>
            /// Displays the window as a minimized window. This value is similar to
            /// the SW_SHOWMINIMIZED value, except the window is not activated.
            /// </summary>
            SW_SHOWMINNOACTIVE = 7,
            /// <summary>
            /// Displays the window in its current size and position. This value is 
            /// similar to the SW_SHOW value, except that the window is not activated.
            /// </summary>
            SW_SHOWNA = 8,
            /// <summary>
            /// Activates and displays the window. If the window is minimized or 
            /// maximized, the system restores it to its original size and position. 
            /// An application should specify this flag when restoring a minimized window.
            /// </summary>
            SW_RESTORE = 9,
            /// <summary>
            ///  Sets the show state based on the SW_* value specified in the 
            /// STARTUPINFO structure passed to the CreateProcess function by the 
            /// program that started the application.
            /// </summary>
            SW_SHOWDEFAULT = 10,
            SW_MAX = 10
        }


        [StructLayout( LayoutKind.Sequential, Pack = 1 )]
        public struct StructOneString
        {
            [MarshalAs( UnmanagedType.ByValArray, SizeConst = 1024 )]
            public Byte[] m_strItem;
        }

        [StructLayout( LayoutKind.Sequential, Pack = 1 )]
        public struct StructShoeBaseInfo
        {
            [MarshalAs( UnmanagedType.ByValArray, SizeConst = 1024 )]
            public Byte[] m_strPicPath;
            [MarshalAs( UnmanagedType.ByValArray, SizeConst = 40 )]
            public StructOneString[] m_strShoeClassification;
            public int m_nPicPathBytes;
            [MarshalAs( UnmanagedType.ByValArray, SizeConst = 40 )]
            public int[] m_nShoeClassificationBytes;
            [MarshalAs( UnmanagedType.ByValArray, SizeConst = 1024 )]
            public Byte[] m_strSizeStandard;
            public int m_nSizeStandardBytes;
        }

        /// <summary>
        /// Runs each time the timer handler fires: the timer is stopped first so a slow scan or
        /// device open cannot re-enter this method while an await is pending, and it is restarted
        /// on every path that does not close the window.
        /// </summary>
        private async void TimerTask_Tick(object sender, RoutedEventArgs e)
        {
            // 启动任务计算机
            timerTask.Stop();
            taskMsg myTask = new taskMsg();
            myTask.taskID = 3;
            myTask.taskStatus = (int)XPOD_TASK_STATUS.XPOD_TASK_STATUS_SCAN_REQUEST;
            myTask.leftFoot = 0;
            myTask.gender = 0;
            // The taskID/taskStatus pair set just above is the command being probed; the returned
            // value equals that taskStatus only when the controlling program has posted that
            // command, and gender and leftFoot are filled from shared memory.
            int ret = ReadSharedMemory(myTask, out myTask.gender, out myTask.leftFoot);
            // The start-task command handles its own reply and returns early, so no other command
            // is checked in the same tick.
            if (ret == (int)XPOD_TASK_STATUS.XPOD_TASK_STATUS_SCAN_REQUEST)
            {
                VerifyPassword();
                // Reset, enable, foot, back and scan setup run in this order before the device is
                // opened, so the opened device sees the state these steps prepare.
                DoResetTask();
                DoEnableTask(myTask);
                DoSetFootTask(myTask);
                DoBackTask(myTask);
                DoScanTask(myTask); 
                // In the dual mode one device open serves both feet; otherwise leftFoot picks the
                // side, 0 opening side 0 and any other value opening side 1.
                if (AllBtnEnable.DUO_TYPE)
                {
                    // The open runs on a worker thread so the window keeps handling messages while
                    // the scanner starts.
                    await Task.Run(() => DoOpenDevice());
                    if (AllBtnEnable.Has3DFileC)
                    {
                        // Reply codes: SCAN_FINISHED when the flag checked here is set, SCAN_FAILED
                        // otherwise, SCAN_FRAME_DROP when Code_1 was raised, or the DeviceNotHealthy
                        // value when nonzero; that last check runs after Code_1, so a nonzero health
                        // code wins over SCAN_FRAME_DROP.
                        myTask.taskStatus = (int)XPOD_TASK_STATUS.XPOD_TASK_STATUS_SCAN_FINISHED;
                    }
                    else
                    {
                        myTask.taskStatus = (int)XPOD_TASK_STATUS.XPOD_TASK_STATUS_SCAN_FAILED;
                        if (AllBtnEnable.Code_1)
                        {
                            myTask.taskStatus = (int)XPOD_TASK_STATUS.XPOD_TASK_STATUS_SCAN_FRAME_DROP;
                            // Flags are cleared once reported so a later open does not repeat a
                            // stale code.
                            AllBtnEnable.Code_1 = false;
                        }
                        if (AllBtnEnable.DeviceNotHealthy != 0)
                        {
                            myTask.taskStatus = AllBtnEnable.DeviceNotHealthy;
                            AllBtnEnable.DeviceNotHealthy = 0;
                        }

                    }
                }
                else
                {
                    if (myTask.leftFoot == 0)
                    {
                        await Task.Run(() => DoOpenDevice(0));
                        if (AllBtnEnable.Has3DFileC_L)
                        {
                            myTask.taskStatus = (int)XPOD_TASK_STATUS.XPOD_TASK_STATUS_SCAN_FINISHED;
                        }
                        else
                        {
                            myTask.taskStatus = (int)XPOD_TASK_STATUS.XPOD_TASK_STATUS_SCAN_FAILED;
                            if (AllBtnEnable.Code_1)
                            {
                                myTask.taskStatus = (int)XPOD_TASK_STATUS.XPOD_TASK_STATUS_SCAN_FRAME_DROP;
                                AllBtnEnable.Code_1 = false;
                            }
                            if (AllBtnEnable.DeviceNotHealthy != 0)
                            {
                                myTask.taskStatus = AllBtnEnable.DeviceNotHealthy;
                                AllBtnEnable.DeviceNotHealthy = 0;
                            }
                        }
                    }
                    else
                    {
                        await Task.Run(() => DoOpenDevice(1));
                        if (AllBtnEnable.Has3DFileC_R)
                        {
                            myTask.taskStatus = (int)XPOD_TASK_STATUS.XPOD_TASK_STATUS_SCAN_FINISHED;
                        }
                        else
                        {
                            myTask.taskStatus = (int)XPOD_TASK_STATUS.XPOD_TASK_STATUS_SCAN_FAILED;
                            if (AllBtnEnable.Code_1)
                            {
                                myTask.taskStatus = (int)XPOD_TASK_STATUS.XPOD_TASK_STATUS_SCAN_FRAME_DROP;
                                AllBtnEnable.Code_1 = false;
                            }
                            if (AllBtnEnable.DeviceNotHealthy != 0)
                            {
                                myTask.taskStatus = AllBtnEnable.DeviceNotHealthy;
                                AllBtnEnable.DeviceNotHealthy = 0;
                            }
                        }
                    }
                }
                // The reply is written under the same taskID so the controlling program can match
                // it to its request.
                myTask.taskID = 3;
                WriteSharedMemory(myTask);
                // Restarted here because the early return skips the restart at the end of the
                // method.
                timerTask.Start();
                return;
            }

            //获取设备信息
            myTask.taskID = 2;
            myTask.taskStatus = (int)XPOD_TASK_STATUS.XPOD_TASK_STATUS_MACHINE_REQUEST;
            myTask.leftFoot = 0;
            myTask.gender = 0;
            ret = ReadSharedMemory(myTask, out myTask.gender, out myTask.leftFoot);
            if (ret == (int)XPOD_TASK_STATUS.XPOD_TASK_STATUS_MACHINE_REQUEST)
            {
                int nDeviceStatus;
                int nHas3DFileC;
                int nHasSax;
                // Only the device status is returned to the controlling program; the other two
                // outputs are read and not sent.
                App.mylsrSdk.GetDeviceInfo(out nDeviceStatus, out nHas3DFileC, out nHasSax);
                myTask.taskStatus = nDeviceStatus;
                myTask.taskID = 2;
                WriteSharedMemory(myTask);
            }
            myTask.taskID = 6;
            myTask.taskStatus = (int)XPOD_TASK_STATUS.XPOD_TASK_STATUS_SELECTFOOT_REQUEST;
            myTask.leftFoot = 0;
            myTask.gender = 0;
            ret = ReadSharedMemory(myTask, out myTask.gender, out myTask.leftFoot);
            // The select-foot command (SELECTFOOT_REQUEST) applies the start task's setup steps up
            // to the back step, without scanning or opening the device, and answers
            // SELECTFOOT_RESPONSE when they have run.
            if (ret == (int)XPOD_TASK_STATUS.XPOD_TASK_STATUS_SELECTFOOT_REQUEST)
            {
                DoResetTask();
                DoEnableTask(myTask);
                DoSetFootTask(myTask);
                DoBackTask(myTask);

                myTask.taskStatus = (int)XPOD_TASK_STATUS.XPOD_TASK_STATUS_SELECTFOOT_RESPONSE;
                myTask.taskID = 6;
                WriteSharedMemory(myTask);
            }

            //任务扫描
            myTask.taskID = 4;
            myTask.taskStatus = (int)XPOD_TASK_STATUS.XPOD_TASK_STATUS_SAVE_REQUEST;
            myTask.leftFoot = 0;
            myTask.gender = 0;
            ret = ReadSharedMemory(myTask, out myTask.gender, out myTask.leftFoot);
            if (ret == (int)XPOD_TASK_STATUS.XPOD_TASK_STATUS_SAVE_REQUEST)
            {
                // The folder must exist and accept writes before scanning; otherwise the reply is
                // SAVE_PATH_NOT_EXIST and no scan starts.
                if (!Directory.Exists(SaveFolderTxt.Text) || !this.IsDirectoryWritable(SaveFolderTxt.Text))//判断保存路径是否可写
                {
                    myTask.taskStatus = (int)XPOD_TASK_STATUS.XPOD_TASK_STATUS_SAVE_PATH_NOT_EXIST; //扫描保存路径不可写
                    myTask.taskID = 4;
                    WriteSharedMemory(myTask);
                }
                else
                {
                    //建立页面输入信息发送给设备
                    if (AllBtnEnable.HeelEnable)
                    {

                        // When HeelEnable is off no reply is written for this scan command.
                        if (AllBtnEnable.ForwardBtnEnable)
                        {

                            // The analysis choice is read before the first click, since that click
                            // moves the page and may change the UI state.
                            int nAnalyze = 0;
                            if (AnalyzeSelect.CheckedState == true)
                                nAnalyze = 1;
                            // Scanning is driven by clicking the forward button in code; DoEvents
                            // lets WPF process the click before the wait begins.
                            BtnForward.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
                            DispatcherHelper.DoEvents();

                            // Waits on a worker thread for the foot-shape process to finish,
                            // keeping the dispatcher free.
                            await Task.Run(()=>RunFootShapeProcessWait());
                            if (nAnalyze == 1)
                            {
                                // The 200 ms pause on the UI thread gives the scan step time to
                                // close before the second forward click starts analysis.
                                System.Threading.Thread.Sleep(200);//need time closeC
                                BtnForward.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
                                DispatcherHelper.DoEvents();

                                await Task.Run(() => Run_Analyze2DWait());
                            }

                            // SAVE_FINISHED is sent after the scan, and after the analysis when it
                            // was selected; SAVE_NO_DATA when the forward button was disabled.
                            myTask.taskStatus = (int)XPOD_TASK_STATUS.XPOD_TASK_STATUS_SAVE_FINISHED; //扫描成功
                        }
                        else
                        {
                            myTask.taskStatus = (int)XPOD_TASK_STATUS.XPOD_TASK_STATUS_SAVE_NO_DATA; //未建立连接
                        }
                        myTask.taskID = 4;
                        WriteSharedMemory(myTask);
                    }
                }

            }

            myTask.taskID = 5;
            myTask.taskStatus = (int)XPOD_TASK_STATUS.XPOD_TASK_STATUS_EXIT_REQUEST;
            myTask.leftFoot = 0;
            myTask.gender = 0;
            ret = ReadSharedMemory(myTask, out myTask.gender, out myTask.leftFoot);
            // The close command is checked last, after any other command in this tick has been
            // answered.
            if (ret == (int)XPOD_TASK_STATUS.XPOD_TASK_STATUS_EXIT_REQUEST)
            {
                myTask.taskStatus = (int)XPOD_TASK_STATUS.XPOD_TASK_STATUS_EXIT_RESPONSE;
                WriteSharedMemory(myTask);
                Close();
                return;
            }



            // Restarting the polling timer lets the next command be read on the next tick.
            timerTask.Start();

        }
    }



}
