/*
 * Binds the music page to the shared music and system modules. The port radio buttons and the gain
 * combo write straight into the system module. The high-pass slider and filter point 0 of the EQ
 * panel keep the module's hpfFreq in step in both directions. The base-class EQ logic is fed this
 * module's EQ list. InitUIFormData pulls module state into the controls, and the work-mode,
 * work-select, reset and bypass overrides push changes back and refresh the panel.
 */
using renbeRen.lmUI;
using renbeRen.lmUI.Controls;
using lmComm;
using lmCore;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lmUtility;

namespace renbeRen
{
    public partial class FormMusic : lmUI.lmFormBase
    {
        /// <summary>
        /// Holds a single callback, not a multicast list: each call to
        /// RegisterUpdateEQPassStateHandler replaces the previous one.
        /// </summary>
        private EventHandler UpdateEQPassStateHandler;

        public lmMusicModule musicModule = lmModules.GetInstance().music;
        public lmSystemModule systemModule = lmModules.GetInstance().system;

        /// <summary>
        /// The order here matters: the port and gain handlers attach only after Init and
        /// InitEQOption have run. The slider is bound to the HPF frequency list before its change
        /// callback is registered, so its currIndex values are positions in MUSIC_HPFFreqs.
        /// </summary>
        public FormMusic(lmUI.lmEQPanel panel)
        {
            InitializeComponent();

            Init(panel);
            InitEQOption();

            RegisterHandler();

            lmSliderFreq.BindingList(lmMusicModule.MUSIC_HPFFreqs);
            lmSliderFreq.RegisterValueChanged(this.hpfFreq_Changed);
            _currModuleIndex = musicModule.ModuleIndex;
        }


        private void FormMusic_Load(object sender, EventArgs e)
        {
            // Mono raises Load again each time the page is attached anew; this runs once.
            Load -= FormMusic_Load;
            LoadLanguage();
            lmSliderFreq.GotFocusHandler += new EventHandler(lmSliderFilter_GotFocus);
        }

        public override void InitUIFormData()
        {
            // The EQ list and count must be loaded before the base parameter setup reads them.
            // This calls the base InitEQParams, not the override, so no new parameter controls are
            // created here.
            InitEQs();
            base.InitEQParams();
            ActiveEQParam(musicModule.currEQIndex);

            if (isActive)
            {
                UpdateEQPanel();
            }

            UpdateMusic();

            CheckPermissions();
        }

        public void CheckPermissions()
        {
            lmSystemModule systemModule = lmModules.GetInstance().system;
            // The gain panel is disabled only for the plain User role; every other role can edit
            // the gain.
            panelMusicInputGain.Enabled = (systemModule.user != lmUser.User);
        }

        #region Events
        private void rdoPort_Click(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            // Registered for Click, not CheckedChanged: under Mono the button that first takes
            // the focus checks itself while neither is checked, and that is no choice of a port.
            if (!rdo.Checked)
                return;

            if (rdo == rdoPort1)
            {
                systemModule.musicInputPort = lmMusicInputPort.Port1;
            }
            else if (rdo == rdoPort2)
            {
                systemModule.musicInputPort = lmMusicInputPort.Port2;
            }
        }

        private void cmbMusicGain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo's index is cast directly to the enum, so item order must match the enum
            // order: index 1 ("3dB") becomes (lmMusicInputGain)1.
            systemModule.musicInputGain = (lmMusicInputGain)cmbMusicGain.SelectedIndex;
        }

        private void lmSliderFilter_GotFocus(object sender, EventArgs e)
        {
            if (EQPanel != null)
            {
                // Filter point 0 is the high-pass point, so focusing the slider highlights it on
                // the EQ curve.
                EQPanel.ActiveFilter(0);
            }
        }
        #endregion

        #region Filter(Reserved)
        private void hpfFreq_Changed(object sender, EventArgs e)
        {
            lmSliderFreq.Focused = true;
            activeFilterIndex = 0;
            // The slider index is copied into both hpfFreq and filter point 0. The point is
            // updated before UpdateDisplay so the redraw uses the new frequency.
            musicModule.hpfFreq = lmSliderFreq.currIndex;
            musicModule.FilterPoints[0].EQ.freqIndex = musicModule.hpfFreq;
            EQPanel.UpdateFilterPoint();

            EQPanel.UpdateDisplay();
        }

        #endregion

        #region Register and remove handlers
        private void RegisterHandler()
        {
            rdoPort1.Click += new System.EventHandler(this.rdoPort_Click);
            rdoPort2.Click += new System.EventHandler(this.rdoPort_Click);

            cmbMusicGain.SelectedIndexChanged += new System.EventHandler(this.cmbMusicGain_SelectedIndexChanged);
        }

        private void RemoveHandler()
        {
            rdoPort1.Click -= new System.EventHandler(this.rdoPort_Click);
            rdoPort2.Click -= new System.EventHandler(this.rdoPort_Click);

            cmbMusicGain.SelectedIndexChanged -= new System.EventHandler(this.cmbMusicGain_SelectedIndexChanged);
        }
        #endregion

        #region Update UI
        private void UpdateMusic()
        {
            // The port and gain handlers are detached so that setting Checked and SelectedIndex
            // from module state does not echo back into the system module as user edits.
            RemoveHandler();

            if (systemModule.musicInputPort == lmMusicInputPort.Port1)
            {
                rdoPort1.Checked = true;
            }
            else
            {
                rdoPort2.Checked = true;
            }

            cmbMusicGain.SelectedIndex = (int)systemModule.musicInputGain;

            RegisterHandler();

            lmSliderFreq.currIndex = musicModule.hpfFreq;
        }

        public void UpdateEQPanel()
        {
            EQPanel.BindingMusicModule(musicModule);
            EQPanel.ActiveEQ(activeEQIndex);
        }

        #endregion

        #region Virtual functions to be overridden
        protected override void InitEQs()
        {
            EQNum = musicModule.EQCount;
            EQs = musicModule.EQs;
        }

        protected override void InitEQParams()
        {
            // Creates one parameter control per band, laid out in a row to the right of
            // lmEQParamLabel with a 6-pixel gap. With the label at X=14 and width 60, band 1 sits
            // at X=74 and band 2 at 74 + control width + 6.
            EQParams = new lmEQParam[EQNum];

            for (int i = 0; i < EQNum; ++i)
            {
                EQParams[i] = new lmEQParam();
                EQParams[i].Location = new Point(lmEQParamLabel.Location.X + lmEQParamLabel.Width + i * (EQParams[i].Width + 6), lmEQParamLabel.Location.Y);
                EQParams[i].Name = @"EQ" + (i + 1).ToString();
                EQParams[i].TabIndex = 1;
            }

            this.panelEQs.Controls.AddRange(EQParams);
            base.InitEQParams();
        }

        public override void SetWorkMode(lmWorkMode wm)
        {
            musicModule.workMode = wm;
            // The EQ controls are editable only when the module is neither in auto nor in bypass.
            panelEQs.Enabled = !musicModule.isAuto && !musicModule.isPass;
            EQPanel.isAuto = musicModule.isAuto;
        }

        public override void SetWorkSelect(lmWorkSelect ws)
        {
            musicModule.workSelect = ws;
            UpdateUI();


            if (UpdateEQPassStateHandler != null)
            {
                // The registered listener is told after the UI has been rebuilt, so it sees the
                // state of the new selection.
                UpdateEQPassStateHandler(this, EventArgs.Empty);
            }

        }

        private void UpdateUI()
        {
            // Reloads the EQ list and count from the module, then rebinds the panel and
            // reactivates the module's current EQ in both the parameter row and the panel.
            InitEQs();
            base.InitEQParams();
            lmSliderFreq.currIndex = musicModule.hpfFreq;

            UpdateEQPanel();
            ActiveEQParam(musicModule.currEQIndex);
            EQPanel.ActiveEQ(musicModule.currEQIndex);
        }

        public override void EQReset()
        {
            // After the module reset, the parameter controls and every panel curve are refreshed
            // from the reset values.
            musicModule.Reset();
            base.InitEQParams();
            EQPanel.UpdateAllEQ();
        }

        public override void EQPass(bool isPass)
        {
            musicModule.isPass = isPass;
            EQPanel.isEQPass = isPass;
            panelEQs.Enabled = !isPass && !musicModule.isAuto;
        }

        #endregion

        public void UpdateWorkStatus()
        {
            InitUIFormData();
        }

        public void RegisterUpdateEQPassStateHandler(EventHandler handler)
        {
            UpdateEQPassStateHandler = handler;
        }

        public void LoadLanguage()
        {
            string ctrlName = "";
            if (!lmMultiLanguage.LoadLanguage(this, out ctrlName))
            {
                // The failure message starts with the control name reported by the loader.
                MessageBox.Show(ctrlName + Environment.NewLine + lmResource.GetInstance()._strDict["LoadLanguageFailed"],
                    lmResource.GetInstance()._strDict["LoadLanguage"],
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This is the reverse of hpfFreq_Changed: when filter point 0 is moved on the panel, its
        /// frequency index updates the slider and hpfFreq. It expects FilterChangedEventArgs.
        /// </summary>
        public void FilterChanged(object sender, EventArgs e)
        {
            FilterChangedEventArgs p = e as FilterChangedEventArgs;
            lmSliderFreq.Focused = true;
            activeFilterIndex = 0;
            lmSliderFreq.currIndex = p._fPoint.EQ.freqIndex;
            musicModule.hpfFreq = p._fPoint.EQ.freqIndex;
        }
    }
}
