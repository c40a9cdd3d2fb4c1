/*
 * The labelled sliders of the pages: a slider with a read-only box that shows its value, raising
 * an lmSliderValueEventArgs with the value the module keeps whenever the user moves it. Setting a
 * value from code never raises it. lmSliderP shows the value itself, lmSliderTime and DelayTime a
 * time in steps, the dynamics sliders (TL, AT, RT, Ratio) a table index, lmSliderPNP a level with a
 * phase switch and lmSliderSysVolume a system volume up to its limit. lmCHDelay, lmOutput1 and
 * lmEQLinkage are the output page's delay, level and EQ linkage parts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using lmCore;
using lmUtility;
using renbeRen.lmUI.Controls;

namespace renbeRen.lmUI
{
    public class lmSliderText : UserControl
    {
        public lmHSlider lmHSlider;
        protected ROTextBox textBox;
        private EventHandler valueChanged;
        private bool quiet;
        protected string unit = "";

        public lmSliderText()
        {
            lmHSlider = new lmHSlider();
            textBox = new ROTextBox();
            SuspendLayout();
            textBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            textBox.BackColor = Color.White;
            textBox.Font = new Font("Open Sans", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            textBox.Size = new Size(46, 16);
            lmHSlider.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lmHSlider.BackColor = Color.Transparent;
            lmHSlider.Location = new Point(1, 1);
            lmHSlider.Size = new Size(120, 16);
            Controls.Add(textBox);
            Controls.Add(lmHSlider);
            AutoScaleMode = AutoScaleMode.None;
            Size = new Size(220, 18);
            ResumeLayout(false);
            Relayout();
            lmHSlider.ValueChanged += new EventHandler<EventArgs>(lmHSlider_ValueChanged);
            UpdateText();
        }

        /// <summary>Width the parts beside the value box take on the right.</summary>
        protected virtual int RightReserve
        {
            get { return 0; }
        }

        protected void Relayout()
        {
            textBox.Location = new Point(Width - RightReserve - textBox.Width, 1);
            lmHSlider.Width = Math.Max(10, textBox.Location.X - lmHSlider.Location.X - 2);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (textBox != null) Relayout();
        }

        public void RegisterValueChanged(EventHandler handler)
        {
            valueChanged += handler;
        }

        public void RemoveValueChanged(EventHandler handler)
        {
            valueChanged -= handler;
        }

        /// <summary>The value the module keeps for the slider's position.</summary>
        protected virtual short SliderValue
        {
            get { return (short)lmHSlider.Value; }
        }

        protected virtual string Format()
        {
            return SliderValue + unit;
        }

        protected void UpdateText()
        {
            textBox.Text = Format();
        }

        private void lmHSlider_ValueChanged(object sender, EventArgs e)
        {
            UpdateText();
            if (!quiet && valueChanged != null) valueChanged(this, new lmSliderValueEventArgs(SliderValue));
        }

        /// <summary>Moves the slider without raising the change.</summary>
        protected void SetQuietly(int sliderValue)
        {
            quiet = true;
            lmHSlider.Value = sliderValue;
            quiet = false;
            UpdateText();
        }

        public void SetMinAndMax(int min, int max)
        {
            quiet = true;
            lmHSlider.Minimum = Math.Min(min, lmHSlider.Maximum);
            lmHSlider.Maximum = max;
            lmHSlider.Minimum = min;
            quiet = false;
            UpdateText();
        }

        public void SetLabel(string label)
        {
            unit = label;
            UpdateText();
        }
    }

    /// <summary>
    /// A slider whose index is its value: with the range -50..50, currIndex -50 is the far left.
    /// </summary>
    public class lmSliderP : lmSliderText
    {
        public lmSliderP()
        {
            SetMinAndMax(0, 100);
        }

        public short value
        {
            get { return SliderValue; }
            set { SetQuietly(value); }
        }

        public int currIndex
        {
            get { return lmHSlider.Value; }
            set { SetQuietly(value); }
        }
    }

    /// <summary>
    /// A time slider in steps: the value is the index times the step, in ms.
    /// </summary>
    public class lmSliderTime : lmSliderText
    {
        private float step = 1;

        public lmSliderTime()
        {
            unit = "ms";
            SetMinAndMax(0, 100);
        }

        public void SetStep(float timeStep)
        {
            step = timeStep;
            UpdateText();
        }

        public void SetMaxTime(int maxTime)
        {
            SetMinAndMax(0, (int)(maxTime / step));
        }

        protected override short SliderValue
        {
            get { return (short)(lmHSlider.Value * step); }
        }

        public short value
        {
            get { return SliderValue; }
            set { SetQuietly((int)Math.Round(value / step)); }
        }

        public int currIndex
        {
            get { return lmHSlider.Value; }
            set { SetQuietly(value); }
        }
    }

    /// <summary>
    /// A long time slider with a fractional step, shown in seconds from one second on.
    /// </summary>
    public class DelayTime : lmSliderTime
    {
        protected override string Format()
        {
            return SliderValue >= 1000 ? (SliderValue / 1000.0).ToString("0.00") + "s" : SliderValue + "ms";
        }
    }

    /// <summary>
    /// A dynamics slider over a list of settings; currIndex is the list position.
    /// </summary>
    public class lmSliderDynamics : lmSliderText
    {
        protected string[] items;

        protected lmSliderDynamics(string[] list)
        {
            items = list;
            if (list != null) SetMinAndMax(0, list.Length - 1);
        }

        public void RegisterEventHandler(EventHandler handler)
        {
            RegisterValueChanged(handler);
        }

        public void RemoveEventHandler(EventHandler handler)
        {
            RemoveValueChanged(handler);
        }

        public int currIndex
        {
            get { return lmHSlider.currIndex; }
            set { SetQuietly(value + lmHSlider.Minimum); }
        }

        protected override string Format()
        {
            return items != null ? items[Math.Min(items.Length - 1, lmHSlider.currIndex)] : lmHSlider.Value + unit;
        }
    }

    /// <summary>Threshold level; its range and unit are set by the page (SetMinAndMax, SetLabel).</summary>
    public class lmSliderTL : lmSliderDynamics
    {
        public lmSliderTL() : base(null) { }
    }

    public class lmSliderAT : lmSliderDynamics
    {
        public lmSliderAT() : base(new string[] { "1ms", "2ms", "5ms", "10ms", "20ms", "50ms", "100ms", "200ms" }) { }
    }

    public class lmSliderRT : lmSliderDynamics
    {
        public lmSliderRT() : base(new string[] { "10ms", "20ms", "50ms", "100ms", "200ms", "500ms", "1s", "2s" }) { }
    }

    public class lmSliderRatio : lmSliderDynamics
    {
        public lmSliderRatio() : base(new string[] { "1:1", "1.5:1", "2:1", "3:1", "4:1", "6:1", "8:1", "10:1", "20:1", "Limit" }) { }
    }

    /// <summary>
    /// A level slider with a phase switch; the phase change is raised on its own handler.
    /// </summary>
    public class lmSliderPNP : lmSliderText
    {
        private CheckBox chkPhase;
        private EventHandler phaseChanged;

        public lmSliderPNP()
        {
            chkPhase = new CheckBox();
            chkPhase.Appearance = Appearance.Button;
            chkPhase.FlatStyle = FlatStyle.Flat;
            chkPhase.Text = "\u03a6";
            chkPhase.Font = new Font(FontFamily.GenericSansSerif, 7F);
            chkPhase.Size = new Size(22, 17);
            chkPhase.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkPhase.CheckedChanged += new EventHandler(chkPhase_CheckedChanged);
            Controls.Add(chkPhase);
            SetMinAndMax(0, 100);
            Relayout();
        }

        protected override int RightReserve
        {
            get { return 24; }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (chkPhase != null) chkPhase.Location = new Point(Width - 23, 0);
        }

        public void RegisterSliderValueChangedHandler(EventHandler handler)
        {
            RegisterValueChanged(handler);
        }

        public void RegisterPhaseValueChangedHandler(EventHandler handler)
        {
            phaseChanged += handler;
        }

        public short value
        {
            get { return SliderValue; }
            set { SetQuietly(value); }
        }

        public bool phase
        {
            get { return chkPhase.Checked; }
            set
            {
                EventHandler handler = phaseChanged;
                phaseChanged = null;
                chkPhase.Checked = value;
                phaseChanged = handler;
            }
        }

        private void chkPhase_CheckedChanged(object sender, EventArgs e)
        {
            chkPhase.BackColor = chkPhase.Checked ? Color.FromArgb(255, 140, 0) : Color.Transparent;
            if (phaseChanged != null) phaseChanged(this, new lmPhaseValueEventArgs(chkPhase.Checked));
        }
    }

    /// <summary>
    /// A system volume slider. UpperLimit is the highest volume the system allows, drawn as a
    /// mark; FormMain pulls the slider back when it is moved past it.
    /// </summary>
    public class lmSliderSysVolume : lmSliderText
    {
        private int upperLimit;

        public lmSliderSysVolume()
        {
            lmHSlider.Paint += new PaintEventHandler(lmHSlider_Paint);
        }

        public int UpperLimit
        {
            get { return upperLimit; }
            set { upperLimit = value; lmHSlider.Invalidate(); }
        }

        public int Value
        {
            get { return lmHSlider.Value; }
            set { lmHSlider.Value = value; }
        }

        private void lmHSlider_Paint(object sender, PaintEventArgs e)
        {
            int range = Math.Max(1, lmHSlider.Maximum - lmHSlider.Minimum);
            if (upperLimit >= lmHSlider.Maximum) return;
            int x = 5 + (lmHSlider.Width - 10) * (upperLimit - lmHSlider.Minimum) / range;
            e.Graphics.DrawLine(Pens.Red, x, 0, x, lmHSlider.Height);
        }
    }

    /// <summary>
    /// The left and right channel delays of an output, in ms.
    /// </summary>
    public class lmCHDelay : UserControl
    {
        public lmSliderTime lmSliderTime1;
        public lmSliderTime lmSliderTime2;
        private Label labelLCHDelay;
        private Label labelRCHDelay;

        public lmCHDelay()
        {
            labelLCHDelay = new Label();
            labelRCHDelay = new Label();
            lmSliderTime1 = new lmSliderTime();
            lmSliderTime2 = new lmSliderTime();
            SuspendLayout();
            labelLCHDelay.Name = "labelLCHDelay";
            labelLCHDelay.Text = "L CH Delay";
            labelLCHDelay.Location = new Point(3, 3);
            labelLCHDelay.Size = new Size(95, 18);
            labelRCHDelay.Name = "labelRCHDelay";
            labelRCHDelay.Text = "R CH Delay";
            labelRCHDelay.Location = new Point(3, 28);
            labelRCHDelay.Size = new Size(95, 18);
            lmSliderTime1.Name = "lmSliderTime1";
            lmSliderTime1.Location = new Point(100, 3);
            lmSliderTime1.Size = new Size(260, 18);
            lmSliderTime2.Name = "lmSliderTime2";
            lmSliderTime2.Location = new Point(100, 28);
            lmSliderTime2.Size = new Size(260, 18);
            Controls.Add(labelLCHDelay);
            Controls.Add(labelRCHDelay);
            Controls.Add(lmSliderTime1);
            Controls.Add(lmSliderTime2);
            AutoScaleMode = AutoScaleMode.None;
            Name = "lmCHDelay";
            Size = new Size(371, 52);
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// The EQ linkage switch of an output: checked is Linkage, unchecked Independent. Setting
    /// currMode from code does not raise the change.
    /// </summary>
    public class lmEQLinkage : CheckBox
    {
        private EventHandler modeChanged;

        public lmEQLinkage()
        {
            Text = "EQ Linkage";
        }

        public void RegisterEventHandler(EventHandler handler)
        {
            modeChanged += handler;
        }

        public lmEQControlMode currMode
        {
            get { return Checked ? lmEQControlMode.Linkage : lmEQControlMode.Independent; }
            set
            {
                EventHandler handler = modeChanged;
                modeChanged = null;
                Checked = value == lmEQControlMode.Linkage;
                modeChanged = handler;
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (modeChanged != null) modeChanged(this, e);
        }
    }

    /// <summary>
    /// The mix levels of an output (music, MIC, effect and the output's own level) for the music
    /// module's current work select; UpdateLevelParams shows the levels of the select now in force.
    /// </summary>
    public class lmOutput1 : UserControl
    {
        private static readonly string[] LevelNames = { "Music Level", "MIC Level", "Effect Level", "Output Level" };

        private lmOutputBase _output;
        private lmMusicModule music = lmModules.GetInstance().music;
        private lmSliderP[] sliders = new lmSliderP[lmOutputBase.LevelCount];
        private Label labelWorkSelect;

        public lmOutput1()
        {
            SuspendLayout();
            labelWorkSelect = new Label();
            labelWorkSelect.Name = "labelWorkSelect";
            labelWorkSelect.Location = new Point(10, 8);
            labelWorkSelect.Size = new Size(280, 20);
            Controls.Add(labelWorkSelect);
            for (int ch = 0; ch < sliders.Length; ch++)
            {
                Label label = new Label();
                label.Name = "labelLevel" + ch;
                label.Text = LevelNames[ch];
                label.Location = new Point(10, 40 + ch * 50);
                label.Size = new Size(280, 18);
                sliders[ch] = new lmSliderP();
                sliders[ch].Name = "lmSliderLevel" + ch;
                sliders[ch].Location = new Point(10, 60 + ch * 50);
                sliders[ch].Size = new Size(280, 18);
                sliders[ch].RegisterValueChanged(new EventHandler(Level_Changed));
                Controls.Add(label);
                Controls.Add(sliders[ch]);
            }
            AutoScaleMode = AutoScaleMode.None;
            Name = "lmOutput1";
            Size = new Size(308, 265);
            ResumeLayout(false);
        }

        public void BindingOutputBase(lmOutputBase output)
        {
            _output = output;
        }

        public void InitUIFormData()
        {
            UpdateLevelParams();
        }

        public void UpdateLevelParams()
        {
            lmWorkSelect ws = music._workSelect;
            labelWorkSelect.Text = lmMultiLanguage.Text("lmOutput1.WorkSelect" + ws, ws.ToString());
            for (int ch = 0; ch < sliders.Length; ch++)
                sliders[ch].value = _output.GetLevel(ch, ws);
        }

        private void Level_Changed(object sender, EventArgs e)
        {
            int ch = Array.IndexOf(sliders, sender);
            _output.SetLevel(ch, music._workSelect, ((lmSliderValueEventArgs)e)._value);
        }
    }
}
