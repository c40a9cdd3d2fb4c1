/*
 * Serves as a top-most status log for device communication. Each ShowInfo call clears the text and
 * hides the OK button before showing the form. AppendInfo adds one line per message, and
 * ShowConfirmBtn reveals the button that clears the log and hides the form again. Setting
 * currProcess retitles the window from the string dictionary for the connect, device-mode and
 * download stages. Any other value leaves the title unchanged.
 */
using renbeRen.lmUI;
using renbeRen.lmUI.Controls;
using lmComm;
using lmCore;
using System;
using System.Windows.Forms;
using lmUtility;

namespace renbeRen
{
    public partial class FormShowInfo : Form
    {
        public FormShowInfo()
        {
            BackColor = SkinManager.CurrentSkin.ThemeColor;
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            // This reset runs on construction, on every ShowInfo call and on OK, so each new
            // session starts with an empty log and no button.
            textBox.Clear();
            btnConfirm.Visible = false;
        }

        public void ShowConfirmBtn()
        {
            btnConfirm.Visible = true;
        }

        public void ShowInfo()
        {
            Init();
            Visible = true;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            Init();
            Hide();
        }

        public void AppendInfo(string info)
        {
            textBox.AppendText(info + Environment.NewLine);
        }

        public lmCommProcess currProcess
        {
            set
            {
                switch (value)
                {
                    case lmCommProcess.Connect:
                        Text = lmResource.GetInstance()._strDict["ConnectStatus"];
                        break;
                    case lmCommProcess.CallDeviceMode:
                        Text = lmResource.GetInstance()._strDict["LoadDeviceMode"];
                        break;
                    case lmCommProcess.DownloadData:
                        Text = lmResource.GetInstance()._strDict["DownloadData"];
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
