/*
 * Binds the echo and reverb sliders, the five-band echo EQ columns and the shared filter graph
 * (EQPanel) to the echoEffect and reverbEffect modules held by lmModules. The constructor fixes
 * slider ranges and frequency lists. The Load event of lmSliderPNP1 registers the change handlers,
 * which match the sender by identity and write straight into module properties. UpdateEffect and
 * InitUIFormData copy module state back into the controls. FilterChanged carries filter points
 * changed in the graph back to the echo HPF/LPF sliders and the module, and LoadLanguage localises
 * the labels when the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lmUtility;
using renbeRen.lmUI;
using lmCore;
using lmEQ;

namespace renbeRen
{
    public partial class FormEffect : lmFormBase
    {

        private static lmComboBoxDT echohpf_dt = new effectHPFDT();
        private static lmComboBoxDT echolpf_dt = new effectLPFDT();

        private static lmComboBoxDT michpf_dt = new effectHPFDT();
        private static lmComboBoxDT miclpf_dt = new effectLPFDT();
        private static lmComboBoxDT musichpf_dt = new effectHPFDT();
        private static lmComboBoxDT musiclpf_dt = new effectLPFDT();

        /// <summary>
        /// The step and maximum pairs below go to the time sliders in the constructor: echo
        /// pre-delay moves in steps of 1 up to 175, and echo delay time in steps of 2 up to 350.
        /// </summary>
        private static readonly int PreDelayStep = 1;
        private static readonly int MaxEchoPreDelay = 175;
        private static readonly int EchoDelayTimeStep = 2;
        private static readonly int MaxEchoDelayTime = 350;

        private static readonly int MaxReverbPreDelay = 200;
        /// <summary>
        /// A float step, passed only to lmSliderTime4; MaxReverbTime is an exact multiple of it,
        /// 5000 / 62.5 = 80 steps.
        /// </summary>
        private static readonly float ReverbDelayStep = 62.5f;
        private static readonly int MaxReverbTime = 5000;

        /// <summary>
        /// Field initializers run before the constructor body, so both module references are
        /// already set when Init(panel) and the ModuleIndex read below run.
        /// </summary>
        public lmEchoEffect echoEffect = lmModules.GetInstance().echoEffect;
        public lmReverbEffect reverbEffect = lmModules.GetInstance().reverbEffect;

        public FormEffect(renbeRen.lmUI.lmEQPanel panel)
        {
            // Creates the slider controls, so it must precede every SetStep, SetMaxTime,
            // SetMinAndMax and BindingList call below.
            InitializeComponent();
            this.Init(panel);

            this._currModuleIndex = echoEffect.ModuleIndex;

            // 设置回声滤波器的频率可选值
            lmSliderFreq1.BindingList(lmEchoEffect.EFFECT_HPFFreqs);
            // lmSliderFreq2 indexes into EFFECT_LPFFreqs, which is why FilterChanged subtracts
            // lpfIndexOffset from a low-pass graph point's index before storing it here.
            lmSliderFreq2.BindingList(lmEchoEffect.EFFECT_LPFFreqs);

            // 设置预延迟滑块的默认步幅值
            this.lmSliderTime1.SetStep(FormEffect.PreDelayStep);
            this.lmSliderTime1.SetMaxTime(FormEffect.MaxEchoPreDelay);
            this.lmSliderTime2.SetStep(FormEffect.EchoDelayTimeStep);
            this.lmSliderTime2.SetMaxTime(FormEffect.MaxEchoDelayTime);

            // 设置回声重复次数以及右声道的延迟滑块可调值
            this.lmSliderP1.SetMinAndMax(0, 90);
            this.lmSliderP2.SetMinAndMax(0, 50);
            // Only this range is symmetric about zero, so echoRChDelayTime can receive negative
            // values such as -50 through EchoSliderValueChanged.
            this.lmSliderP3.SetMinAndMax(-50, 50);

            // 设置混响滤波器的频率可选值
            lmSliderFreq3.BindingList(lmEchoEffect.EFFECT_HPFFreqs);
            // The reverb mic filters (Freq3/4) and music filters (Freq5/6) reuse the echo HPF and
            // LPF frequency lists, so their indices count in the same lists.
            lmSliderFreq4.BindingList(lmEchoEffect.EFFECT_LPFFreqs);

            lmSliderFreq5.BindingList(lmEchoEffect.EFFECT_HPFFreqs);
            lmSliderFreq6.BindingList(lmEchoEffect.EFFECT_LPFFreqs);

            this.lmSliderTime3.SetStep(FormEffect.PreDelayStep);
            this.lmSliderTime3.SetMaxTime(FormEffect.MaxReverbPreDelay);
            // lmSliderTime4 is a DelayTime control, which takes the 62.5 float step.
            this.lmSliderTime4.SetStep(FormEffect.ReverbDelayStep);
            this.lmSliderTime4.SetMaxTime(FormEffect.MaxReverbTime);
        }

        /// <summary>
        /// EQNum and EQs come straight from echoEffect, and InitEQParams sizes its column array
        /// from EQNum, so this must run first.
        /// </summary>
        protected override void InitEQs()
        {
            EQNum = echoEffect.BandCount;
            EQs = echoEffect.EQs;
        }

        /// <summary>
        /// Builds one lmEQParam column per band in a row to the right of lmEQParamLabel, with a 6
        /// px gap. For example, band i = 2 sits at label.X + label.Width + 2 * (column width + 6).
        /// </summary>
        protected override void InitEQParams()
        {
            EQParams = new lmEQParam[EQNum];
            // 初始化Panel
            for (int i = 0; i < EQNum; i++)
            {
                EQParams[i] = new lmEQParam();
                // 先与实际的EQ绑定
                EQParams[i].BindingEQ(EQs[i]);
                // 绑定界面控件
                EQParams[i].Location = new Point(lmEQParamLabel.Location.X + lmEQParamLabel.Width + i * (EQParams[i].Width + 6), lmEQParamLabel.Location.Y);
                EQParams[i].Name = "EQ" + (i + 1).ToString();
                // Every column reports edits through the same EQValueChanged handler.
                EQParams[i].RegisterValueChanged(new EventHandler(EQValueChanged));
            }
            // All columns are added to panelEQs in one call after the loop, and the base method
            // then runs.
            panelEQs.Controls.AddRange(EQParams);

            base.InitEQParams();
        }

        /// <summary>
        /// The module's EQs are reset first, so the rebinding and graph refresh that follow read
        /// the reset values and not the old ones. The graph then reactivates the band in
        /// activeEQIndex.
        /// </summary>
        public override void EQReset()
        {
            echoEffect.ResetEQs();
            // 重新绑定EQ
            base.InitEQParams();
            this.EQPanel.BindingEffectModule(echoEffect, reverbEffect);
            this.EQPanel.ActiveEQ(this.activeEQIndex);
        }

        /// <summary>
        /// Bypass is set both on the module and on the graph, and the band columns are disabled
        /// while it is on. UpdateEQControlPanel derives the same Enabled state from
        /// echoEffect.isPass.
        /// </summary>
        public override void EQPass(bool isPass)
        {
            echoEffect.isPass = isPass;
            this.EQPanel.isEQPass = isPass;

            this.panelEQs.Enabled = !isPass; // 启用或禁用节点参数
        }

        /// <summary>
        /// Reloads the whole screen from module state. It calls base.InitEQParams and not this
        /// class's override, so the existing lmEQParam columns are kept and no new ones are added
        /// to panelEQs.
        /// </summary>
        public override void InitUIFormData()
        {
            InitEQs();
            base.InitEQParams();

            ActiveEQParam(echoEffect.currEQIndex);
            UpdateEQControlPanel();
            // EQPanel is rebound and given the current band only while isActive is true; otherwise
            // the graph is left alone.
            if (isActive)
            {
                EQPanel.BindingEffectModule(echoEffect, reverbEffect);
                EQPanel.ActiveEQ(echoEffect.currEQIndex);
            }
            // Runs last, after the EQ and graph steps, to copy all slider values from the two
            // modules.
            UpdateEffect();
        }

        /// <summary>
        /// 更新界面状态
        /// </summary>
        public void UpdateEQControlPanel()
        {
            panelEQs.Enabled = !echoEffect.isPass;
        }

        /// <summary>
        /// 根据参数刷新界面控件状态
        /// </summary>
        public void UpdateEffect()
        {
            // Module to control direction only. Each PNP slider gets its phase and then its level,
            // and frequency, repeat and damping sliders take list indices through currIndex rather
            // than raw values.
            lmSliderPNP1.phase = echoEffect.echoLevelPhase;
            lmSliderPNP1.value = echoEffect.echoLevel;
            lmSliderPNP2.phase = echoEffect.directLevelPhase;
            lmSliderPNP2.value = echoEffect.directLevel;
            lmSliderFreq1.currIndex = echoEffect.echoHPF;
            lmSliderFreq2.currIndex = echoEffect.echoLPF;
            lmSliderTime1.value = echoEffect.echoPreDelay;
            lmSliderTime2.value = echoEffect.echoDelayTime;
            lmSliderP1.currIndex = echoEffect.echoRepeat;
            lmSliderP2.currIndex = echoEffect.echoRChPreDelay;
            lmSliderP3.currIndex = echoEffect.echoRChDelayTime;

            lmSliderPNP3.phase = reverbEffect.reverbMicLevelPhase;
            lmSliderPNP3.value = reverbEffect.reverbMicLevel;
            lmSliderPNP4.phase = reverbEffect.directMicLevelPhase;
            lmSliderPNP4.value = reverbEffect.directMicLevel;
            lmSliderFreq3.currIndex = reverbEffect.reverbMicHPF;
            lmSliderFreq4.currIndex = reverbEffect.reverbMicLPF;
            lmSliderFreq5.currIndex = reverbEffect.reverbMusicHPF;
            lmSliderFreq6.currIndex = reverbEffect.reverbMusicLPF;
            lmSliderTime3.value = reverbEffect.reverbPreDelay;
            lmSliderTime4.value = reverbEffect.reverbTime;
            lmSliderDamp1.currIndex = reverbEffect.reverbBassDamp;
            lmSliderDamp2.currIndex = reverbEffect.reverbTrebleDamp;
            lmSliderPNP5.phase = reverbEffect.reverbMusicLevelPhase;
            lmSliderPNP5.value = reverbEffect.reverbMusicLevel;
        }

        /// <summary>
        /// Subscribed to lmSliderPNP1's Load event in the designer. It registers the handlers for
        /// both panels at once, so no slider sends changes to the modules before that control has
        /// loaded.
        /// </summary>
        private void lmSliderPNP1_Load(object sender, EventArgs e)
        {
            // Mono raises Load again each time the page is attached anew; this runs once.
            lmSliderPNP1.Load -= lmSliderPNP1_Load;
            lmSliderPNP1.RegisterSliderValueChangedHandler(EchoSliderValueChanged);
            lmSliderPNP1.RegisterPhaseValueChangedHandler(PhaseValueChanged);
            lmSliderPNP2.RegisterSliderValueChangedHandler(EchoSliderValueChanged);
            lmSliderPNP2.RegisterPhaseValueChangedHandler(PhaseValueChanged);
            lmSliderFreq1.RegisterValueChanged(EchoSliderValueChanged);
            lmSliderFreq2.RegisterValueChanged(EchoSliderValueChanged);
            lmSliderTime1.RegisterValueChanged(EchoSliderValueChanged);
            lmSliderTime2.RegisterValueChanged(EchoSliderValueChanged);
            lmSliderP1.RegisterValueChanged(EchoSliderValueChanged); 
            lmSliderP2.RegisterValueChanged(EchoSliderValueChanged);
            lmSliderP3.RegisterValueChanged(EchoSliderValueChanged);
            
            lmSliderPNP3.RegisterSliderValueChangedHandler(ReverbSliderValueChanged);
            lmSliderPNP3.RegisterPhaseValueChangedHandler(PhaseValueChanged);
            lmSliderPNP4.RegisterSliderValueChangedHandler(ReverbSliderValueChanged);
            lmSliderPNP4.RegisterPhaseValueChangedHandler(PhaseValueChanged);
            lmSliderPNP5.RegisterSliderValueChangedHandler(ReverbSliderValueChanged);
            lmSliderPNP5.RegisterPhaseValueChangedHandler(PhaseValueChanged);
            lmSliderFreq3.RegisterValueChanged(ReverbSliderValueChanged);
            lmSliderFreq4.RegisterValueChanged(ReverbSliderValueChanged);
            lmSliderFreq5.RegisterValueChanged(ReverbSliderValueChanged);
            lmSliderFreq6.RegisterValueChanged(ReverbSliderValueChanged);
            lmSliderTime3.RegisterValueChanged(ReverbSliderValueChanged);
            lmSliderTime4.RegisterValueChanged(ReverbSliderValueChanged);
            lmSliderDamp1.RegisterValueChanged(ReverbSliderValueChanged);
            lmSliderDamp2.RegisterValueChanged(ReverbSliderValueChanged);

            // Only the two echo filter sliders get focus handlers, because the graph shows only
            // the echo filters; the reverb filter sliders never select a graph filter.
            lmSliderFreq1.GotFocusHandler += new EventHandler(lmSliderFilter_GotFocus);
            lmSliderFreq2.GotFocusHandler += new EventHandler(lmSliderFilter_GotFocus);
        }

        /// <summary>
        /// Maps focus to the graph's filter index: 0 for the high-pass slider, 1 for the low-pass
        /// slider. Nothing happens when EQPanel is null.
        /// </summary>
        private void lmSliderFilter_GotFocus(object sender, EventArgs e)
        {
            if (this.EQPanel == null) return;
            if (sender.Equals(lmSliderFreq1))
            {
                EQPanel.ActiveFilter(0);
            }
            else if (sender.Equals(lmSliderFreq2))
            {
                EQPanel.ActiveFilter(1);
            }
        }

        /// <summary>
        /// 回声参数改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EchoSliderValueChanged(object sender, EventArgs e)
        {
            // Every control registered with this handler must raise lmSliderValueEventArgs, whose
            // value is a short.
            lmSliderValueEventArgs eventArgs = e as lmSliderValueEventArgs;
            short value = eventArgs._value;
            // The sender is matched by object identity. A sender that matches none of the branches
            // is ignored.
            if (object.Equals(sender, lmSliderPNP1))
            {
                echoEffect.echoLevel = value;
            }
            else if (object.Equals(sender, lmSliderPNP2))
            {
                echoEffect.directLevel = value;
            }
            else if (object.Equals(sender, lmSliderFreq1))
            {
                // Echo filter changes also mark the slider focused and make the graph recompute
                // the filter point and redraw, so the curve follows the slider.
                this.lmSliderFreq1.Focused = true;
                this.activeFilterIndex = 0;
                echoEffect.echoHPF = value;
                this.EQPanel.UpdateFilterPoint();
                this.EQPanel.UpdateDisplay();
            }
            else if (object.Equals(sender, lmSliderFreq2))
            {
                this.lmSliderFreq2.Focused = true;
                this.activeFilterIndex = 1;
                echoEffect.echoLPF = value;
                this.EQPanel.UpdateFilterPoint();
                this.EQPanel.UpdateDisplay();
            }
            else if (object.Equals(sender, lmSliderTime1))
            {
                echoEffect.echoPreDelay = value;
            }
            else if (object.Equals(sender, lmSliderTime2))
            {
                echoEffect.echoDelayTime = value;
            }
            else if (object.Equals(sender, lmSliderP1))
            {
                echoEffect.echoRepeat = value;
            }
            else if (object.Equals(sender, lmSliderP2))
            {
                echoEffect.echoRChPreDelay = value;
            }
            else if (object.Equals(sender, lmSliderP3))
            {
                echoEffect.echoRChDelayTime = value;
            }
        }

        /// <summary>
        /// Same sender dispatch as the echo handler, but it only writes to reverbEffect; no reverb
        /// change touches the graph.
        /// </summary>
        private void ReverbSliderValueChanged(object sender, EventArgs e)
        {
            lmSliderValueEventArgs eventArgs = e as lmSliderValueEventArgs;
            short value = eventArgs._value;
            if (object.Equals(sender, lmSliderPNP3))
            {
                reverbEffect.reverbMicLevel = value;
            }
            else if (object.Equals(sender, lmSliderPNP4))
            {
                reverbEffect.directMicLevel = value;
            }
            else if (object.Equals(sender, lmSliderPNP5))
            {
                reverbEffect.reverbMusicLevel = value;
            }
            else if (object.Equals(sender, lmSliderFreq3))
            {
                reverbEffect.reverbMicHPF = value;
            }
            else if (object.Equals(sender, lmSliderFreq4))
            {
                reverbEffect.reverbMicLPF = value;
            }
            else if (object.Equals(sender, lmSliderFreq5))
            {
                reverbEffect.reverbMusicHPF = value;
            }
            else if (object.Equals(sender, lmSliderFreq6))
            {
                reverbEffect.reverbMusicLPF = value;
            }
            else if (object.Equals(sender, lmSliderTime3))
            {
                reverbEffect.reverbPreDelay = value;
            }
            else if (object.Equals(sender, lmSliderTime4))
            {
                reverbEffect.reverbTime = value;
            }
            else if (object.Equals(sender, lmSliderDamp1))
            {
                reverbEffect.reverbBassDamp = value;
            }
            else if (object.Equals(sender, lmSliderDamp2))
            {
                reverbEffect.reverbTrebleDamp = value;
            }
        }

        /// <summary>
        /// 相位参数改变
        /// </summary>
        private void PhaseValueChanged(object sender, EventArgs e)
        {
            // Only the five PNP sliders register this handler. Each one maps to a single phase
            // flag on the echo or reverb module.
            lmPhaseValueEventArgs eventArgs = e as lmPhaseValueEventArgs;
            bool phase = eventArgs._phase;
            if (object.Equals(sender, lmSliderPNP1))
            {
                echoEffect.echoLevelPhase = phase;
            }
            else if (object.Equals(sender, lmSliderPNP2))
            {
                echoEffect.directLevelPhase = phase;
            }
            else if (object.Equals(sender, lmSliderPNP3))
            {
                reverbEffect.reverbMicLevelPhase = phase;
            }
            else if (object.Equals(sender, lmSliderPNP4))
            {
                reverbEffect.directMicLevelPhase = phase;
            }
            else if (object.Equals(sender, lmSliderPNP5))
            {
                reverbEffect.reverbMusicLevelPhase = phase;
            }
        }

        /// <summary>
        /// 滤波器EQ修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FilterChanged(object sender, EventArgs e)
        {
            // Inverse of the echo filter branches above: a graph point updates the matching slider
            // and echoEffect. Any point type other than Highpass is treated as the low-pass
            // filter.
            FilterChangedEventArgs args = e as FilterChangedEventArgs;
            lmEQPoint fPoint = args._fPoint;
            if (fPoint.fType == lmFPointType.Highpass)
            {
                // The high-pass index is used unchanged, because graph and slider both count from
                // the start of EFFECT_HPFFreqs.
                lmSliderFreq1.currIndex = fPoint.EQ.freqIndex;
                echoEffect.echoHPF = fPoint.EQ.freqIndex;
                this.lmSliderFreq1.Focused = true;
                this.activeFilterIndex = 0;
            }
            else
            {
                // Graph indices for the low-pass point are offset by lpfIndexOffset. For example,
                // with an offset of 20, graph index 25 becomes slider and module index 5.
                short fIndex = (short)(fPoint.EQ.freqIndex - echoEffect.lpfIndexOffset);
                lmSliderFreq2.currIndex = fIndex;
                echoEffect.echoLPF = fIndex;

                this.lmSliderFreq2.Focused = true;
                this.activeFilterIndex = 1;
            }
        }

        /// <summary>
        /// On failure it shows emsg followed by the localised failure text in an error box, then
        /// returns; the form still opens with its designer labels.
        /// </summary>
        public void LoadLanguage()
        {
            string emsg;
            if (!lmMultiLanguage.LoadLanguage(this, out emsg))
            {
                MessageBox.Show(emsg + Environment.NewLine + lmResource.GetInstance()._strDict["LoadLanguageFailed"], lmResource.GetInstance()._strDict["LoadLanguage"], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Subscribed to the form's Load event in the designer, so labels are localised when the
        /// form first loads.
        /// </summary>
        private void FormEffect_Load(object sender, EventArgs e)
        {
            LoadLanguage();
        }
    }
}
