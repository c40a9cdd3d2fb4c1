/*
 * Provides two Windows Forms user controls: an editor for one equalizer band and a column of
 * captions for it. lmEQParam holds a bound lmEQ object, and BindingEQ copies the band's indices
 * into the gain, frequency, Q and S inputs while their change handlers are detached. Edits from
 * those inputs go through EQValueChanged, which mirrors gain between the slider and the box,
 * writes the indices back into the band and raises ValueChanged. Child focus and filter-type
 * switches raise FocusChanged. The mouse wheel and the Left and Right keys are routed to the
 * inputs, and the filter type decides whether the Q box or the S box is visible.
 */
using System;
using System.Windows.Forms;
using lmEQ;
using renbeRen.lmUI.Controls;
using lmUtility;

namespace renbeRen.lmUI
{
    public class lmEQParam : UserControl
    {
        /// <summary>
        /// Private delegate that serves as the value-change event; subscribers attach through
        /// RegisterValueChanged and receive an EQChangedEventArgs built from the current EQ.
        /// </summary>
        private EventHandler ValueChanged;


        /// <summary>
        /// The band this panel edits. Set by BindingEQ; currQIndex and ActiveEQ(EQValueType) read
        /// its type to choose between the Q and S inputs.
        /// </summary>
        public lmEQ.lmEQ EQ;

        public lmEQParam()
        {
            InitializeComponent();
            this.BackColor = System.Drawing.Color.Transparent;

            this.RegisterEvent();

            // The type selector raises this when the filter type changes, so EQTypeChanged can
            // swap the Q and S boxes.
            this.lmEQTypeSelect.RegisterEQTypeChangedHandler(new EventHandler(EQTypeChanged));

           this.MouseWheel += new MouseEventHandler(lmEQParam_MouseWheel);
        }



        /// <summary>
        /// Forwards the wheel to whichever input has focus. If no direct child has focus, the gain
        /// box takes it first, so a wheel over an idle panel changes gain. When the type selector
        /// or the index label has focus, the wheel does nothing.
        /// </summary>
        void lmEQParam_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!this.isFocused)
                this.NudGain.Focus();

            if (this.NudGain.Focused)
                this.NudGain.lmNud_MouseWheel(sender, e);
            else if (this.NudFreq.Focused)
                this.NudFreq.lmNud_MouseWheel(sender, e);
            else if (this.NudQValue.Focused)
                this.NudQValue.lmNud_MouseWheel(sender, e);
            else if (this.NudSValue.Focused)
                this.NudSValue.lmNud_MouseWheel(sender, e);
            else if (this.SliderGain.Focused)
                this.SliderGain.lmSliderGain_MouseWheel(sender, e);
        }


        private void lmEQParam_Load(object sender, EventArgs e)
        {
            // Mono raises Load again each time the page is attached anew; this runs once.
            this.Load -= lmEQParam_Load;
            // Focus hooks are attached at Load rather than in the constructor, so FocusChanged
            // starts firing once the control has loaded.
            this.RegisterGotFocus(new EventHandler(this.EQGotFocus));

            this.Click += new EventHandler(lmEQParam_Click);
            // Clicking the index label acts like clicking the panel background, so it also moves
            // focus into the gain box.
            this.labelIndex.Click += new EventHandler(lmEQParam_Click);
        }

        /// <summary>
        /// True when any direct child reports Focused. Nested controls inside a child are not
        /// searched.
        /// </summary>
        bool isFocused
        {
            get
            {
                foreach (Control ctl in Controls)
                {
                    if (ctl.Focused)
                        return true;
                }
                return false;
            }
        }

        private void lmEQParam_Click(object sender, EventArgs e)
        {
            if (!this.isFocused)
                this.NudGain.Focus();
        }

        public void RegisterFocusChanged(EventHandler handler)
        {
            // Adds to a private delegate rather than a public event, so callers subscribe only
            // through these Register and Remove pairs.
            FocusChanged += handler;
        }

        public void RemoveFocusChanged(EventHandler handler)
        {
            FocusChanged -= handler;
        }

        public void RegisterValueChanged(EventHandler handler)
        {
            ValueChanged += handler;
        }
        public void RemoveValueChanged(EventHandler handler)
        {
            ValueChanged -= handler;
        }

        private EventHandler FocusChanged;

        /// <summary>
        /// Attached to the child inputs' GotFocus in lmEQParam_Load, so any of them getting focus
        /// tells listeners which band is now current.
        /// </summary>
        private void EQGotFocus(object sender, EventArgs e)
        {
            if (this.FocusChanged != null)
                this.FocusChanged.Invoke(this, new lmUtility.EQChangedEventArgs(this.EQ));
        }

        /// <summary>
        /// The sender is cast to lmEQTypeSelect, so only that selector should raise this handler.
        /// The matching coefficient box is shown and focused and the other one is hidden.
        /// Focusing the box may already raise FocusChanged through its GotFocus; the closing
        /// FocusChanged follows ValueChanged, so listeners end on the new type's band.
        /// </summary>
        private void EQTypeChanged(object sender, EventArgs e)
        {
            var typeSelect = sender as lmEQTypeSelect;
            if (typeSelect.type == lmEQType.Peaking)
            {
                NudQValue.Visible = true;
                NudQValue.Focus();

                NudSValue.Visible = false;
            }
            else
            {
                NudSValue.Visible = true;
                NudSValue.Focus();

                NudQValue.Visible = false;
            }

            if (this.ValueChanged != null)
                ValueChanged.Invoke(this, new lmUtility.EQChangedEventArgs(this.EQ));

            if (this.FocusChanged != null)
                this.FocusChanged.Invoke(this, new lmUtility.EQChangedEventArgs(this.EQ));

        }

        private void EQLostFocus(object sender, EventArgs e)
        {
        }

        #region  RegisterEvent
        /// <summary>
        /// Attaches one handler to the GotFocus events of the listed inputs and the index label.
        /// RemoveGotFocus detaches the same set.
        /// </summary>
        private void RegisterGotFocus(EventHandler handler)
        {
            this.NudGain.GotFocus += handler;
            this.NudFreq.GotFocus += handler;
            this.NudQValue.GotFocus += handler;
            this.NudSValue.GotFocus += handler;
            this.SliderGain.GotFocus += handler;

            this.labelIndex.GotFocus += handler;
        }


        private void RemoveGotFocus(EventHandler handler)
        {
            this.NudGain.GotFocus -= handler;
            this.NudFreq.GotFocus -= handler;
            this.NudQValue.GotFocus -= handler;
            this.NudSValue.GotFocus -= handler;
            this.SliderGain.GotFocus -= handler;

            this.labelIndex.GotFocus -= handler;
        }


        /// <summary>
        /// Mirrors RegisterGotFocus for LostFocus. It is paired with RemoveLostFocus.
        /// </summary>
        private void RegisterLostFocus(EventHandler handler)
        {
            this.NudGain.LostFocus += handler;
            this.NudFreq.LostFocus += handler;
            this.NudQValue.LostFocus += handler;
            this.NudSValue.LostFocus += handler;
            this.SliderGain.LostFocus += handler;

            this.labelIndex.LostFocus += handler;
        }


        private void RemoveLostFocus(EventHandler handler)
        {
            this.NudGain.LostFocus -= handler;
            this.NudFreq.LostFocus -= handler;
            this.NudQValue.LostFocus -= handler;
            this.NudSValue.LostFocus -= handler;
            this.SliderGain.LostFocus -= handler;

            this.labelIndex.LostFocus -= handler;
        }
        #endregion



        /// <summary>
        /// Write-only. It only forwards the highlight state to the index label and does not move
        /// focus.
        /// </summary>
        public bool active
        {
            set
            {
                this.labelIndex.active = value;
            }
        }

        public void ActiveEQ()
        {
            this.NudGain.Focus();
        }

        /// <summary>
        /// Gain and Freq map to their own boxes. Any other value falls through to the Q box or the
        /// S box depending on EQ.type, so that branch needs EQ to be bound.
        /// </summary>
        public void ActiveEQ(EQValueType eqValueType)
        {

            if (eqValueType == EQValueType.Gain)
                this.NudGain.Focus();
            else if (eqValueType == EQValueType.Freq)
                this.NudFreq.Focus();
            else if (this.EQ.type == lmEQType.Peaking)
                this.NudQValue.Focus();
            else
                NudSValue.Focus();
        }

        /// <summary>
        /// The change handlers are detached while the indices are copied, so any change event the
        /// inputs raise during the copy does not reach EQValueChanged. That keeps the band from
        /// being written back and stops a spurious ValueChanged. The slider and the gain box both
        /// get gainIndex here, so they start in step.
        /// </summary>
        public void BindingEQ(lmEQ.lmEQ eq)
        {
            this.EQ = eq;
            this.RemoveEvent();

            this.NudFreq.currIndex = eq.freqIndex;
            this.NudGain.currIndex = eq.gainIndex;
            this.SliderGain.currIndex = eq.gainIndex;
            this.NudQValue.currIndex = eq.QIndex;
            this.NudSValue.currIndex = eq.SIndex;
            this.lmEQTypeSelect.BindingEQ(eq);


            this.RegisterEvent();

            // Visibility is set here as well as in EQTypeChanged, because binding a band does not
            // pass through the type-change handler.
            if (eq.type == lmEQType.Peaking)
            {
                NudSValue.Visible = false;
                NudQValue.Visible = true;
            }
            else
            {
                NudSValue.Visible = true;
                this.NudQValue.Visible = false;
            }

            this.labelIndex.EQIndex = eq.index;
        }



        /// <summary>
        /// Subscribes EQValueChanged to all five inputs. It must be balanced with RemoveEvent, or
        /// the handler runs more than once per change.
        /// </summary>
        private void RegisterEvent()
        {
            this.NudGain.lmValueChanged += new EventHandler(EQValueChanged);
            this.SliderGain.ValueChanged += new EventHandler<EventArgs>(EQValueChanged);
            this.NudFreq.lmValueChanged += new EventHandler(EQValueChanged);
            this.NudQValue.lmValueChanged += new EventHandler(EQValueChanged);
            this.NudSValue.lmValueChanged += new EventHandler(EQValueChanged);
        }

        /// <summary>
        /// Removing with a new delegate instance still works, because delegates compare equal when
        /// their target and method match.
        /// </summary>
        private void RemoveEvent()
        {
            this.NudGain.lmValueChanged -= new EventHandler(EQValueChanged);
            this.SliderGain.ValueChanged -= new EventHandler<EventArgs>(EQValueChanged);
            this.NudFreq.lmValueChanged -= new EventHandler(EQValueChanged);
            this.NudQValue.lmValueChanged -= new EventHandler(EQValueChanged);
            this.NudSValue.lmValueChanged -= new EventHandler(EQValueChanged);
        }


        /// <summary>
        /// Keeps the slider and the gain box in step. Before copying the index, it unsubscribes the
        /// one being written to, so the copy does not raise another EQValueChanged and bounce back.
        /// The indices are written into EQ and ValueChanged is raised only when a listener is
        /// registered; with no listener, EQ keeps its old indices.
        /// </summary>
        private void EQValueChanged(object sender, EventArgs e)
        {
            if (object.Equals(sender, SliderGain))
            {
                this.NudGain.lmValueChanged -= new EventHandler(EQValueChanged);

                NudGain.currIndex = SliderGain.currIndex;


                this.NudGain.lmValueChanged += new EventHandler(EQValueChanged);
            }
            else if (object.Equals(sender, NudGain))
            {
                this.SliderGain.ValueChanged -= new EventHandler<EventArgs>(EQValueChanged);

                SliderGain.currIndex = NudGain.currIndex;

                this.SliderGain.ValueChanged += new EventHandler<EventArgs>(EQValueChanged);
            }



            if (ValueChanged != null)
            {
                EQ.freqIndex = NudFreq.currIndex;
                EQ.gainIndex = NudGain.currIndex;
                EQ.QIndex = NudQValue.currIndex;
                EQ.SIndex = NudSValue.currIndex;

                ValueChanged.Invoke(this,new EQChangedEventArgs(this.EQ));
            }
        }



        /// <summary>
        /// The setter passes the value through ConstrainValue with bounds 0 and maxFreqIndex before
        /// assigning it to the box. The getter reads the box, not EQ.
        /// </summary>
        public short freqIndex
        {
            set
            {
                value = lmUtility.lmUtility.ConstrainValue(value, 0, lmEQ.lmEQBaseData.maxFreqIndex);
                this.NudFreq.currIndex = value;
            }
            get
            {
                return NudFreq.currIndex;
            }
        }

        /// <summary>
        /// The setter writes both the box and the slider directly, so the two stay in step even
        /// though EQValueChanged is not what copies one to the other here.
        /// </summary>
        public short gainIndex
        {
            set
            {
                value = lmUtility.lmUtility.ConstrainValue(value, 0, lmEQ.lmEQBaseData.maxGainIndex);

                this.NudGain.currIndex = value;
                this.SliderGain.currIndex = value;
            }
            get
            {
                return this.NudGain.currIndex;
            }

        }

        public short QIndex
        {
            get
            {
                return NudQValue.currIndex;
            }
            set
            {
                value = lmUtility.lmUtility.ConstrainValue(value, 0, lmEQ.lmEQBaseData.maxQValueIndex);
                this.NudQValue.currIndex = value;
            }

        }

        public short SIndex
        {
            get
            {
                return NudSValue.currIndex;
            }
            set
            {
                value = lmUtility.lmUtility.ConstrainValue(value, 0, lmEQ.lmEQBaseData.maxSValueIndex);
                this.NudSValue.currIndex = value;
            }

        }

        /// <summary>
        /// Routes to the Q box for Peaking bands and to the S box otherwise, using the matching
        /// maximum index. With no bound EQ, the getter returns 0 and the setter does nothing.
        /// </summary>
        public short currQIndex
        {
            get
            {
                if (EQ != null)
                {
                    if (EQ.type == lmEQType.Peaking)
                        return this.NudQValue.currIndex;
                    else
                        return this.NudSValue.currIndex;
                }

                return 0;
            }
            set
            {
                if (EQ == null)
                    return;
                else if (EQ.type == lmEQType.Peaking)
                {
                    value = lmUtility.lmUtility.ConstrainValue(value, 0, lmEQ.lmEQBaseData.maxQValueIndex);
                    NudQValue.currIndex = value;
                }
                else
                {
                    value = lmUtility.lmUtility.ConstrainValue(value, 0, lmEQ.lmEQBaseData.maxSValueIndex);
                    NudSValue.currIndex = value;
                }
            }
        }



        /// <summary>
        /// Left and Right step the frequency index by one and are always consumed, even when
        /// nothing changes. Example: at index 5, Left gives 4, copies it into EQ.freqIndex and
        /// raises ValueChanged. At index 0, Left changes nothing. With no ValueChanged listener,
        /// neither key moves the index.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == Keys.Left)
            {//freq
                if (this.NudFreq.currIndex > 0 && ValueChanged != null)
                {
                    NudFreq.currIndex--;
                    EQ.freqIndex = NudFreq.currIndex;
                    ValueChanged.Invoke(this, new lmUtility.EQChangedEventArgs(this.EQ));
                }
                return true;
            }
            else if (keyData == Keys.Right)
            {
                if (this.NudFreq.currIndex < lmEQ.lmEQBaseData.maxFreqIndex && ValueChanged != null)
                {
                    NudFreq.currIndex++;
                    EQ.freqIndex = NudFreq.currIndex;
                    ValueChanged.Invoke(this, new lmUtility.EQChangedEventArgs(this.EQ));
                }
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }





        /// <summary>
        ///
        /// lmEQ:索引值标签是否显示
        ///
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]//默认值
        [System.ComponentModel.Description("是否显示索引标签")]//属性解释
        [System.ComponentModel.Browsable(true)]//是否在VS中显示属性
        public bool ShowIndexLabel
        {
            // Reads and writes the label's Visible state directly, so hiding it at run time is
            // reflected in the getter.
            get { return this.labelIndex.Visible; }
            set { this.labelIndex.Visible = value; }
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard designer disposal. The child controls are released by the base class through
        /// the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. The Q and S boxes share the same location, so only the
        /// visible one shows.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelIndex = new renbeRen.lmUI.Controls.lmEQIndexLabel();
            this.SliderGain = new renbeRen.lmUI.Controls.lmSliderGain();
            this.NudSValue = new renbeRen.lmUI.Controls.lmNudSValue();
            this.lmEQTypeSelect = new lmEQTypeSelect();
            this.NudQValue = new renbeRen.lmUI.Controls.lmNudQValue();
            this.NudFreq = new renbeRen.lmUI.Controls.lmNudFreq();
            this.NudGain = new renbeRen.lmUI.Controls.lmNudGain();
            ((System.ComponentModel.ISupportInitialize)(this.NudSValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudQValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudGain)).BeginInit();
            this.SuspendLayout();
            // 
            // labelIndex
            // 
            this.labelIndex.active = false;
            this.labelIndex.EQIndex = 0;
            this.labelIndex.Location = new System.Drawing.Point(4, 4);
            this.labelIndex.Name = "labelIndex";
            this.labelIndex.Size = new System.Drawing.Size(19, 19);
            this.labelIndex.TabIndex = 13;
            this.labelIndex.Text = "lmEQIndexLabel1";
            // 
            // SliderGain
            // 
            this.SliderGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.SliderGain.BackColor = System.Drawing.Color.Transparent;
            this.SliderGain.currIndex = 0;
            this.SliderGain.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.SliderGain.Location = new System.Drawing.Point(25, 0);
            this.SliderGain.Name = "SliderGain";
            this.SliderGain.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.SliderGain.Size = new System.Drawing.Size(43, 153);
            this.SliderGain.TabIndex = 10;
            this.SliderGain.Value = 0;
            // 
            // NudSValue
            // 
            this.NudSValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NudSValue.currIndex = 0;
            this.NudSValue.DecimalPlaces = 2;
            this.NudSValue.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.NudSValue.Location = new System.Drawing.Point(1, 205);
            this.NudSValue.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.NudSValue.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            65536});
            this.NudSValue.Name = "NudSValue";
            this.NudSValue.Size = new System.Drawing.Size(66, 24);
            this.NudSValue.TabIndex = 12;
            this.NudSValue.Value = new decimal(new int[] {
            4,
            0,
            0,
            65536});
            this.NudSValue.Visible = false;
            // 
            // lmEQTypeSelect
            // 
            this.lmEQTypeSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lmEQTypeSelect.BackColor = System.Drawing.Color.Transparent;
            this.lmEQTypeSelect.Location = new System.Drawing.Point(2, 93);
            this.lmEQTypeSelect.Margin = new System.Windows.Forms.Padding(0);
            this.lmEQTypeSelect.Name = "lmEQTypeSelect";
            this.lmEQTypeSelect.Size = new System.Drawing.Size(22, 57);
            this.lmEQTypeSelect.TabIndex = 11;
            this.lmEQTypeSelect.type = lmEQ.lmEQType.Peaking;
            // 
            // NudQValue
            // 
            this.NudQValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NudQValue.currIndex = 0;
            this.NudQValue.DecimalPlaces = 2;
            this.NudQValue.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.NudQValue.Location = new System.Drawing.Point(1, 205);
            this.NudQValue.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.NudQValue.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            65536});
            this.NudQValue.Name = "NudQValue";
            this.NudQValue.Size = new System.Drawing.Size(66, 24);
            this.NudQValue.TabIndex = 9;
            this.NudQValue.Value = new decimal(new int[] {
            4,
            0,
            0,
            65536});
            // 
            // NudFreq
            // 
            this.NudFreq.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NudFreq.currIndex = 0;
            this.NudFreq.DecimalPlaces = 1;
            this.NudFreq.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.NudFreq.Location = new System.Drawing.Point(1, 180);
            this.NudFreq.Maximum = new decimal(new int[] {
            22000,
            0,
            0,
            0});
            this.NudFreq.Minimum = new decimal(new int[] {
            197,
            0,
            0,
            65536});
            this.NudFreq.Name = "NudFreq";
            this.NudFreq.Size = new System.Drawing.Size(66, 24);
            this.NudFreq.TabIndex = 8;
            this.NudFreq.Value = new decimal(new int[] {
            197,
            0,
            0,
            65536});
            // 
            // NudGain
            // 
            this.NudGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NudGain.currIndex = 0;
            this.NudGain.DecimalPlaces = 1;
            this.NudGain.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.NudGain.Location = new System.Drawing.Point(1, 155);
            this.NudGain.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.NudGain.Minimum = new decimal(new int[] {
            24,
            0,
            0,
            -2147483648});
            this.NudGain.Name = "NudGain";
            this.NudGain.Size = new System.Drawing.Size(66, 24);
            this.NudGain.TabIndex = 7;
            this.NudGain.Value = new decimal(new int[] {
            24,
            0,
            0,
            -2147483648});
            // 
            // lmEQParam
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelIndex);
            this.Controls.Add(this.SliderGain);
            this.Controls.Add(this.NudSValue);
            this.Controls.Add(this.lmEQTypeSelect);
            this.Controls.Add(this.NudQValue);
            this.Controls.Add(this.NudFreq);
            this.Controls.Add(this.NudGain);
            this.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "lmEQParam";
            this.Size = new System.Drawing.Size(68, 230);
            this.Load += new System.EventHandler(this.lmEQParam_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NudSValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudQValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudGain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private renbeRen.lmUI.Controls.lmNudGain NudGain;
        private renbeRen.lmUI.Controls.lmNudFreq NudFreq;
        private renbeRen.lmUI.Controls.lmNudQValue NudQValue;
        private renbeRen.lmUI.Controls.lmSliderGain SliderGain;
        private lmEQTypeSelect lmEQTypeSelect;
        private renbeRen.lmUI.Controls.lmNudSValue NudSValue;
        private renbeRen.lmUI.Controls.lmEQIndexLabel labelIndex;
    }

    /// <summary>
    /// Static caption column drawn beside the band panels. Its only behavior is toggling the
    /// work-mode caption.
    /// </summary>
    public class lmEQParamLabel : UserControl
    {
        public lmEQParamLabel()
        {
            InitializeComponent();
            // Hides the work-mode caption at construction, matching the DefaultValue(false)
            // declared on the property.
            this.isShowDEQWorkMode = false;
        }

        /// <summary>
        /// 
        /// lmEQParamLabel:是否显示动态均衡（动态均衡时）标签
        ///     
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool isShowDEQWorkMode
        {
            // Backed by the label's Visible flag, so the value read back matches what is shown.
            get { return this.labelDEQWorkMode.Visible; }
            set { this.labelDEQWorkMode.Visible = value; }
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. Each caption is anchored bottom-left so it stays aligned with
        /// the inputs as the height changes.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelGain = new System.Windows.Forms.Label();
            this.labelFreq = new System.Windows.Forms.Label();
            this.labelQ = new System.Windows.Forms.Label();
            this.labelFilterType = new System.Windows.Forms.Label();
            this.labelDEQWorkMode = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelGain
            // 
            this.labelGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelGain.AutoSize = true;
            this.labelGain.Location = new System.Drawing.Point(3, 113);
            this.labelGain.Name = "labelGain";
            this.labelGain.Size = new System.Drawing.Size(57, 17);
            this.labelGain.TabIndex = 0;
            this.labelGain.Text = "Gain(dB)";
            // 
            // labelFreq
            // 
            this.labelFreq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelFreq.AutoSize = true;
            this.labelFreq.Location = new System.Drawing.Point(3, 135);
            this.labelFreq.Name = "labelFreq";
            this.labelFreq.Size = new System.Drawing.Size(56, 17);
            this.labelFreq.TabIndex = 0;
            this.labelFreq.Text = "Freq(Hz)";
            // 
            // labelQ
            // 
            this.labelQ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelQ.AutoSize = true;
            this.labelQ.Location = new System.Drawing.Point(33, 157);
            this.labelQ.Name = "labelQ";
            this.labelQ.Size = new System.Drawing.Size(23, 17);
            this.labelQ.TabIndex = 0;
            this.labelQ.Text = "  Q";
            // 
            // labelFilterType
            // 
            this.labelFilterType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelFilterType.Location = new System.Drawing.Point(4, 57);
            this.labelFilterType.Name = "labelFilterType";
            this.labelFilterType.Size = new System.Drawing.Size(52, 43);
            this.labelFilterType.TabIndex = 0;
            this.labelFilterType.Text = "Filter Type";
            // 
            // labelDEQWorkMode
            // 
            this.labelDEQWorkMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelDEQWorkMode.Location = new System.Drawing.Point(4, 4);
            this.labelDEQWorkMode.Name = "labelDEQWorkMode";
            this.labelDEQWorkMode.Size = new System.Drawing.Size(36, 42);
            this.labelDEQWorkMode.TabIndex = 0;
            this.labelDEQWorkMode.Text = "DEQ work mode";
            // 
            // lmEQParamLabel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelQ);
            this.Controls.Add(this.labelFreq);
            this.Controls.Add(this.labelDEQWorkMode);
            this.Controls.Add(this.labelFilterType);
            this.Controls.Add(this.labelGain);
            this.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "lmEQParamLabel";
            this.Size = new System.Drawing.Size(60, 179);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelGain;
        private System.Windows.Forms.Label labelFreq;
        private System.Windows.Forms.Label labelQ;
        private System.Windows.Forms.Label labelFilterType;
        private System.Windows.Forms.Label labelDEQWorkMode;

    }
}
