/*
 * Tests FormSetting end to end against a fake camera: a loopback UdpClient whose port is handed to
 * the form through AVILIB_CAMERA before the form is built. Each test clicks a private button
 * through reflection and receives the form's datagram as the camera, optionally replying. It then
 * reads and closes the message box that the form shows from another thread. xUnit builds a new
 * instance per test, so each test gets its own socket and form.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Camera.Tests
{
    /// <summary>
    /// Drives the real FormSetting and libavilib.so; the test plays the camera on a loopback port.
    /// </summary>
    public class FormSettingTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port, which is read back in the constructor.
        /// </summary>
        private readonly UdpClient camera = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        private readonly FormSetting form;

        public FormSettingTests()
        {
            // If nothing arrives, Take's Receive throws after 3 s instead of hanging the test.
            camera.Client.ReceiveTimeout = 3000;
            // Must be set before the form is created and shown, as the malformed-address test
            // relies on.
            Environment.SetEnvironmentVariable("AVILIB_CAMERA", "127.0.0.1:" + ((IPEndPoint)camera.Client.LocalEndPoint).Port);
            form = new FormSetting();
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
            camera.Close();
            // Clears the value, including the one the malformed-address test overwrites.
            Environment.SetEnvironmentVariable("AVILIB_CAMERA", null);
        }

        /// <summary>
        /// If the name does not match a private instance field, GetField returns null and GetValue
        /// throws.
        /// </summary>
        private object Field(string name)
        {
            return typeof(FormSetting).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private void Click(string button)
        {
            ((Button)Field(button)).PerformClick();
        }

        /// <summary>Takes one command as the camera; answers it unless answer is null.</summary>
        private string Take(string answer)
        {
            // Polls up to 300 × 10 ms, about 3 s, pumping messages until a datagram is waiting.
            IPEndPoint from = null;
            // The send thread reads the boxes through the form's thread, which is this one.
            for (int i = 0; i < 300 && camera.Available == 0; i++, Thread.Sleep(10))
            {
                Application.DoEvents();
            }
            // Still called after the polling runs out, so the receive timeout turns a missing
            // command into an exception.
            byte[] command = camera.Receive(ref from);
            if (answer != null)
            {
                // ASCII gives one byte per character, so answer.Length is the byte count.
                camera.Send(Encoding.ASCII.GetBytes(answer), answer.Length, from);
            }
            // Decoded as UTF-8 because the name command carries non-ASCII text.
            return Encoding.UTF8.GetString(command);
        }

        /// <summary>Waits for the message box that a thread of the form shows, closes it and returns its text.</summary>
        private static string Message()
        {
            // Gives up after 50 × 100 ms, about 5 s, and returns null, which fails the caller's
            // assertion.
            for (int i = 0; i < 50; i++, Thread.Sleep(100))
            {
                Application.DoEvents();
                Form box = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    // The box belongs to another thread, so Close is marshalled onto that thread.
                    box.Invoke(new MethodInvoker(box.Close));
                    // Let the box's thread finish with it before the form's OnClosed aborts that thread.
                    while (box.IsHandleCreated)
                    {
                        Thread.Sleep(10);
                    }
                    return text;
                }
            }
            return null;
        }

        /// <summary>
        /// Each row gives a button, an optional text box and its text, the expected command, the
        /// camera's reply and the expected message. In the last row the reply lists two modes, and
        /// the message shows count:2 followed by one line per mode.
        /// </summary>
        [Theory]
        [InlineData("btn_ChangeName", "tb_WifiName", "客厅摄像头", "NAME 客厅摄像头", "OK", "修改Wifi名称成功！")]
        [InlineData("btn_ChangePass", "tb_Password", "12345678", "PASS 12345678", "OK", "修改Wifi密码成功")]
        [InlineData("btn_PassClear", null, null, "CLEARPASS", "OK", "清除密码成功！")]
        [InlineData("btn_ChangeFps", null, null, "FPSRES 25 640 480", "OK", "修改分辨率和帧率成功！")]
        [InlineData("btn_Reboot", null, null, "REBOOT", "OK", "重启设备成功！")]
        [InlineData("btn_GetResolution", null, null, "MODES", "OK 640x480@25 1280x720@30",
            "count:2\nwidth:640 height:480 frameRate:25\nwidth:1280 height:720 frameRate:30")]
        public void ButtonSendsItsCommandAndReportsSuccess(string button, string box, string text, string command, string answer, string message)
        {
            if (box != null)
            {
                ((TextBox)Field(box)).Text = text;
            }
            Click(button);

            // Take runs first because its message pumping lets the send thread proceed; the
            // message appears only after the reply.
            Assert.Equal(command, Take(answer));
            Assert.Equal(message, Message());
        }

        [Fact]
        public void InvalidInputSendsNothing()
        {
            // tb_WifiName is still empty here.
            Click("btn_ChangeName");
            Assert.Equal("Wifi名称不能为空！", Message());

            ((TextBox)Field("tb_Password")).Text = "abc123";
            Click("btn_ChangePass");
            Assert.Equal("密码不能小于8位！", Message());

            ((TextBox)Field("tb_Width")).Text = "";
            Click("btn_ChangeFps");
            Assert.Equal("分辨率或者帧率格式不正确！请从新输入。", Message());

            ((TextBox)Field("tb_Width")).Text = "99999999999";
            Click("btn_ChangeFps");
            Assert.Equal("分辨率或者帧率格式不正确！请从新输入。", Message());

            // Zero pending bytes shows that none of the four rejected inputs sent anything.
            Assert.Equal(0, camera.Available);
        }

        [Fact]
        public void RefusedOrUnansweredCommandIsReportedAsFailure()
        {
            Click("btn_Reboot");
            Assert.Equal("REBOOT", Take("ERR"));
            Assert.Equal("发送失败。", Message());

            Click("btn_GetResolution");
            Assert.Equal("MODES", Take("ERR"));
            Assert.Equal("发送失败。", Message());

            Click("btn_PassClear");
            // With no reply, the form's wait must run out before it reports failure.
            Assert.Equal("CLEARPASS", Take(null));
            Assert.Equal("发送失败。", Message());
        }

        [Fact]
        public void MalformedCameraAddressIsReportedOnLoad()
        {
            Environment.SetEnvironmentVariable("AVILIB_CAMERA", "camera");
            // The form is built on another thread, which leaves this thread free to find and close
            // its load-time message box.
            Thread other = new Thread(() =>
            {
                FormSetting malformed = new FormSetting();
                malformed.Show();
                malformed.Close();
            });
            other.Start();

            Assert.Equal("Socket初始化失败。", Message());
            // Waits until that form has been shown and closed before Dispose runs.
            other.Join();
        }
    }
}
