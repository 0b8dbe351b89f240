/*
 * Main window whose settings button opens a FormSetting as a modal dialog owned by this form, then
 * disposes it once the dialog closes.
 */
using System;
using System.Windows.Forms;
namespace Camera
{
    public partial class FormMain : Form
    {
        public FormMain()
        {
            InitializeComponent();
        }

        private void btn_Setting_Click(object sender, EventArgs e)
        {
            FormSetting formSetting = new FormSetting();
            formSetting.ShowDialog(this);
            formSetting.Dispose();
        }
    }
}
