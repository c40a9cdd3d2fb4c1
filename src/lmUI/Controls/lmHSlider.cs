/*
 * The input parts the sliders and band editors are built from. lmHSlider is a drawn track bar,
 * horizontal when it is wider than high and vertical otherwise, that highlights its thumb while
 * focused; setting Value raises ValueChanged. lmSliderGain is the vertical gain slider of a band,
 * indexing the gain table. UpDownBox steps through a bound string list. The lmNud boxes show a
 * table entry of lmEQData and step by index; only the user's edits raise lmValueChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using lmEQ;

namespace renbeRen.lmUI.Controls
{
    public class lmHSlider : Control
    {
        private int minimum;
        private int maximum = 10;
        private int value;
        private bool dragging;

        public event EventHandler<EventArgs> ValueChanged;

        public lmHSlider()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            TabStop = true;
            SmallChange = 1;
            LargeChange = 1;
        }

        public int SmallChange { get; set; }
        public int LargeChange { get; set; }
        public Orientation Orientation { get; set; }
        public TickStyle TickStyle { get; set; }
        public int TickFrequency { get; set; }

        public int Minimum
        {
            get { return minimum; }
            set
            {
                minimum = value;
                if (maximum < minimum) maximum = minimum;
                if (this.value < minimum) Value = minimum;
                Invalidate();
            }
        }

        public int Maximum
        {
            get { return maximum; }
            set
            {
                maximum = value;
                if (minimum > maximum) minimum = maximum;
                if (this.value > maximum) Value = maximum;
                Invalidate();
            }
        }

        public int Value
        {
            get { return value; }
            set
            {
                int v = Math.Max(minimum, Math.Min(maximum, value));
                if (v == this.value) return;
                this.value = v;
                Invalidate();
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The position counted from Minimum.
        /// </summary>
        public int currIndex
        {
            get { return value - minimum; }
            set { Value = value + minimum; }
        }

        private bool Horizontal
        {
            get { return Width >= Height; }
        }

        private Rectangle ThumbRect()
        {
            int range = Math.Max(1, maximum - minimum);
            if (Horizontal)
            {
                int x = (Width - 10) * (value - minimum) / range;
                return new Rectangle(x, 0, 10, Height - 1);
            }
            int y = (Height - 10) * (maximum - value) / range;
            return new Rectangle(0, y, Width - 1, 10);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Color track = Enabled ? Color.FromArgb(160, 160, 160) : Color.FromArgb(210, 210, 210);
            Rectangle thumb = ThumbRect();
            using (Brush b = new SolidBrush(track))
            {
                if (Horizontal)
                    g.FillRectangle(b, 5, Height / 2 - 2, Width - 10, 4);
                else
                    g.FillRectangle(b, Width / 2 - 2, 5, 4, Height - 10);
            }
            // On a panel of the theme colour the thumb is drawn white, so that it can be seen.
            Control back = this;
            while (back.BackColor.A < 255 && back.Parent != null) back = back.Parent;
            Color theme = SkinManager.CurrentSkin.ThemeColor;
            Color thumbColor = !Enabled ? Color.Silver : Focused ? Color.FromArgb(255, 140, 0)
                : back.BackColor.ToArgb() == theme.ToArgb() ? Color.White : theme;
            using (Brush b = new SolidBrush(thumbColor))
                g.FillRectangle(b, thumb);
        }

        private void MoveTo(Point p)
        {
            int range = maximum - minimum;
            double share = Horizontal ? (p.X - 5) / (double)Math.Max(1, Width - 10) : 1 - (p.Y - 5) / (double)Math.Max(1, Height - 10);
            Value = minimum + (int)Math.Round(Math.Max(0, Math.Min(1, share)) * range);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            dragging = true;
            MoveTo(e.Location);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging) MoveTo(e.Location);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Value += e.Delta > 0 ? SmallChange : -SmallChange;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Up) Value += SmallChange;
            else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Down) Value -= SmallChange;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }
    }

    /// <summary>
    /// A band's vertical gain slider over the gain table.
    /// </summary>
    public class lmSliderGain : lmHSlider
    {
        public lmSliderGain()
        {
            Minimum = 0;
            Maximum = lmEQBaseData.maxGainIndex;
        }

        public new short currIndex
        {
            get { return (short)base.currIndex; }
            set { base.currIndex = value; }
        }

        public void lmSliderGain_MouseWheel(object sender, MouseEventArgs e)
        {
            Value += e.Delta > 0 ? 1 : -1;
        }
    }

    /// <summary>
    /// Shows one entry of a bound list and steps through it with its arrows, the wheel or the Up
    /// and Down keys. SelectedIndex raises SelectedIndexChanged; currIndex sets it quietly.
    /// </summary>
    public class UpDownBox : Control
    {
        public string[] list;
        private short selectedIndex = -1;

        public event EventHandler<EventArgs> SelectedIndexChanged;

        public UpDownBox()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            TabStop = true;
        }

        public void BindingList(string[] items)
        {
            list = items;
            selectedIndex = (short)(items.Length > 0 ? 0 : -1);
            Invalidate();
        }

        public short SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value == selectedIndex) return;
                currIndex = value;
                if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        public short currIndex
        {
            get { return selectedIndex; }
            set
            {
                if (list == null || list.Length == 0)
                    selectedIndex = -1;
                else
                    selectedIndex = lmUtility.lmUtility.ConstrainValue(value, 0, (short)(list.Length - 1));
                Invalidate();
            }
        }

        public void DoUp()
        {
            if (list != null && selectedIndex < list.Length - 1) SelectedIndex = (short)(selectedIndex + 1);
        }

        public void DoDown()
        {
            if (selectedIndex > 0) SelectedIndex = (short)(selectedIndex - 1);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(Enabled ? BackColor : Color.FromArgb(235, 235, 235));
            Color line = Focused ? Color.FromArgb(255, 140, 0) : Color.Gray;
            using (Pen pen = new Pen(line))
                g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            string text = list != null && selectedIndex >= 0 ? list[selectedIndex] : "";
            Rectangle textRect = new Rectangle(0, 0, Width - 14, Height);
            TextRenderer.DrawText(g, text, Font, textRect, Enabled ? ForeColor : Color.Gray, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            int x = Width - 11, mid = Height / 2;
            using (Brush b = new SolidBrush(line))
            {
                g.FillPolygon(b, new Point[] { new Point(x, mid - 3), new Point(x + 8, mid - 3), new Point(x + 4, 2) });
                g.FillPolygon(b, new Point[] { new Point(x, mid + 3), new Point(x + 8, mid + 3), new Point(x + 4, Height - 3) });
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.X < Width - 14) return;
            if (e.Y < Height / 2) DoUp(); else DoDown();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (e.Delta > 0) DoUp(); else DoDown();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Up) DoUp();
            else if (e.KeyCode == Keys.Down) DoDown();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }
    }

    /// <summary>
    /// A box over one lmEQData table: the arrows and the wheel step the index, a typed value picks
    /// the nearest entry.
    /// </summary>
    public abstract class lmNud : NumericUpDown
    {
        private short index;
        private bool showing;

        public event EventHandler lmValueChanged;

        protected abstract double[] Table { get; }

        protected virtual bool LogScale
        {
            get { return true; }
        }

        public short currIndex
        {
            get { return index; }
            set
            {
                index = lmUtility.lmUtility.ConstrainValue(value, 0, (short)(Table.Length - 1));
                ShowIndex();
            }
        }

        private void ShowIndex()
        {
            showing = true;
            Value = Math.Max(Minimum, Math.Min(Maximum, (decimal)Table[index]));
            showing = false;
        }

        private void Step(int delta)
        {
            short next = lmUtility.lmUtility.ConstrainValue((short)(index + delta), 0, (short)(Table.Length - 1));
            if (next == index) return;
            index = next;
            ShowIndex();
            if (lmValueChanged != null) lmValueChanged(this, EventArgs.Empty);
        }

        public override void UpButton()
        {
            Step(1);
        }

        public override void DownButton()
        {
            Step(-1);
        }

        public void lmNud_MouseWheel(object sender, MouseEventArgs e)
        {
            Step(e.Delta > 0 ? 1 : -1);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (showing) return;
            short nearest = lmEQData.NearestIndex(Table, (double)Value, LogScale);
            Step(nearest - index);
            ShowIndex();
        }
    }

    public class lmNudGain : lmNud
    {
        protected override double[] Table { get { return lmEQData.GetInstance().gain; } }
        protected override bool LogScale { get { return false; } }
    }

    public class lmNudFreq : lmNud
    {
        protected override double[] Table { get { return lmEQData.GetInstance().frequency; } }
    }

    public class lmNudQValue : lmNud
    {
        protected override double[] Table { get { return lmEQData.GetInstance().Q; } }
    }

    public class lmNudSValue : lmNud
    {
        protected override double[] Table { get { return lmEQData.GetInstance().S; } }
    }
}
