/*
 * Edits the output stage's high-pass and low-pass filter settings and keeps them in step with a
 * bound equalizer panel. Each filter has a frequency slider, a Q slider and a mode combo box. User
 * changes flow from these controls into the bound lmOutputBase and then redraw the EQ panel. Edits
 * made on the EQ panel come back through FilterChanged, and InitUIFormData copies the stored
 * values into the controls. BindingOutputBase must be called before any control raises a change,
 * because the handlers write into _output without a null check.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using renbeRen.lmUI.Controls;
using lmUtility;
using lmCore;

namespace renbeRen.lmUI
{
    public class lmOutput2 : UserControl
    {
        private lmOutputBase _output = null;
        private lmEQPanel EQPanel;
        
        #region HPF_LPF UI

        public lmOutput2()
        {
            InitializeComponent();
            Init();
        }

        private System.ComponentModel.IContainer components;

        private Label labelLPF;
        private Label labelHPF;
        private Label labelHPFMode;
        private Label labelLPFMode;
        private Label labelLPFQ;
        private Label labelHPFQ;
        public lmSliderFreq lmSliderFreq2;
        /// <summary>
        /// Index 0 in activeFilterIndex means these HPF controls, index 1 the LPF controls
        /// (lmSliderFreq3 and lmSliderFreq4), and -1 means neither has been touched yet.
        /// </summary>
        public lmSliderFreq lmSliderFreq1;
        public lmSliderFreq lmSliderFreq4;
        public lmSliderFreq lmSliderFreq3;
        private lmUI.Controls.lmComboBox comboBox2;
        private lmUI.Controls.lmComboBox comboBox1;
        private renbeRen.lmUI.Controls.lmPanelWithLabel lmPanelWithLabel1;

        private lmComboBoxDT hpfDT = new hpfDT();
        private lmComboBoxDT lpfDT = new lpfDT();
        private lmComboBoxDT hpfModeDT = new lmFModeDT();
        private lmComboBoxDT lpfModeDT = new lmFModeDT();

        private lmFQValuesDT hpfQDT = new lmFQValuesDT();
        private lmFQValuesDT lpfQDT = new lmFQValuesDT();

        private void Init()
        {
            lmSliderFreq1.BindingList(lmOutputBase.OUTPUT_HPFFreqs);
            lmSliderFreq2.BindingList(lmOutputBase.OUTPUT_FQs);

            lmSliderFreq3.BindingList(lmOutputBase.OUTPUT_LPFFreqs);
            // The LPF slider starts at its top entry. FilterParamChanged is only attached in Load,
            // so this start position is not written into _output.
            lmSliderFreq3.Max();

            lmSliderFreq4.BindingList(lmOutputBase.OUTPUT_FQs);

            hpfModeDT.BindListControl(comboBox1);
            lpfModeDT.BindListControl(comboBox2);

        }

        public void BindingOutputBase(lmOutputBase output)
        {
            _output = output;
        }

        public int activeFilterIndex = -1;
        /// <summary>
        /// Change handlers are attached here rather than in Init, so the list binding and Max()
        /// done in the constructor do not reach _output or the EQ panel.
        /// </summary>
        private void lmOutput2_Load(object sender, EventArgs e)
        {
            // Mono raises Load again each time the page is attached anew; this runs once.
            this.Load -= lmOutput2_Load;
            lmSliderFreq1.RegisterValueChanged(new System.EventHandler(FilterParamChanged));
            lmSliderFreq2.RegisterValueChanged(new System.EventHandler(FilterParamChanged));
            comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);

            lmSliderFreq3.RegisterValueChanged(new System.EventHandler(FilterParamChanged));
            lmSliderFreq4.RegisterValueChanged(new System.EventHandler(FilterParamChanged));
            comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);


            //获得焦点，滑杆高亮-
            lmSliderFreq1.GotFocusHandler += new System.EventHandler(lmSliderFilter_GotFocus);
            lmSliderFreq2.GotFocusHandler += new System.EventHandler(lmSliderFilter_GotFocus);
            comboBox1.GotFocus += new System.EventHandler(lmSliderFilter_GotFocus);

            lmSliderFreq3.GotFocusHandler += new System.EventHandler(lmSliderFilter_GotFocus);
            lmSliderFreq4.GotFocusHandler += new System.EventHandler(lmSliderFilter_GotFocus);
            comboBox2.GotFocus += new System.EventHandler(lmSliderFilter_GotFocus);

            //MouseWheel，ComboBox选择变化
            comboBox1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.comboBox_MouseWheel);
            comboBox2.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.comboBox_MouseWheel);

        }

        private void comboBox_MouseWheel(object sender, MouseEventArgs e)
        {
            // The combo box's own wheel handling is suppressed so that only the stepping below
            // applies.
            var args = e as HandledMouseEventArgs;// Don't scroll by default.
            if (args != null) args.Handled = true;
            ComboBox combo = sender as ComboBox;
            // Wheel up moves to the next item and wheel down, or a zero delta, moves to the
            // previous one, clamped at both ends. For example, with 5 items at index 4, wheel up
            // leaves it at 4.
            if (e.Delta > 0)
            {
                if (combo.SelectedIndex < combo.Items.Count - 1) combo.SelectedIndex++;
            }
            else
            {
                if (combo.SelectedIndex > 0) combo.SelectedIndex--;
            }
        }

        private void lmSliderFilter_GotFocus(object sender, EventArgs e)
        {
            // When no EQ panel is bound, focus changes only move focus and do not highlight a
            // filter.
            if (EQPanel != null)
            {
                if (sender.Equals(lmSliderFreq1) || sender.Equals(lmSliderFreq2) || sender.Equals(comboBox1))
                { EQPanel.ActiveFilter(0); }
                else if (sender.Equals(lmSliderFreq3) || sender.Equals(lmSliderFreq4) || sender.Equals(comboBox2))
                { EQPanel.ActiveFilter(1); }
            }

        }

        public void BindingEQPanel(lmEQPanel panel)
        {
            EQPanel = panel;
        }

        void FilterParamChanged(object sender, EventArgs e)
        {
            lmSliderValueEventArgs arg = e as lmSliderValueEventArgs;
            // Each slider is matched by reference and writes its own field of _output. Because a
            // slider is marked focused before the EQ panel is refreshed, the panel and the focus
            // highlight both point at the filter just edited.
            if (Object.Equals(sender, lmSliderFreq1))
            {
                lmSliderFreq1.Focused = true;
                activeFilterIndex = 0;
                _output.hpfFreq = arg._value;
            }
            else if (Object.Equals(sender, lmSliderFreq2))
            {
                lmSliderFreq2.Focused = true;
                activeFilterIndex = 0;
                _output.hpfQ = arg._value;
            }
            else if (Object.Equals(sender, lmSliderFreq3))
            {
                lmSliderFreq3.Focused = true;
                activeFilterIndex = 1;
                _output.lpfFreq = arg._value;
            }
            else if (Object.Equals(sender, lmSliderFreq4))
            {
                lmSliderFreq4.Focused = true;
                activeFilterIndex = 1;
                _output.lpfQ = arg._value;
            }
            if (EQPanel != null)
            {
                EQPanel.UpdateFilterPoint();
                EQPanel.UpdateDisplay();
            }
        }
        void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cboSender = sender as ComboBox;
            // Focusing the combo triggers lmSliderFilter_GotFocus, which highlights its filter on
            // the EQ panel.
            if (cboSender.Focused == false) cboSender.Focus();


            if (Object.Equals(sender, comboBox1))
            {
                // The Q slider is enabled only for mode indices 3 and above. The same rule is
                // applied in InitUIFormData.
                lmSliderFreq2.Enabled = (comboBox1.SelectedIndex >= 3);
                activeFilterIndex = 0;
                 _output.hpfType = (lmFMode)comboBox1.SelectedValue;
            }
            else
            {
                lmSliderFreq4.Enabled = (comboBox2.SelectedIndex >= 3);
                activeFilterIndex = 1;
                _output.lpfType = (lmFMode)comboBox2.SelectedValue;
            }

            if (EQPanel != null)
            {
                EQPanel.UpdateFilterPoint();
                EQPanel.UpdateDisplay();
            }

        }

        /// <summary>
        /// Loads _output into the controls. The combo handlers are detached while SelectedIndex is
        /// set, so loading does not write the value back or redraw the EQ panel. The mode index
        /// comes from casting the stored enum to int, so the combo items must be in enum order.
        /// </summary>
        public void InitUIFormData()
        {
            lmSliderFreq1.currIndex = _output.hpfFreq;
            lmSliderFreq2.currIndex = _output.hpfQ;

            comboBox1.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SelectedIndexChanged);
            comboBox1.SelectedIndex = (int)_output.hpfType;
            lmSliderFreq2.Enabled = (comboBox1.SelectedIndex >= 3);
            comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);

            lmSliderFreq3.currIndex = _output.lpfFreq;
            lmSliderFreq4.currIndex = _output.lpfQ;

            comboBox2.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SelectedIndexChanged);
            comboBox2.SelectedIndex = (int)_output.lpfType;
            lmSliderFreq4.Enabled = (comboBox2.SelectedIndex >= 3);
            comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);

        }

        //双击EQ面板，滤波器参数发生改变
        public void FilterChanged(object sender, EventArgs e)
        {
            FilterChangedEventArgs arg = e as FilterChangedEventArgs;
            // Any point that is not high-pass is taken as the low-pass filter.
            if (arg._fPoint.fType ==  lmEQ.lmFPointType.Highpass)
            {
                lmSliderFreq1.currIndex = arg._fPoint.EQ.freqIndex;
                _output.hpfFreq = arg._fPoint.EQ.freqIndex;
                lmSliderFreq1.Focused = true;
                activeFilterIndex = 0;
            }
            else
            {
                // The EQ panel indexes frequencies on one shared scale, while the LPF list starts
                // lpfIndexOffset entries later. For example, a freqIndex of 100 with an offset of
                // 40 selects LPF entry 60.
                short fpos = (short)(arg._fPoint.EQ.freqIndex - _output.lpfIndexOffset);
                lmSliderFreq3.currIndex = fpos;
                // The EQ panel is not refreshed here, since the change came from that panel.
                _output.lpfFreq = fpos;
                lmSliderFreq3.Focused = true;
                activeFilterIndex = 1;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.lmPanelWithLabel1 = new renbeRen.lmUI.Controls.lmPanelWithLabel();
            this.comboBox2 = new renbeRen.lmUI.Controls.lmComboBox();
            this.lmSliderFreq1 = new renbeRen.lmUI.lmSliderFreq();
            this.comboBox1 = new renbeRen.lmUI.Controls.lmComboBox();
            this.lmSliderFreq3 = new renbeRen.lmUI.lmSliderFreq();
            this.labelHPF = new System.Windows.Forms.Label();
            this.lmSliderFreq2 = new renbeRen.lmUI.lmSliderFreq();
            this.labelLPF = new System.Windows.Forms.Label();
            this.lmSliderFreq4 = new renbeRen.lmUI.lmSliderFreq();
            this.labelHPFQ = new System.Windows.Forms.Label();
            this.labelHPFMode = new System.Windows.Forms.Label();
            this.labelLPFQ = new System.Windows.Forms.Label();
            this.labelLPFMode = new System.Windows.Forms.Label();
            this.lmPanelWithLabel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lmPanelWithLabel1
            // 
            this.lmPanelWithLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lmPanelWithLabel1.borderVisibleRight = true;
            this.lmPanelWithLabel1.Controls.Add(this.comboBox2);
            this.lmPanelWithLabel1.Controls.Add(this.lmSliderFreq1);
            this.lmPanelWithLabel1.Controls.Add(this.comboBox1);
            this.lmPanelWithLabel1.Controls.Add(this.lmSliderFreq3);
            this.lmPanelWithLabel1.Controls.Add(this.labelHPF);
            this.lmPanelWithLabel1.Controls.Add(this.lmSliderFreq2);
            this.lmPanelWithLabel1.Controls.Add(this.labelLPF);
            this.lmPanelWithLabel1.Controls.Add(this.lmSliderFreq4);
            this.lmPanelWithLabel1.Controls.Add(this.labelHPFQ);
            this.lmPanelWithLabel1.Controls.Add(this.labelHPFMode);
            this.lmPanelWithLabel1.Controls.Add(this.labelLPFQ);
            this.lmPanelWithLabel1.Controls.Add(this.labelLPFMode);
            this.lmPanelWithLabel1.isShowLabel = false;
            this.lmPanelWithLabel1.LabelLayout = renbeRen.lmUI.Controls.lmLabelLayout.TopLeft;
            this.lmPanelWithLabel1.Location = new System.Drawing.Point(0, 0);
            this.lmPanelWithLabel1.Name = "lmPanelWithLabel1";
            this.lmPanelWithLabel1.Size = new System.Drawing.Size(376, 249);
            this.lmPanelWithLabel1.TabIndex = 15;
            this.lmPanelWithLabel1.Text = "lmPanelWithLabel1";
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(197, 141);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(121, 25);
            this.comboBox2.TabIndex = 14;
            // 
            // lmSliderFreq1
            // 
            this.lmSliderFreq1.currIndex = ((short)(-1));
            this.lmSliderFreq1.Location = new System.Drawing.Point(73, 6);
            this.lmSliderFreq1.Name = "lmSliderFreq1";
            this.lmSliderFreq1.Size = new System.Drawing.Size(279, 26);
            this.lmSliderFreq1.TabIndex = 10;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(197, 58);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 25);
            this.comboBox1.TabIndex = 14;
            // 
            // lmSliderFreq3
            // 
            this.lmSliderFreq3.currIndex = ((short)(-1));
            this.lmSliderFreq3.Location = new System.Drawing.Point(73, 86);
            this.lmSliderFreq3.Name = "lmSliderFreq3";
            this.lmSliderFreq3.Size = new System.Drawing.Size(279, 26);
            this.lmSliderFreq3.TabIndex = 11;
            // 
            // labelHPF
            // 
            this.labelHPF.AutoSize = true;
            this.labelHPF.Location = new System.Drawing.Point(18, 7);
            this.labelHPF.Name = "labelHPF";
            this.labelHPF.Size = new System.Drawing.Size(30, 17);
            this.labelHPF.TabIndex = 8;
            this.labelHPF.Text = "HPF";
            // 
            // lmSliderFreq2
            // 
            this.lmSliderFreq2.currIndex = ((short)(-1));
            this.lmSliderFreq2.Enabled = false;
            this.lmSliderFreq2.Location = new System.Drawing.Point(73, 31);
            this.lmSliderFreq2.Name = "lmSliderFreq2";
            this.lmSliderFreq2.Size = new System.Drawing.Size(279, 26);
            this.lmSliderFreq2.TabIndex = 10;
            // 
            // labelLPF
            // 
            this.labelLPF.AutoSize = true;
            this.labelLPF.Location = new System.Drawing.Point(18, 87);
            this.labelLPF.Name = "labelLPF";
            this.labelLPF.Size = new System.Drawing.Size(27, 17);
            this.labelLPF.TabIndex = 9;
            this.labelLPF.Text = "LPF";
            // 
            // lmSliderFreq4
            // 
            this.lmSliderFreq4.currIndex = ((short)(-1));
            this.lmSliderFreq4.Enabled = false;
            this.lmSliderFreq4.Location = new System.Drawing.Point(73, 113);
            this.lmSliderFreq4.Name = "lmSliderFreq4";
            this.lmSliderFreq4.Size = new System.Drawing.Size(279, 26);
            this.lmSliderFreq4.TabIndex = 11;
            // 
            // labelHPFQ
            // 
            this.labelHPFQ.AutoSize = true;
            this.labelHPFQ.Location = new System.Drawing.Point(18, 33);
            this.labelHPFQ.Name = "labelHPFQ";
            this.labelHPFQ.Size = new System.Drawing.Size(42, 17);
            this.labelHPFQ.TabIndex = 8;
            this.labelHPFQ.Text = "HPF Q";
            // 
            // labelHPFMode
            // 
            this.labelHPFMode.AutoSize = true;
            this.labelHPFMode.Location = new System.Drawing.Point(80, 62);
            this.labelHPFMode.Name = "labelHPFMode";
            this.labelHPFMode.Size = new System.Drawing.Size(86, 17);
            this.labelHPFMode.TabIndex = 12;
            this.labelHPFMode.Text = "       HPF Mode";
            // 
            // labelLPFQ
            // 
            this.labelLPFQ.AutoSize = true;
            this.labelLPFQ.Location = new System.Drawing.Point(18, 117);
            this.labelLPFQ.Name = "labelLPFQ";
            this.labelLPFQ.Size = new System.Drawing.Size(39, 17);
            this.labelLPFQ.TabIndex = 9;
            this.labelLPFQ.Text = "LPF Q";
            // 
            // labelLPFMode
            // 
            this.labelLPFMode.AutoSize = true;
            this.labelLPFMode.Location = new System.Drawing.Point(80, 145);
            this.labelLPFMode.Name = "labelLPFMode";
            this.labelLPFMode.Size = new System.Drawing.Size(83, 17);
            this.labelLPFMode.TabIndex = 12;
            this.labelLPFMode.Text = "       LPF Mode";
            // 
            // lmOutput2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lmPanelWithLabel1);
            this.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "lmOutput2";
            this.Size = new System.Drawing.Size(376, 249);
            this.Load += new System.EventHandler(this.lmOutput2_Load);
            this.lmPanelWithLabel1.ResumeLayout(false);
            this.lmPanelWithLabel1.PerformLayout();
            this.ResumeLayout(false);

        }
#endregion
    }
}
