/*
 * Checks that the main form's settings button opens a modal FormSetting. PerformClick blocks
 * inside ShowDialog, so a Windows Forms timer, whose Tick runs on the same modal message loop,
 * polls the open forms. It records the dialog's control count and closes it so that the click
 * returns. Test parallelization is disabled for the whole assembly because these tests share
 * process-wide state such as Application.OpenForms and the AVILIB_CAMERA variable.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Camera.Tests
{
    public class FormMainTests
    {
        [Fact]
        public void SettingButtonOpensFormSetting()
        {
            FormMain main = new FormMain();
            main.Show();
            Form opened = null;
            int controls = 0;
            // The 100 ms polling keeps running until the modal FormSetting is found, and only then
            // stops itself.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                opened = Application.OpenForms.OfType<FormSetting>().FirstOrDefault(f => f.Modal);
                if (opened != null)
                {
                    timer.Stop();
                    controls = opened.Controls.Count;
                    opened.Close();
                }
            };
            timer.Start();

            Button setting = (Button)typeof(FormMain).GetField("btn_Setting", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            setting.PerformClick();
            main.Close();

            Assert.IsType<FormSetting>(opened);
            // Counts the controls directly on the dialog, not nested ones.
            Assert.Equal(12, controls);
        }
    }
}
