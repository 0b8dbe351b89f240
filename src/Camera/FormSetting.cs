/*
 * Drives a device settings dialog through native calls in avilib.dll, using two background polling
 * threads. Button handlers only store a command code in cmd_status. The send thread reads the
 * input boxes through the UI thread, validates them, calls the matching native function and stores
 * a result code in send_status. The receive thread turns that code into a message box. The two int
 * fields are the only link between the threads, and both use the same CMD_ constants, with 0 and
 * -1 kept for other meanings.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
namespace Camera
{
    public partial class FormSetting : Form
    {
        #region variable 

        /// <summary>
        /// Managed view of the block returned by getResolutionParmas: a one-byte entry count, so 0
        /// to 255, followed by a fixed-length inline array whose length comes from SizeConst. Only
        /// the first count entries are read.
        /// </summary>
        public struct CONFIG_PARAMS
        {
            public byte count;//分辨率帧率组数
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12 * 16)]
            public RESOLUTION_PARAMS[] item;//分辨率帧率参数数组
        }
        /// <summary>
        /// One width, height and frame-rate entry, as three ints in declaration order, which is the
        /// order PtrToStructure reads them from native memory.
        /// </summary>
        public struct RESOLUTION_PARAMS
        {
            public int width;
            public int height;
            public int frameRate;
        }        
        /// <summary>
        /// Codes start at 1 because 0 in cmd_status means no pending command and 0 in send_status
        /// means a failed send; each code doubles as its own success code in send_status.
        /// </summary>
        public const int CMD_CHANGE_NAME = 1;
        public const int CMD_CHANGE_PASS = 2;
        public const int CMD_CHANGE_FPS = 3;
        public const int CMD_PASS_CLEAR = 4;
        public const int CMD_REBOOT = 5;
        public const int CMD_GET_RESOLUTION = 6;

        /// <summary>
        /// -1 means nothing to report. The send thread writes a result here, and the receive thread
        /// shows it and sets it back to -1.
        /// </summary>
        private int send_status = -1;
        /// <summary>
        /// Set by the click handlers on the UI thread and cleared to 0 by the send thread. It holds
        /// one code, so a second click before the next poll replaces the first.
        /// </summary>
        public int cmd_status;
        //socket线程
        private Thread udpSendThread ;
        private Thread udpRecvThread;
        /// <summary>
        /// Both thread loops run only while this stays false.
        /// </summary>
        private bool isStop = false;
        #endregion
        #region dll
        const string AVILIB = "avilib.dll";
        [DllImport(AVILIB, EntryPoint = "StartSocket")]
        public static extern int StartSocket();

        [DllImport(AVILIB, EntryPoint = "CloseSocket")]
        public static extern void CloseSocket();

        /// <summary>
        /// Each Send function returns an int that the send thread counts as success only when it is
        /// greater than 0; 0 or a negative value becomes send_status 0, the failure message.
        /// </summary>
        [DllImport(AVILIB, EntryPoint = "SendChangeName")]
        public static extern int SendChangeName(string wifiName);

        [DllImport(AVILIB, EntryPoint = "SendChangePass")]
        public static extern int SendChangePass(string password);

        [DllImport(AVILIB, EntryPoint = "SendClearPass")]
        public static extern int SendClearPass();

        [DllImport(AVILIB, EntryPoint = "SendChangeFpsRes")]
        public static extern int SendChangeFpsRes(int fps, int width, int height);
        [DllImport(AVILIB, EntryPoint = "SendReboot")]
        public static extern int SendReboot();
        /// <summary>
        /// Returns a pointer to a native block with the CONFIG_PARAMS layout, which the send thread
        /// reads into the managed struct.
        /// </summary>
        [DllImport(AVILIB, EntryPoint = "getResolutionParmas")]
        public static extern IntPtr getResolutionParmas();
        
        #endregion

        public FormSetting()
        {
            InitializeComponent();
        }

        private void FormSetting_Load(object sender, EventArgs e)
        {
            // A negative result only shows a warning; the threads below still start, so the
            // buttons keep queueing commands.
            int status = StartSocket();
            if (status < 0)
            {
                MessageBox.Show("Socket初始化失败。");
            }

            udpSendThread = new Thread(new ThreadStart(UdpSendThread));
            // Background threads do not keep the process alive after the forms close.
            udpSendThread.IsBackground = true;
            udpSendThread.Start();

            udpRecvThread = new Thread(new ThreadStart(UdpRecvThread));
            udpRecvThread.IsBackground = true;
            udpRecvThread.Start();
        }

        /**
         * 发送消息的线程
         * **/
        private void UdpSendThread()
        {
            // Polls cmd_status every 100 ms and runs at most one command per pass. Every case first
            // puts cmd_status back to 0, so one click sends once, even when validation rejects the
            // input, and a click while a command is sent or its box is open stays queued.
            string tempParam = null;
            int status = -1;
            int fps, width, height;
            CONFIG_PARAMS configParams = new CONFIG_PARAMS();
            // Each pass reads cmd_status once in the switch, so a code stored after that read is
            // handled on the next pass.
            while (!isStop)
            {
                switch (cmd_status)
                {
                    case CMD_CHANGE_NAME:
                        {
                            this.cmd_status = 0;
                            // BoxText is needed because this runs on the send thread while the box
                            // belongs to the UI thread.
                            tempParam = BoxText(tb_WifiName);
                            // An empty name only shows a warning and leaves send_status untouched,
                            // so the receive thread adds no message.
                            if (tempParam.Length > 0)
                            {
                                status = SendChangeName(tempParam);
                                if (status > 0)
                                {
                                    this.send_status = CMD_CHANGE_NAME;
                                }
                                else
                                {
                                    this.send_status = 0;
                                }
                            }
                            else
                            {
                                MessageBox.Show("Wifi名称不能为空！");
                            }
                        }
                        break;
                    case CMD_CHANGE_PASS:
                        {
                            this.cmd_status = 0;
                            tempParam = BoxText(tb_Password);
                            // Passwords shorter than 8 characters are refused here; exactly 8 is
                            // accepted.
                            if (tempParam.Length >= 8)
                            {
                                status = SendChangePass(tempParam);
                                if (status > 0)
                                {
                                    this.send_status = CMD_CHANGE_PASS;
                                }
                                else
                                {
                                    this.send_status = 0;
                                }
                            }
                            else
                            {
                                MessageBox.Show("密码不能小于8位！");
                            }
                        }
                        break;
                    case CMD_CHANGE_FPS:
                        {
                            this.cmd_status = 0;
                            // An empty box, or a number too long for an int, is rejected without sending.
                            if (!Int32.TryParse(BoxText(tb_VideoFps), out fps) || !Int32.TryParse(BoxText(tb_Width), out width) || !Int32.TryParse(BoxText(tb_Height), out height))
                            {
                                MessageBox.Show("分辨率或者帧率格式不正确！请从新输入。");
                            }
                            else
                            {
                                // With the boxes at their starting values this calls
                                // SendChangeFpsRes(25, 640, 480).
                                status = SendChangeFpsRes(fps, width, height);
                                if (status > 0)
                                {
                                    this.send_status = CMD_CHANGE_FPS;
                                }
                                else
                                {
                                    this.send_status = 0;
                                }

                            }
                        }
                        break;
                    case CMD_PASS_CLEAR:
                        {
                            this.cmd_status = 0;
                            status = SendClearPass();
                            if (status > 0)
                            {
                                this.send_status = CMD_PASS_CLEAR;
                            }
                            else
                            {
                                this.send_status = 0;
                            }
                        }
                        break;
                    case CMD_REBOOT:
                        {
                            this.cmd_status = 0;
                            status = SendReboot();
                            if (status > 0)
                            {
                                this.send_status = CMD_REBOOT;
                            }
                            else
                            {
                                this.send_status = 0;
                            }
                        }
                        break;

                    case CMD_GET_RESOLUTION://获取可用的分辨率帧率
                        {
                            this.cmd_status = 0;
                            IntPtr p=getResolutionParmas();

                            // The pointer is read as CONFIG_PARAMS, so the native block must start
                            // with the byte count followed by the item array.
                            configParams=(CONFIG_PARAMS)Marshal.PtrToStructure(p,typeof(CONFIG_PARAMS));  
                            
                            // A count of 0 is treated as failure, so the receive thread shows the
                            // send-failed message.
                            if (configParams.count > 0)
                            {
                                this.send_status = CMD_GET_RESOLUTION;
                                // For count 2 with entries 640x480 at 25 and 320x240 at 30, the
                                // text is "count:2" followed by "width:640 height:480
                                // frameRate:25" and "width:320 height:240 frameRate:30", each on a
                                // new line.
                                string str = "count:"+configParams.count.ToString();
                                for (int i = 0; i < configParams.count; i++)
                                {
                                    str += "\nwidth:" + configParams.item[i].width+" height:"+configParams.item[i].height + " frameRate:" + configParams.item[i].frameRate;

                                }
                                // The list is shown on the send thread, which waits until the box
                                // is closed before it polls for the next command; for this code
                                // the receive thread only resets the status.
                                MessageBox.Show(str); 
                            }
                            else
                            {
                                this.send_status = 0;
                            }
                        }
                        break;

                }

                System.Threading.Thread.Sleep(100);
            }
        }

        /**
         * 接收消息的线程
         * **/
        private void UdpRecvThread()
        {
            // Polls send_status every 100 ms, resets it to -1 and shows one message, so each result
            // is shown once. MessageBox.Show blocks this thread until the box is closed, so a result
            // stored meanwhile waits and is shown next.
            while (!isStop)
            {
                switch (this.send_status)
                {
                    case CMD_CHANGE_NAME:
                        {
                            this.send_status = -1;
                            MessageBox.Show("修改Wifi名称成功！");
                        }
                        break;
                    case CMD_CHANGE_PASS:
                        {
                            this.send_status = -1;
                            MessageBox.Show("修改Wifi密码成功");
                        }
                        break;
                    case CMD_PASS_CLEAR:
                        {
                            this.send_status = -1;
                            MessageBox.Show("清除密码成功！");
                        }
                        break;
                    case CMD_CHANGE_FPS:
                        {
                            this.send_status = -1;
                            MessageBox.Show("修改分辨率和帧率成功！");
                        }
                        break;
                    case CMD_REBOOT:
                        {
                            this.send_status = -1;
                            MessageBox.Show("重启设备成功！");
                        }
                        break;

                    // 0 is the failure code stored by every send case, including an empty
                    // resolution list.
                    case 0:
                        {
                            this.send_status = -1;
                            MessageBox.Show("发送失败。");
                        }
                        break;
                    case CMD_GET_RESOLUTION:
                        {

                            // No message here, since the send thread already showed the list.
                            this.send_status = -1;
                        }
                        break;

                }

                System.Threading.Thread.Sleep(100);
            }
        }


        /// <summary>
        /// Click handlers only queue a code; the send thread does the work on its next poll, within
        /// about 100 ms.
        /// </summary>
        private void btn_ChangeName_Click(object sender, EventArgs e)
        {
            this.cmd_status = CMD_CHANGE_NAME;
        }

        private void btn_ChangePass_Click(object sender, EventArgs e)
        {
            this.cmd_status = CMD_CHANGE_PASS;
        }

        private void btn_ChangeFps_Click(object sender, EventArgs e)
        {
            this.cmd_status = CMD_CHANGE_FPS;
        }

        private void btn_PassClear_Click(object sender, EventArgs e)
        {
            this.cmd_status = CMD_PASS_CLEAR;
        }

        private void btn_Reboot_Click(object sender, EventArgs e)
        {
            this.cmd_status = CMD_REBOOT;
        }

        protected override void OnClosed(EventArgs e)
        {
            // The null checks cover a close before FormSetting_Load has created the threads.
            if (udpSendThread != null)
            {
                udpSendThread.Abort();
            }
            if (udpRecvThread != null)
            {
                udpRecvThread.Abort();
            }

            // Closes the socket opened by StartSocket in FormSetting_Load, after both threads have
            // been aborted.
            CloseSocket();
            base.OnClosed(e);
        }

        /// <summary>Reads a box's text on the UI thread, for the send thread.</summary>
        private string BoxText(TextBox box)
        {
            // Invoke waits for the UI thread to run the delegate and returns its result as object,
            // hence the cast.
            return (string)this.Invoke(new Func<string>(() => box.Text));
        }

        private void tb_Width_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace reach the box; any other key is swallowed.
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit-and-backspace filter as tb_Width_KeyPress, applied to the height box.
        /// </summary>
        private void tb_Height_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }

        }
        /// <summary>
        /// Same filter for the frame-rate box; TryParse in the send thread still rejects an empty
        /// box.
        /// </summary>
        private void tb_VideoFps_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void btn_GetResolution_Click(object sender, EventArgs e)
        {
            this.cmd_status = CMD_GET_RESOLUTION;
        }

    }
}
