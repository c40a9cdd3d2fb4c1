/*
 * The shared panels of the main window and the parts the pages pick from: the work mode panel
 * (Manual/Auto, Sing/Disco), the EQ reset and pass panel, the caption bar of the borderless main
 * window, a band's filter type switch, the skin colour, and the data of the combo boxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using lmCore;
using lmEQ;
using lmUtility;
using renbeRen.lmUI.Controls;

namespace renbeRen.lmUI
{
    /// <summary>
    /// Holds the theme colour that lmEQTypeSelect paints with.
    /// </summary>
    public class lmSkin
    {
        public Color ThemeColor = Color.FromArgb(0, 51, 153);
    }

    public static class SkinManager
    {
        /// <summary>
        /// One shared skin for the whole program. lmEQTypeSelect reads its colour on each paint, so
        /// a new colour shows on the next repaint.
        /// </summary>
        public static lmSkin CurrentSkin = new lmSkin();
    }

    /// <summary>
    /// Work mode and work select. A click tells the shown page (one handler, replaced on each
    /// register) and then the work mode listeners; setting the properties from code tells no one.
    /// </summary>
    public class EQModePanel : UserControl
    {
        /// <summary>
        /// Manual and Auto share one inner panel, and Sing and Disco share another. Checking a
        /// button therefore unchecks only its partner, and the two choices stay independent.
        /// </summary>
        private lmRdoButton rdoManual, rdoAuto, rdoSing, rdoDisco;
        /// <summary>
        /// Holds a single handler for the shown page, and each register replaces it.
        /// </summary>
        private EventHandler eqModeChanged;
        /// <summary>
        /// A multicast handler that grows on each register. Registering the same handler twice
        /// makes it run twice per click.
        /// </summary>
        private EventHandler workModeChanged;
        /// <summary>
        /// True only while SetQuietly checks a button. It makes rdo_CheckedChanged raise nothing.
        /// </summary>
        private bool quiet;

        public EQModePanel()
        {
            SuspendLayout();
            // AddRadio is given a new Panel for the first button of each pair. The second button
            // reuses that button's Parent, which groups the pair.
            rdoManual = AddRadio("rdoManual", "Manual", 0, new Panel());
            rdoAuto = AddRadio("rdoAuto", "Auto", 90, rdoManual.Parent);
            rdoSing = AddRadio("rdoSing", "Sing", 0, new Panel());
            rdoDisco = AddRadio("rdoDisco", "Disco", 90, rdoSing.Parent);
            // The Manual/Auto group sits at x 0 and the Sing/Disco group at x 200, each 190 px
            // wide with buttons at x 0 and 90.
            rdoManual.Parent.SetBounds(0, 0, 190, 24);
            rdoSing.Parent.SetBounds(200, 0, 190, 24);
            Controls.Add(rdoManual.Parent);
            Controls.Add(rdoSing.Parent);
            AutoScaleMode = AutoScaleMode.None;
            Size = new Size(389, 24);
            ResumeLayout(false);
            // Both handlers are still null here, so the default Manual and Sing selection reaches
            // no one.
            rdoManual.Checked = true;
            rdoSing.Checked = true;
        }

        private lmRdoButton AddRadio(string name, string text, int x, Control parent)
        {
            lmRdoButton rdo = new lmRdoButton();
            rdo.Name = name;
            rdo.Text = text;
            rdo.Location = new Point(x, 1);
            rdo.Size = new Size(88, 22);
            rdo.CheckedChanged += new EventHandler(rdo_CheckedChanged);
            parent.Controls.Add(rdo);
            return rdo;
        }

        public void RegisterEQModeChangedHandler(EventHandler handler)
        {
            eqModeChanged = handler;
        }

        public void RegisterWorkModeChangedHandler(EventHandler handler)
        {
            workModeChanged += handler;
        }

        public lmWorkMode workMode
        {
            get { return rdoAuto.Checked ? lmWorkMode.Auto : lmWorkMode.Manual; }
            set { SetQuietly(value == lmWorkMode.Auto ? rdoAuto : rdoManual); }
        }

        public lmWorkSelect workSelect
        {
            get { return rdoDisco.Checked ? lmWorkSelect.Disco : lmWorkSelect.Sing; }
            set { SetQuietly(value == lmWorkSelect.Disco ? rdoDisco : rdoSing); }
        }

        /// <summary>
        /// Disables or enables the whole Sing/Disco group at once, through the panel the pair
        /// shares.
        /// </summary>
        public bool disabledWorkSelect
        {
            get { return !rdoSing.Parent.Enabled; }
            set { rdoSing.Parent.Enabled = !value; }
        }

        /// <summary>
        /// Both the partner's unchecking and this button's checking raise CheckedChanged. The quiet
        /// flag silences the checked one, and the handler ignores unchecked buttons anyway.
        /// </summary>
        private void SetQuietly(RadioButton rdo)
        {
            quiet = true;
            rdo.Checked = true;
            quiet = false;
        }

        private void rdo_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            // A click raises CheckedChanged twice, once for the button turning off and once for
            // the one turning on. Only the one turning on goes on, so each click is reported once.
            if (quiet || !rdo.Checked) return;
            // Any sender that is not Manual, Auto or Sing maps to Disco; only these four buttons
            // are wired here.
            EQModeOption option = rdo == rdoManual ? EQModeOption.Manual : rdo == rdoAuto ? EQModeOption.Auto
                : rdo == rdoSing ? EQModeOption.Sing : EQModeOption.Disco;
            EQModeOptionEventArgs args = new EQModeOptionEventArgs(option);
            if (eqModeChanged != null) eqModeChanged(this, args);
            // The shown page hears of the change first, then the work mode listeners, both with
            // the same args.
            if (workModeChanged != null) workModeChanged(this, args);
        }
    }

    /// <summary>
    /// EQ reset and EQ pass of the shown page (one handler, replaced on each register), raised as
    /// EQOptionEventArgs Reset, Pass or Unpass.
    /// </summary>
    public class EQResetAndPassPanel : UserControl
    {
        private lmButton btnReset;
        private CheckBox chkPass;
        private EventHandler eqOperate;
        /// <summary>
        /// True only while isPass sets the check box, so chkPass_CheckedChanged skips the event.
        /// </summary>
        private bool quiet;

        public EQResetAndPassPanel()
        {
            btnReset = new lmButton();
            chkPass = new CheckBox();
            SuspendLayout();
            btnReset.Name = "btnEQReset";
            btnReset.Text = "EQ Reset";
            btnReset.SetBounds(0, 1, 82, 22);
            btnReset.Click += new EventHandler(btnReset_Click);
            chkPass.Name = "chkEQPass";
            chkPass.Text = "EQ Pass";
            // A check box drawn as a toggle button. While checked it is coloured orange.
            chkPass.Appearance = Appearance.Button;
            chkPass.FlatStyle = FlatStyle.Flat;
            chkPass.TextAlign = ContentAlignment.MiddleCenter;
            chkPass.SetBounds(88, 1, 82, 22);
            chkPass.CheckedChanged += new EventHandler(chkPass_CheckedChanged);
            Controls.Add(btnReset);
            Controls.Add(chkPass);
            AutoScaleMode = AutoScaleMode.None;
            Size = new Size(171, 24);
            ResumeLayout(false);
        }

        public void RegisterEQOperateHandler(EventHandler handler)
        {
            // Replaces the previous handler, so only the page that registered last is told of
            // reset and pass.
            eqOperate = handler;
        }

        public bool isPass
        {
            get { return chkPass.Checked; }
            set
            {
                quiet = true;
                chkPass.Checked = value;
                quiet = false;
                // The colour is set here too, because setting the value the box already has raises
                // no CheckedChanged.
                chkPass.BackColor = value ? Color.FromArgb(255, 140, 0) : Color.Transparent;
            }
        }

        /// <summary>
        /// Disables both controls together, and the getter reads only the reset button. Both stay
        /// equal as long as they are set only through this property.
        /// </summary>
        public bool disabled
        {
            get { return !btnReset.Enabled; }
            set
            {
                btnReset.Enabled = !value;
                chkPass.Enabled = !value;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Raised on every click, whatever the pass state; there is no state to check.
            if (eqOperate != null) eqOperate(this, new EQOptionEventArgs(lmEQOptions.Reset));
        }

        private void chkPass_CheckedChanged(object sender, EventArgs e)
        {
            chkPass.BackColor = chkPass.Checked ? Color.FromArgb(255, 140, 0) : Color.Transparent;
            // The colour follows every change, quiet or not. Pass or Unpass is chosen from the new
            // checked state.
            if (!quiet && eqOperate != null) eqOperate(this, new EQOptionEventArgs(chkPass.Checked ? lmEQOptions.Pass : lmEQOptions.Unpass));
        }
    }

    /// <summary>
    /// The caption bar of the borderless main window: it shows the window's text, moves the
    /// window when dragged and has minimise and close buttons.
    /// </summary>
    public class lmCaption : UserControl
    {
        private Form mainForm;
        private Point dragStart;
        private bool dragging;
        private Button btnClose, btnMin;

        /// <summary>
        /// The close and minimise buttons do nothing until BindMainForm has given them a form.
        /// </summary>
        public lmCaption()
        {
            btnClose = CaptionButton("btnClose", "\u2715");
            btnMin = CaptionButton("btnMin", "\u2013");
            btnClose.Click += delegate { if (mainForm != null) mainForm.Close(); };
            btnMin.Click += delegate { if (mainForm != null) mainForm.WindowState = FormWindowState.Minimized; };
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        private Button CaptionButton(string name, string text)
        {
            Button btn = new Button();
            btn.Name = name;
            btn.Text = text;
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 0;
            btn.ForeColor = Color.White;
            btn.BackColor = Color.Transparent;
            btn.Size = new Size(36, 28);
            btn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Controls.Add(btn);
            return btn;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The base constructor can cause a resize before this constructor has made the
            // buttons, so a null button means there is nothing to place yet.
            if (btnClose == null) return;
            // Keeps the buttons at the right edge: close 40 px from it and minimise 80 px from it.
            btnClose.Location = new Point(Width - 40, 4);
            btnMin.Location = new Point(Width - 80, 4);
        }

        public void BindMainForm(Form form)
        {
            mainForm = form;
        }

        public override string Text
        {
            get { return base.Text; }
            // Repaints so the new caption text shows at once.
            set { base.Text = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Font font = new Font("Open Sans", 16F, FontStyle.Regular, GraphicsUnit.Pixel))
                TextRenderer.DrawText(e.Graphics, Text, font, new Rectangle(12, 0, Width - 100, Height), Color.White,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only a left press starts a drag. dragStart is the press point in this control's
            // coordinates.
            dragging = e.Button == MouseButtons.Left;
            dragStart = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging && mainForm != null)
                mainForm.Location = new Point(mainForm.Left + e.X - dragStart.X, mainForm.Top + e.Y - dragStart.Y);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }
    }

    /// <summary>
    /// A band's filter type: peaking, low shelf or high shelf, one above the other. A click sets the
    /// bound band's type and raises the change.
    /// </summary>
    public class lmEQTypeSelect : UserControl
    {
        /// <summary>
        /// The paint and click code treat the row at index i as the lmEQType whose value is i.
        /// </summary>
        private static readonly string[] Names = { "PK", "LS", "HS" };
        private lmEQType eqType;
        /// <summary>
        /// The band whose type a click changes. It stays null until BindingEQ, and until then a
        /// click only changes the display.
        /// </summary>
        private lmEQ.lmEQ eq;
        private EventHandler typeChanged;

        public lmEQTypeSelect()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Font = new Font(FontFamily.GenericSansSerif, 7F);
        }

        public void RegisterEQTypeChangedHandler(EventHandler handler)
        {
            typeChanged += handler;
        }

        public void BindingEQ(lmEQ.lmEQ band)
        {
            eq = band;
            // Shows the band's current type without writing it back or raising a change.
            type = band.type;
        }

        public lmEQType type
        {
            get { return eqType; }
            // Only stores the type and repaints. It changes neither the bound band nor tells any
            // listener.
            set { eqType = value; Invalidate(); }
        }

        private int CellHeight
        {
            // One third of the height, but at least 1, so OnMouseDown never divides by zero. A
            // height of 60 gives 20, and a height of 2 gives 1.
            get { return Math.Max(1, Height / Names.Length); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            for (int i = 0; i < Names.Length; i++)
            {
                // Each row is 2 px shorter than its cell, which leaves a gap between rows. With a
                // 20 px cell, row 1 spans y 20 to 38.
                Rectangle r = new Rectangle(0, i * CellHeight, Width - 1, CellHeight - 2);
                bool selected = (int)eqType == i;
                // Grey is used when the control is disabled; otherwise the skin's theme colour.
                Color theme = Enabled ? SkinManager.CurrentSkin.ThemeColor : Color.Gray;
                if (selected)
                {
                    using (Brush b = new SolidBrush(theme))
                        e.Graphics.FillRectangle(b, r);
                }
                using (Pen pen = new Pen(theme))
                    e.Graphics.DrawRectangle(pen, r);
                TextRenderer.DrawText(e.Graphics, Names[i], Font, r, selected ? Color.White : theme,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // The row comes from the click height, capped at the last row for the leftover pixels
            // when the height is not a multiple of three. With a height of 62 the cell is 20, and
            // a click at y 61 gives 3, which is capped to 2 (HS).
            lmEQType clicked = (lmEQType)Math.Min(Names.Length - 1, e.Y / CellHeight);
            // Clicking the type already selected changes nothing and raises nothing.
            if (clicked == eqType) return;
            type = clicked;
            // The band is updated before listeners are told, so they read the new type from it.
            if (eq != null) eq.type = clicked;
            if (typeChanged != null) typeChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The items of a combo box, shown by Text and read back by Value.
    /// </summary>
    public class lmComboBoxDT
    {
        public class Item
        {
            public string Text { get; set; }
            public object Value { get; set; }
        }

        /// <summary>
        /// Filled by the subclass constructors. Each control bound later gets a copy of it.
        /// </summary>
        protected List<Item> items = new List<Item>();

        protected void AddList(string[] texts)
        {
            for (short i = 0; i < texts.Length; i++)
                items.Add(new Item { Text = texts[i], Value = i });
        }

        public void BindListControl(ListControl control)
        {
            // These names match Item's Text and Value properties.
            control.DisplayMember = "Text";
            control.ValueMember = "Value";
            // Each control gets its own list. Two combo boxes bound from the same instance
            // therefore keep separate positions in one BindingContext.
            control.DataSource = new List<Item>(items);
        }
    }

    /// <summary>
    /// In this class and the ones below, an item's Value is the index of its text in the shared
    /// array it was built from.
    /// </summary>
    public class hpfDT : lmComboBoxDT
    {
        public hpfDT() { AddList(lmOutputBase.OUTPUT_HPFFreqs); }
    }

    public class lpfDT : lmComboBoxDT
    {
        public lpfDT() { AddList(lmOutputBase.OUTPUT_LPFFreqs); }
    }

    public class lmFQValuesDT : lmComboBoxDT
    {
        public lmFQValuesDT() { AddList(lmOutputBase.OUTPUT_FQs); }
    }

    public class effectHPFDT : lmComboBoxDT
    {
        public effectHPFDT() { AddList(lmEchoEffect.EFFECT_HPFFreqs); }
    }

    public class effectLPFDT : lmComboBoxDT
    {
        public effectLPFDT() { AddList(lmEchoEffect.EFFECT_LPFFreqs); }
    }

    /// <summary>
    /// The filter modes, in lmFMode order, so an item's index is its mode.
    /// </summary>
    public class lmFModeDT : lmComboBoxDT
    {
        public lmFModeDT()
        {
            foreach (lmFMode mode in Enum.GetValues(typeof(lmFMode)))
                items.Add(new Item { Text = mode.ToString().Replace('_', ' '), Value = mode });
        }
    }
}

namespace renbeRen.lmUI.SliderParts
{
    public class micfsDT : lmComboBoxDT
    {
        public micfsDT() { AddList(lmMICModule.MIC_FBEs); }
    }

    public class noiseGateDT : lmComboBoxDT
    {
        /// <summary>
        /// Off has Value 0, and each later level follows in order, so -80dB has Value 1 and -40dB
        /// has Value 5.
        /// </summary>
        public noiseGateDT() { AddList(new string[] { "Off", "-80dB", "-70dB", "-60dB", "-50dB", "-40dB" }); }
    }

    public class micHPFDT : lmComboBoxDT
    {
        public micHPFDT() { AddList(lmMICModule.MIC_HPFFreqs); }
    }
}
