/*
 * Keeps the shared microphone module and this page of controls in step, in both directions. User
 * edits on the frequency-shift box and the high-pass slider arrive in MICValueChanged, which
 * writes the chosen index into micModule and, for the high-pass, redraws the EQ graph.
 * FilterChanged carries the same high-pass change from the graph back to the slider and the model.
 * SwitchGroup and InitUIFormData set up the EQ bands from micModule and then call UpdateMIC, which
 * copies the model values into the controls. EQPass and EQReset change micModule first, then
 * disable the band panel or refresh the graph.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using lmUtility;
using lmCore;
using renbeRen.lmUI.SliderParts;
using renbeRen.lmUI;

namespace renbeRen
{
    public partial class FormMIC : lmFormBase
    {
        /// <summary>
        /// Holds a single handler: registering again replaces the previous one instead of adding to
        /// it. SwitchGroup invokes it, if set, once everything else is refreshed.
        /// </summary>
        private EventHandler UpdateEQPassStateHandler;
        /// <summary>
        /// Fetched from the lmModules instance when the form is built, so every read and write on
        /// this page goes to that mic object.
        /// </summary>
        public lmMICModule micModule = lmModules.GetInstance().mic;
        micfsDT micfs_dt = new micfsDT();
        noiseGateDT noisegate_dt = new noiseGateDT();
        micHPFDT michpf_dt = new micHPFDT();

        public FormMIC(lmEQPanel panel)
            : base()
        {
            InitializeComponent();
            Init(panel);

            lmSliderTL1.SetLabel("dBu");
            lmSliderTL1.SetMinAndMax(-36, 0);
            // The FBE box and the HPF slider pick from these lists, and MICValueChanged stores the
            // selected index rather than the list value.
            udbFBE.BindingList(lmMICModule.MIC_FBEs);
            lmSliderFreq.BindingList(lmMICModule.MIC_HPFFreqs);
            this._currModuleIndex = micModule.ModuleIndex;

            // Handlers are attached only after the controls are configured.
            RegisterMICChangedHandler();
        }


        private void FormMIC_Load(object sender, EventArgs e)
        {
            // Mono raises Load again each time the page is attached anew; this runs once.
            Load -= FormMIC_Load;
            LoadLanguage();

            // Focusing the high-pass slider makes filter 0 the active point on the EQ graph.
            lmSliderFreq.GotFocusHandler += new EventHandler(lmSliderFilter_GotFocus);
        }
               
        public void RegisterUpdateEQPassStateHandler(EventHandler handler)
        {
            this.UpdateEQPassStateHandler = handler;
        }

        /// <summary>
        /// Builds the band controls anew for the current EQ table, then binds the graph and control
        /// values before notifying the pass-state listener.
        /// </summary>
        public void SwitchGroup()
        {
            InitEQs();
            InitEQParams();
            ActiveEQParam(currEQIndex);
            UpdateEQControlPanel();

            EQPanel.BindingMICModule(micModule);
            EQPanel.ActiveEQ(activeEQIndex);

            UpdateMIC();
            
            if (this.UpdateEQPassStateHandler != null)
            {
                UpdateEQPassStateHandler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Reads through to micModule, so it always reflects the module's current table.
        /// </summary>
        public int currEQIndex        /* 用于外部模块获取当前子程序的当前EQ表 */
        {
            get
            {
                return micModule._currEQIndex;
            }
        }

        bool MicEQIsPass
        {
            get
            {
                return micModule.isPass;
            }
            set
            {
                micModule.isPass = value;
            }

        }

        private void RegisterMICChangedHandler()
        {
            udbFBE.SelectedIndexChanged += new EventHandler<EventArgs>(MICValueChanged);
            lmSliderFreq.RegisterValueChanged(MICValueChanged);
            lmSliderTL1.RegisterEventHandler(MICValueChanged);
            lmSliderAT1.RegisterEventHandler(MICValueChanged);
            lmSliderRT1.RegisterEventHandler(MICValueChanged);
            lmSliderRatio1.RegisterEventHandler(MICValueChanged);
        }

        private void RemoveMICChangedHandler()
        {
            udbFBE.SelectedIndexChanged -= new EventHandler<EventArgs>(MICValueChanged);
            lmSliderFreq.RemoveValueChanged(MICValueChanged);
            lmSliderTL1.RemoveEventHandler(MICValueChanged);
            lmSliderAT1.RemoveEventHandler(MICValueChanged);
            lmSliderRT1.RemoveEventHandler(MICValueChanged);
            lmSliderRatio1.RemoveEventHandler(MICValueChanged);
        }

        /// <summary>
        /// Marking the event handled stops the control's own wheel scrolling. A positive Delta
        /// steps to the next item and a negative one to the previous, clamped at both ends. For
        /// example, with 5 items at index 4, rolling up leaves it at 4.
        /// </summary>
        private void comboBox_MouseWheel(object sender, MouseEventArgs e)
        {
            HandledMouseEventArgs handledArgs = e as HandledMouseEventArgs;
            if (handledArgs != null)
            {
                handledArgs.Handled = true;
            }

            ComboBox cbo = sender as ComboBox;
            if (e.Delta > 0)            /* 向下支持 */
            {
                if (cbo.SelectedIndex < cbo.Items.Count - 1)
                {
                    cbo.SelectedIndex += 1;
                }
            }
            else
            {
                if (cbo.SelectedIndex > 0)
                {
                    cbo.SelectedIndex -= 1;
                }
            }
        }

        private void lmSliderFilter_GotFocus(object sender, EventArgs e)
        {
            if (this.EQPanel != null)
            {
                this.EQPanel.ActiveFilter(0);
            }
        }

        /// <summary>
        /// Dispatches on which control raised the event. Each branch stores that control's index in
        /// micModule, and the dynamics fields take it as a short.
        /// </summary>
        private void MICValueChanged(object sender, EventArgs e)
        {
            if (Object.Equals(sender, udbFBE))
            {
                micModule.fbe = udbFBE.SelectedIndex;
            }
            else if (Object.Equals(sender, lmSliderFreq))
            {
                // A high-pass change makes filter 0 active and moves its point on the graph before
                // redrawing.
                this.lmSliderFreq.Focused = true;
                activeFilterIndex = 0;
                micModule.hpf = lmSliderFreq.currIndex;
                EQPanel.UpdateFilterPoint();
                EQPanel.UpdateDisplay();
            }
            else if (Object.Equals(sender, lmSliderTL1))
            {
                micModule.al = (short)lmSliderTL1.currIndex;
            }
            else if (Object.Equals(sender, lmSliderAT1))
            {
                micModule.at = (short)lmSliderAT1.currIndex;
            }
            else if (Object.Equals(sender, lmSliderRT1))
            {
                micModule.rt = (short)lmSliderRT1.currIndex;
            }
            else if (Object.Equals(sender, lmSliderRatio1))
            {
                micModule.ratio = (short)lmSliderRatio1.currIndex;
            }
        }

       


        protected override void InitEQs()
        {
            EQNum = micModule.EQCount;
            EQs = micModule.EQs;
        }

        protected override void InitEQParams()
        {
            // Creates one parameter strip per band, placed left to right with a 6-pixel gap. For
            // example, if a strip is 40 wide, the third band (i = 2) sits at x = 92.
            this.EQParams = new renbeRen.lmUI.lmEQParam[EQNum];

            for (int i = 0; i < EQNum; i++)
            {
                this.EQParams[i] = new renbeRen.lmUI.lmEQParam();
                this.EQParams[i].Location = new Point((EQParams[i].Width + 6) * i, 0);
                this.EQParams[i].Name = "EQ" + (i + 1).ToString();
                this.EQParams[i].TabIndex = 1;
            }

            // Old strips are removed first, so repeated group switches do not stack controls.
            if (panelEQ.Controls.Count > 0)
            {
                panelEQ.Controls.Clear();
            }
            panelEQ.Controls.AddRange(this.EQParams);

            // Each scroll step moves exactly one strip plus its gap. This reads EQParams[0], so
            // EQNum must be at least 1.
            this.panelEQ.HorizontalScroll.LargeChange = this.EQParams[0].Width + 6;
            this.panelEQ.HorizontalScroll.SmallChange = this.EQParams[0].Width + 6;
            
            base.InitEQParams();
        }      

        /// <summary>
        /// Unlike SwitchGroup, this calls base.InitEQParams rather than the override, and it binds
        /// the graph only while the page is active.
        /// </summary>
        public override void InitUIFormData()
        {
            InitEQs();
            base.InitEQParams();
            ActiveEQParam(micModule._currEQIndex);
            UpdateEQControlPanel();
            if (isActive)
            {
                EQPanel.BindingMICModule(micModule);
                EQPanel.ActiveEQ(activeEQIndex);
            }
            UpdateMIC();
        }

        protected override void UpdateEQ(lmEQ.lmEQ eq)
        {
            // Every band edit is sent out under the mic module's index.
            commSvc.UpdateModuleEQ(micModule.ModuleIndex, eq);
        }

        public override void EQReset()
        {
            micModule.Reset();
            
            // Runs after the model reset, so the strips show the reset values before the graph
            // points are redrawn.
            base.InitEQParams();
            EQPanel.UpdateAllEQPoints();
            EQPanel.ActiveEQ(activeEQIndex);
        }

        public override void EQPass(bool isPass)
        {
            micModule.isPass = isPass;
            EQPanel.isEQPass = isPass;
            // While bypassed, the band strips are disabled so no band can be edited.
            panelEQ.Enabled = !isPass;
        }

        public void UpdateEQControlPanel()
        {
            panelEQ.Enabled = !micModule.isPass;
        }

        public void UpdateEQPanel()
        {
            EQPanel.BindingMICModule(micModule);
        }

        public void UpdateMIC()
        {
            // The handlers are detached before the model values are written into the controls and
            // reattached afterwards. Any change events raised while the controls are being set
            // therefore cannot reach MICValueChanged and write back into micModule.
            RemoveMICChangedHandler();
            lmSliderFreq.currIndex = micModule.hpf;
            udbFBE.currIndex = micModule.fbe;
            lmSliderTL1.currIndex = micModule.al;
            lmSliderAT1.currIndex = micModule.at;
            lmSliderRT1.currIndex = micModule.rt;
            lmSliderRatio1.currIndex = micModule.ratio;
            RegisterMICChangedHandler();
        }

        /// <summary>
        /// Runs the graph-to-control direction of the high-pass. The dragged point's frequency
        /// index becomes both the slider position and micModule.hpf. This expects e to be a
        /// FilterChangedEventArgs.
        /// </summary>
        public void FilterChanged(object sender, EventArgs e)
        {
            FilterChangedEventArgs args = e as FilterChangedEventArgs;
            this.lmSliderFreq.Focused = true;
            activeFilterIndex = 0;
            this.lmSliderFreq.currIndex = args._fPoint.EQ.freqIndex;
            micModule.hpf = args._fPoint.EQ.freqIndex;
        }

        public void LoadLanguage()
        {
            string error = "";
            // If loading fails, the returned detail text is shown ahead of the localized failure
            // message.
            if (!lmMultiLanguage.LoadLanguage(this, out error))
            {
                MessageBox.Show(error + Environment.NewLine + lmCore.lmResource.GetInstance()._strDict["LoadLanguageFailed"],
                                lmCore.lmResource.GetInstance()._strDict["LoadLanguage"],
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// A read-only view of the bypass state, for callers outside the form.
        /// </summary>
        public bool isPass
        {
            get
            {
                return micModule.isPass;
            }
        }

    }
}
