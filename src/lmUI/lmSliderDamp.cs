/*
 * A damping slider runs from 0 to 10 and shows "Off" at 0 and the negated step otherwise, so 3
 * displays as -3. Moves made by the user raise ValueChanged with the step as an
 * lmSliderValueEventArgs. Setting value or currIndex only updates the text and does not raise the
 * event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using renbeRen.lmUI.Controls;
using lmUtility;

namespace renbeRen.lmUI
{
    public class lmSliderDamp : UserControl
    {
        public lmSliderDamp()
        {
            InitializeComponent();
            Init();
        }
        
        private EventHandler ValueChanged;
        private System.ComponentModel.IContainer components;
        protected lmHSlider lmHSlider1;
        private ROTextBox textBox;

        private void Init()
        {
            lmHSlider1.Minimum = 0;
            lmHSlider1.Maximum = 10;
            lmHSlider1.SmallChange = 1;
            lmHSlider1.ValueChanged += new System.EventHandler<EventArgs>(lmHSlider1_ValueChanged);
            lmHSlider1.Value = lmHSlider1.Minimum;
            // The handler is called once directly so the text box shows "Off" from the start. At
            // that point no outside handler is registered yet.
            lmHSlider1_ValueChanged(lmHSlider1, EventArgs.Empty);
        }

        public void RegisterValueChanged(EventHandler handler)
        {
            ValueChanged += handler;
        }

        public void RemoveValueChanged(EventHandler handler)
        {
            ValueChanged -= handler;
        }

        protected virtual void lmHSlider1_ValueChanged(object sender, EventArgs e)
        {
            UpdateUI();
            // The reported index is Value minus Minimum, which equals Value while Minimum stays 0.
            if (ValueChanged != null) ValueChanged.Invoke(this, new lmSliderValueEventArgs((short)currIndex));
        }

        private void UpdateUI()
        {
            if (lmHSlider1.Value == 0)
                textBox.Text = "Off";
            else
            {
                textBox.Text = (-lmHSlider1.Value).ToString();
            }
        }
#region layout

        protected void Relayout()
        {
            // The text box is anchored right, so on resize the slider stretches to meet its left
            // edge.
            lmHSlider1.Width = textBox.Location.X - lmHSlider1.Location.X;
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Relayout();
        }
#endregion

        public int value
        {
            get
            {
                return lmHSlider1.Value;
            }
            set
            {
                // Out-of-range values such as 11 are ignored silently, and the old value stays.
                if (value < lmHSlider1.Minimum || value > lmHSlider1.Maximum) return;
                // Detaching the handler keeps a programmatic set from raising ValueChanged to
                // subscribers.
                lmHSlider1.ValueChanged -= new System.EventHandler<EventArgs>(lmHSlider1_ValueChanged);
                lmHSlider1.Value = value;
                lmHSlider1.ValueChanged += new System.EventHandler<EventArgs>(lmHSlider1_ValueChanged);
                UpdateUI();
            }
        }

        public int currIndex
        {
            get
            {
                return lmHSlider1.Value - lmHSlider1.Minimum;
            }
            set
            {
                // The range check is made on the index before Minimum is added, so this only
                // matches the stored range while Minimum is 0.
                if (value < lmHSlider1.Minimum || value > lmHSlider1.Maximum) return;
                lmHSlider1.ValueChanged -= new System.EventHandler<EventArgs>(lmHSlider1_ValueChanged);
                lmHSlider1.Value = value + lmHSlider1.Minimum;
                lmHSlider1.ValueChanged += new System.EventHandler<EventArgs>(lmHSlider1_ValueChanged);
                UpdateUI();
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
            lmHSlider1 = new renbeRen.lmUI.Controls.lmHSlider();
            this.textBox = new renbeRen.lmUI.Controls.ROTextBox();
            this.SuspendLayout();
            // 
            // lmHSlider1
            // 
            this.lmHSlider1.BackColor = System.Drawing.Color.Transparent;
            this.lmHSlider1.currIndex = 0;
            this.lmHSlider1.LargeChange = 1;
            this.lmHSlider1.Location = new System.Drawing.Point(1, 0);
            this.lmHSlider1.Name = "lmHSlider1";
            this.lmHSlider1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.lmHSlider1.Size = new System.Drawing.Size(186, 16);
            this.lmHSlider1.TabIndex = 5;
            this.lmHSlider1.TickFrequency = 0;
            this.lmHSlider1.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.lmHSlider1.Value = 0;
            // 
            // textBox
            // 
            this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox.BackColor = System.Drawing.Color.White;
            this.textBox.Font = new System.Drawing.Font("Open Sans", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBox.Location = new System.Drawing.Point(188, 0);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(32, 16);
            this.textBox.TabIndex = 7;
            this.textBox.Text = "0";
            // 
            // lmSliderDamp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.lmHSlider1);
            this.Name = "lmSliderDamp";
            this.Size = new System.Drawing.Size(253, 18);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
