/*
 * A track bar is paired with an up/down box, and both index into one bound string list. A change
 * on either side moves the other and raises a single ValueChanged carrying the new index. Handlers
 * are detached around list binding and cross-updates so that one change does not echo back. Focus
 * on either part is re-raised through GotFocusHandler with this control as the sender.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using renbeRen.lmUI.Controls;
using lmUtility;

namespace renbeRen.lmUI
{
    [ToolboxItemAttribute(true)]
    public class lmSliderFreq : System.Windows.Forms.UserControl
    {

        public lmSliderFreq()
        {
            InitializeComponent();
            Init();
            Relayout();
            // Focus on either child is forwarded under this control's identity, so a parent can
            // compare the sender against its slider instance.
            lmHSlider.GotFocus += new System.EventHandler(lmHSlider_GotFocus);
            upDownBox.GotFocus += new System.EventHandler(lmHSlider_GotFocus);
        }

        //获得焦点时，滑杆高亮
        public EventHandler GotFocusHandler;
        private EventHandler ValueChanged;

        private System.ComponentModel.IContainer components;
        private lmHSlider lmHSlider;
        private UpDownBox upDownBox;

        public void RegisterValueChanged(EventHandler handler)
        {
            ValueChanged += handler;
        }

        public void RemoveValueChanged(EventHandler handler)
        {
            ValueChanged -= handler;
        }

        private void Init()
        {
            lmHSlider.Maximum = 0;
            lmHSlider.Minimum = 0;

            //下面这两个事件必须在最后注册。否则在初始化List时即引发事件
            RegisterEvent();
        }

        public void BindingList(string[] list)
        {
            // Events are off while the list is rebound, so loading a new list does not report a
            // change.
            RemoveEvent();
            upDownBox.BindingList(list);
            lmHSlider.Minimum = 0;
            lmHSlider.Maximum = list.Length - 1;
            RegisterEvent();
        }

        private void RegisterEvent()
        {
            // Removing the handlers first means repeated calls never attach them twice.
            RemoveEvent();
            lmHSlider.ValueChanged += new System.EventHandler<System.EventArgs>(this.lmHSlider_ValueChanged);
            upDownBox.SelectedIndexChanged += new System.EventHandler<System.EventArgs>(this.UpDownBox_SelectedIndexChanged);
        }


        private void RemoveEvent()
        {
            lmHSlider.ValueChanged -= new System.EventHandler<System.EventArgs>(this.lmHSlider_ValueChanged);
            upDownBox.SelectedIndexChanged -= new System.EventHandler<System.EventArgs>(this.UpDownBox_SelectedIndexChanged);
        }

        private void lmHSlider_GotFocus(object sender, EventArgs e)
        {
            if (GotFocusHandler != null) GotFocusHandler.Invoke(this, EventArgs.Empty);
        }

        private void UpDownBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index outside the slider's range, such as -1 when nothing is selected, is
            // ignored.
            if (upDownBox.SelectedIndex < lmHSlider.Minimum || upDownBox.SelectedIndex > lmHSlider.Maximum)
            {
                return;
            }

            // The slider's handler is detached while it is moved, so ValueChanged fires only once,
            // from here.
            lmHSlider.ValueChanged -= new System.EventHandler<EventArgs>(lmHSlider_ValueChanged);
            lmHSlider.currIndex = upDownBox.SelectedIndex;
            if (ValueChanged != null) ValueChanged.Invoke(this, new lmSliderValueEventArgs(upDownBox.SelectedIndex));
            lmHSlider.ValueChanged += new System.EventHandler<System.EventArgs>(this.lmHSlider_ValueChanged);
        }


        //使用滑杆改变参数
        private void lmHSlider_ValueChanged(object sender, EventArgs e)
        {
            // The inequality check stops the loop when the slider was moved to match the box.
            if (upDownBox.SelectedIndex != lmHSlider.Value)
            {
                upDownBox.currIndex = (short)lmHSlider.Value;
                if (ValueChanged != null) ValueChanged.Invoke(this, new lmSliderValueEventArgs(upDownBox.currIndex));
            }
        }

        public short currIndex
        {
            get
            {
                // This can return -1 before any entry has been selected.
                return upDownBox.SelectedIndex;
            }
            set
            {
                if (upDownBox.list == null) return;
                // The index is clamped into the list. For example, with 31 entries, 40 becomes 30.
                value = lmUtility.lmUtility.ConstrainValue(value, 0, (short)(upDownBox.list.Length - 1));
                upDownBox.currIndex = value;
                lmHSlider.currIndex = value;
            }
        }

        public int maxIndex
        {
            get
            {
                return lmHSlider.Maximum;
            }
        }

        public bool Focused
        {
            get
            {
                return lmHSlider.Focused || upDownBox.Focused;
            }
            set
            {
                // Any assignment moves focus to the track bar when neither part has it. The
                // assigned value is not read.
                if (this.Focused == false) lmHSlider.Focus();
            }
        }

        private void upDownBox_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Left steps the box down and Right steps it up, and the key is consumed so it
                // does not also move focus.
                case Keys.Left:
                    DoDown();
                    e.Handled = true;
                    break;
                case Keys.Right:
                    DoUp();
                    e.Handled = true;
                    break;
                default:

                    break;
            }
        }
        private void DoDown()
        {
            upDownBox.DoDown();
        }
        private void DoUp()
        {
            upDownBox.DoUp();
        }

        public void Max()
        {
            // This sets the raw track bar value. If events are registered, the box follows through
            // lmHSlider_ValueChanged.
            lmHSlider.Value = lmHSlider.Maximum;
        }

        #region 布局
        protected void Relayout()
        {
            lmHSlider.Width = upDownBox.Location.X - lmHSlider.Location.X;
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Relayout();
        }
        #endregion 布局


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
            upDownBox = new renbeRen.lmUI.Controls.UpDownBox();
            lmHSlider = new renbeRen.lmUI.Controls.lmHSlider();
            SuspendLayout();
            // 
            // upDownBox
            // 
            upDownBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            upDownBox.BackColor = Color.White;
            upDownBox.currIndex = -1;
            upDownBox.Font = new Font("Open Sans", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            upDownBox.Location = new Point(120, 1);
            upDownBox.Name = "upDownBox";
            upDownBox.SelectedIndex = -1;
            upDownBox.Size = new Size(78, 24);
            upDownBox.TabIndex = 3;
            // 
            // lmHSlider
            // 
            lmHSlider.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            lmHSlider.BackColor = Color.Transparent;
            lmHSlider.currIndex = 0;
            lmHSlider.LargeChange = 1;
            lmHSlider.Location = new Point(1, 4);
            lmHSlider.Name = "lmHSlider";
            lmHSlider.Orientation = Orientation.Vertical;
            lmHSlider.Size = new Size(120, 16);
            lmHSlider.TabIndex = 1;
            lmHSlider.TickFrequency = 0;
            lmHSlider.TickStyle = TickStyle.Both;
            lmHSlider.Value = 0;
            // 
            // lmSliderFreq
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(upDownBox);
            Controls.Add(lmHSlider);
            Name = "lmSliderFreq";
            Size = new Size(199, 26);
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
