/*
 * The System page: the three maximum volumes (which cap the main window's volume sliders), the
 * device mode to call, downloading all data to the device, and the keyboard lock. Locking keeps
 * the number typed in the password box as the lock password; while locked only the password box
 * and the unlock button work, and the right number unlocks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using lmCore;
using lmUtility;
using renbeRen.lmUI;

namespace renbeRen
{
    public class FormSystem : Form
    {
        private lmSystemModule systemModule = lmModules.GetInstance().system;
        private lmSliderSysVolume[] volumes;
        private EventHandler CallDeviceMode;
        private EventHandler DownloadDataToDevice;
        private EventHandler SetKeyLockPasswordMode;

        public FormSystem()
        {
            BackColor = SkinManager.CurrentSkin.ThemeColor;
            InitializeComponent();
            // The items read "1" to DeviceModeCount, so a combo index is the zero-based device
            // mode.
            for (int i = 0; i < lmSystemModule.DeviceModeCount; i++)
            {
                cmbDeviceMode.Items.Add((i + 1).ToString());
            }
            // The music and MIC maximums range from 0 to 82, the effect maximum from 0 to 70.
            sliderMusicMax.SetMinAndMax(0, 82);
            sliderMICMax.SetMinAndMax(0, 82);
            sliderEffectMax.SetMinAndMax(0, 70);
            // At construction volumes is still null, so UpdateUpperLimits does nothing. The caps
            // reach the main sliders only when InitUIFormData(true) or a maximum change runs after
            // BindingVolumes.
            InitUIFormData(true);
            // The handlers are registered after the first load, so setting the sliders' starting
            // values does not run MaxVolumeChanged.
            RegisterHandler();
        }

        private void FormSystem_Load(object sender, EventArgs e)
        {
            LoadLanguage();
        }

        public void BindingVolumes(lmSliderSysVolume music, lmSliderSysVolume mic, lmSliderSysVolume effect)
        {
            // The order matters: UpdateUpperLimits uses index 0 for music, 1 for MIC and 2 for
            // effect.
            volumes = new lmSliderSysVolume[] { music, mic, effect };
        }

        public void RegisterCallDeviceMode(EventHandler handler)
        {
            CallDeviceMode = handler;
        }

        public void RegisterDownloadDataToDevice(EventHandler handler)
        {
            DownloadDataToDevice = handler;
        }

        public void RegisterSetKeyLockPasswordModeHandler(EventHandler handler)
        {
            SetKeyLockPasswordMode = handler;
        }

        /// <summary>
        /// Loads the page from the system module; with isUpdateVolumes the bound volume sliders
        /// also get the maximums as their upper limits.
        /// </summary>
        public void InitUIFormData(bool isUpdateVolumes)
        {
            sliderMusicMax.value = systemModule.musicMaxVolume;
            sliderMICMax.value = systemModule.micMaxVolume;
            sliderEffectMax.value = systemModule.effectMaxVolume;
            // Unhooked so loading the stored flag does not write it straight back to the module.
            chkAutoLock.CheckedChanged -= new EventHandler(chkAutoLock_CheckedChanged);
            chkAutoLock.Checked = systemModule.isAutoLockKeyboard;
            chkAutoLock.CheckedChanged += new EventHandler(chkAutoLock_CheckedChanged);
            // A stored mode beyond the list selects the last item; for example, mode 9 with 4
            // items selects index 3.
            cmbDeviceMode.SelectedIndex = Math.Min((int)systemModule.deviceMode, cmbDeviceMode.Items.Count - 1);
            if (isUpdateVolumes)
            {
                UpdateUpperLimits();
            }
        }

        private void UpdateUpperLimits()
        {
            if (volumes == null)
                return;
            volumes[0].UpperLimit = systemModule.musicMaxVolume;
            volumes[1].UpperLimit = systemModule.micMaxVolume;
            volumes[2].UpperLimit = systemModule.effectMaxVolume;
        }

        /// <summary>
        /// While locked every control but the password box and the unlock button is disabled.
        /// </summary>
        public void SetInputKeyLockPasswordMode(bool flag)
        {
            // Only the form's direct children are walked, and here that covers every control
            // because InitializeComponent adds each one to the form itself.
            foreach (Control c in Controls)
            {
                c.Enabled = !flag;
            }
            // These are set after the loop: the password box always works, Unlock works only while
            // locked and Lock only while unlocked. The box is cleared so the typed number does not
            // stay in it.
            txtPassword.Enabled = true;
            btnUnlock.Enabled = flag;
            btnLock.Enabled = !flag;
            txtPassword.Text = "";
        }

        private void RegisterHandler()
        {
            sliderMusicMax.RegisterValueChanged(MaxVolumeChanged);
            sliderMICMax.RegisterValueChanged(MaxVolumeChanged);
            sliderEffectMax.RegisterValueChanged(MaxVolumeChanged);
        }

        private void MaxVolumeChanged(object sender, EventArgs e)
        {
            // Any sender that is neither the music nor the MIC slider is taken as the effect
            // slider.
            short value = (e as lmSliderValueEventArgs)._value;
            if (sender == sliderMusicMax)
                systemModule.musicMaxVolume = value;
            else if (sender == sliderMICMax)
                systemModule.micMaxVolume = value;
            else
                systemModule.effectMaxVolume = value;
            // The bound sliders' upper limits are refreshed after every change of a maximum.
            UpdateUpperLimits();
        }

        private void chkAutoLock_CheckedChanged(object sender, EventArgs e)
        {
            systemModule.isAutoLockKeyboard = chkAutoLock.Checked;
        }

        private void btnCallMode_Click(object sender, EventArgs e)
        {
            // The zero-based index is passed as the mode; nothing happens if no handler is
            // registered or no item is selected.
            if (CallDeviceMode != null && cmbDeviceMode.SelectedIndex >= 0)
                CallDeviceMode(this, new DeviceModeEventArgs(cmbDeviceMode.SelectedIndex));
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            if (DownloadDataToDevice != null)
                DownloadDataToDevice(this, EventArgs.Empty);
        }

        private void btnLock_Click(object sender, EventArgs e)
        {
            // Text that is empty, not a number or outside -32768 to 32767 keeps the previous
            // lockPassword, and the lock is still turned on.
            short password;
            if (short.TryParse(txtPassword.Text, out password))
                systemModule.lockPassword = password;
            if (SetKeyLockPasswordMode != null)
                SetKeyLockPasswordMode(this, new InputKeyLockPasswordModeEventArgs(true));
        }

        private void btnUnlock_Click(object sender, EventArgs e)
        {
            short password;
            // Unlocking needs the same short value: "0042" parses to 42 and matches a stored 42. A
            // failed parse or a mismatch shows the warning and keeps the lock.
            if (!short.TryParse(txtPassword.Text, out password) || password != systemModule.lockPassword)
            {
                MessageBox.Show(lmResource.GetInstance()._strDict["WrongPassword"], lmResource.GetInstance()._strDict["Tip"],
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (SetKeyLockPasswordMode != null)
                SetKeyLockPasswordMode(this, new InputKeyLockPasswordModeEventArgs(false));
        }

        public void LoadLanguage()
        {
            string ctrlName = "";
            if (!lmMultiLanguage.LoadLanguage(this, out ctrlName))
            {
                MessageBox.Show(ctrlName + Environment.NewLine + lmResource.GetInstance()._strDict["LoadLanguageFailed"],
                    lmResource.GetInstance()._strDict["LoadLanguage"],
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the page in code, using NewLabel and SetButton for the labels and buttons; Unlock
        /// starts disabled to match the unlocked state.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelMaxVolume = NewLabel("labelMaxVolume", "Maximum volume", 20, 20);
            this.labelMusicMax = NewLabel("labelMusicMax", "Music", 40, 50);
            this.labelMICMax = NewLabel("labelMICMax", "MIC", 40, 80);
            this.labelEffectMax = NewLabel("labelEffectMax", "Effect", 40, 110);
            this.sliderMusicMax = new renbeRen.lmUI.lmSliderP();
            this.sliderMICMax = new renbeRen.lmUI.lmSliderP();
            this.sliderEffectMax = new renbeRen.lmUI.lmSliderP();
            this.labelDeviceMode = NewLabel("labelDeviceMode", "Device mode", 20, 160);
            this.cmbDeviceMode = new renbeRen.lmUI.Controls.lmComboBox();
            this.btnCallMode = new renbeRen.lmUI.Controls.lmButton();
            this.btnDownload = new renbeRen.lmUI.Controls.lmButton();
            this.labelKeyLock = NewLabel("labelKeyLock", "Keyboard lock", 20, 250);
            this.chkAutoLock = new System.Windows.Forms.CheckBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnLock = new renbeRen.lmUI.Controls.lmButton();
            this.btnUnlock = new renbeRen.lmUI.Controls.lmButton();
            this.SuspendLayout();
            this.sliderMusicMax.Location = new System.Drawing.Point(130, 50);
            this.sliderMusicMax.Name = "sliderMusicMax";
            this.sliderMusicMax.Size = new System.Drawing.Size(300, 18);
            this.sliderMICMax.Location = new System.Drawing.Point(130, 80);
            this.sliderMICMax.Name = "sliderMICMax";
            this.sliderMICMax.Size = new System.Drawing.Size(300, 18);
            this.sliderEffectMax.Location = new System.Drawing.Point(130, 110);
            this.sliderEffectMax.Name = "sliderEffectMax";
            this.sliderEffectMax.Size = new System.Drawing.Size(300, 18);
            this.cmbDeviceMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviceMode.Location = new System.Drawing.Point(40, 190);
            this.cmbDeviceMode.Name = "cmbDeviceMode";
            this.cmbDeviceMode.Size = new System.Drawing.Size(80, 24);
            SetButton(this.btnCallMode, "btnCallMode", "Call mode", 130, 188, this.btnCallMode_Click);
            SetButton(this.btnDownload, "btnDownload", "Download data to device", 250, 188, this.btnDownload_Click);
            this.btnDownload.Size = new System.Drawing.Size(200, 28);
            this.chkAutoLock.AutoSize = true;
            this.chkAutoLock.ForeColor = System.Drawing.Color.White;
            this.chkAutoLock.Location = new System.Drawing.Point(40, 280);
            this.chkAutoLock.Name = "chkAutoLock";
            this.chkAutoLock.Text = "Lock the keyboard on connect";
            this.txtPassword.Location = new System.Drawing.Point(40, 312);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(80, 24);
            this.txtPassword.UseSystemPasswordChar = true;
            SetButton(this.btnLock, "btnLock", "Lock", 130, 310, this.btnLock_Click);
            SetButton(this.btnUnlock, "btnUnlock", "Unlock", 250, 310, this.btnUnlock_Click);
            this.btnUnlock.Enabled = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1260, 600);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.labelMaxVolume, this.labelMusicMax, this.labelMICMax, this.labelEffectMax,
                this.sliderMusicMax, this.sliderMICMax, this.sliderEffectMax, this.labelDeviceMode,
                this.cmbDeviceMode, this.btnCallMode, this.btnDownload, this.labelKeyLock,
                this.chkAutoLock, this.txtPassword, this.btnLock, this.btnUnlock });
            this.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "FormSystem";
            this.Text = "FormSystem";
            this.Load += new System.EventHandler(this.FormSystem_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Every label is white, sized to its text and placed at the given point.
        /// </summary>
        private static System.Windows.Forms.Label NewLabel(string name, string text, int x, int y)
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.AutoSize = true;
            label.ForeColor = System.Drawing.Color.White;
            label.Location = new System.Drawing.Point(x, y);
            label.Name = name;
            label.Text = text;
            return label;
        }

        private static void SetButton(renbeRen.lmUI.Controls.lmButton button, string name, string text, int x, int y, EventHandler click)
        {
            button.Location = new System.Drawing.Point(x, y);
            button.Name = name;
            // Every button gets 110 by 28 pixels; btnDownload is widened afterwards.
            button.Size = new System.Drawing.Size(110, 28);
            button.Text = text;
            button.Click += click;
        }

        private System.Windows.Forms.Label labelMaxVolume;
        private System.Windows.Forms.Label labelMusicMax;
        private System.Windows.Forms.Label labelMICMax;
        private System.Windows.Forms.Label labelEffectMax;
        private renbeRen.lmUI.lmSliderP sliderMusicMax;
        private renbeRen.lmUI.lmSliderP sliderMICMax;
        private renbeRen.lmUI.lmSliderP sliderEffectMax;
        private System.Windows.Forms.Label labelDeviceMode;
        private renbeRen.lmUI.Controls.lmComboBox cmbDeviceMode;
        private renbeRen.lmUI.Controls.lmButton btnCallMode;
        private renbeRen.lmUI.Controls.lmButton btnDownload;
        private System.Windows.Forms.Label labelKeyLock;
        private System.Windows.Forms.CheckBox chkAutoLock;
        private System.Windows.Forms.TextBox txtPassword;
        private renbeRen.lmUI.Controls.lmButton btnLock;
        private renbeRen.lmUI.Controls.lmButton btnUnlock;
    }
}
