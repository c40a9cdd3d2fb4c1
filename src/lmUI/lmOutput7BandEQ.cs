/*
 * The seven-band EQ of an output page. FormOutput embeds it in panel1 and forwards the page's
 * activity, graph binding and the EQ operate panel to it. The bands are the output's own; reset
 * and pass act on that output, and each band edit is sent under the output's module index.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using lmCore;

namespace renbeRen.lmUI
{
    /// <summary>
    /// Shows and edits the EQ bands of one lmOutput. It takes the band count and bands from that
    /// output and adds one lmEQParam control per band beside the row label. Reset and pass change
    /// the output itself before the panels are redrawn.
    /// </summary>
    public class lmOutput7BandEQ : lmFormBase
    {
        /// <summary>
        /// The output whose bands, reset and pass flag this page works on. It is set once, in the
        /// constructor.
        /// </summary>
        private lmOutput _output;
        /// <summary>
        /// Holds a single handler, and each register replaces it. SetWorkSelect raises it after
        /// writing the music module's work select.
        /// </summary>
        private EventHandler WorkSelectChanged;

        /// <summary>
        /// _output and the module index are assigned before Init(panel), so anything Init reaches
        /// already sees this output.
        /// </summary>
        public lmOutput7BandEQ(lmEQPanel panel, lmOutput output)
        {
            InitializeComponent();
            _output = output;
            _currModuleIndex = output.ModuleIndex;
            Init(panel);
        }

        public void RegisterWorkSelectChangedHandler(EventHandler handler)
        {
            WorkSelectChanged = handler;
        }

        protected override void InitEQs()
        {
            EQNum = _output.EQCount;
            EQs = _output.EQs;
        }

        /// <summary>
        /// Builds one control per band, named EQ1, EQ2 and so on, and places them in a row. The
        /// row's controls are added to panelEQs before the base method runs. Calling this again
        /// would add a second row, which is why InitUIFormData calls the base method instead.
        /// </summary>
        protected override void InitEQParams()
        {
            EQParams = new lmEQParam[EQNum];
            for (int i = 0; i < EQNum; i++)
            {
                EQParams[i] = new lmEQParam();
                // Band i sits right of the row label with a 2 px gap between bands. With the label
                // at x 4 and width 60, and a control width W, band 0 is at 64 and band 1 is at
                // 66+W.
                EQParams[i].Location = new Point(lmEQParamLabel.Location.X + lmEQParamLabel.Width + i * (EQParams[i].Width + 2), lmEQParamLabel.Location.Y);
                EQParams[i].Name = "EQ" + (i + 1).ToString();
                EQParams[i].TabIndex = 1;
            }
            panelEQs.Controls.AddRange(EQParams);
            base.InitEQParams();
        }

        public override void InitUIFormData()
        {
            InitEQs();
            // Calls the base method, not this class's override, so the existing band controls are
            // refreshed and not created again.
            base.InitEQParams();
            ActiveEQParam(activeEQIndex);
            panelEQs.Enabled = !_output.isPass;
            // Only the active page binds the shared EQ panel to its output, so a hidden page never
            // takes the panel over.
            if (isActive)
            {
                EQPanel.BindingOutputModule(_output);
                EQPanel.ActiveEQ(activeEQIndex);
            }
        }

        public override void SetWorkSelect(lmWorkSelect ws)
        {
            lmModules.GetInstance().music.workSelect = ws;
            if (WorkSelectChanged != null)
            {
                WorkSelectChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The output is reset first, so the base refresh and UpdateAllEQ read the reset values.
        /// The active band is then reselected on the EQ panel.
        /// </summary>
        public override void EQReset()
        {
            _output.ResetEQs();
            base.InitEQParams();
            EQPanel.UpdateAllEQ();
            EQPanel.ActiveEQ(activeEQIndex);
        }

        public override void EQPass(bool isPass)
        {
            _output.isPass = isPass;
            EQPanel.isEQPass = isPass;
            // Greys out the band controls while the output is passed, the same rule InitUIFormData
            // applies when the page is shown.
            panelEQs.Enabled = !isPass;
        }

        private void InitializeComponent()
        {
            this.panelEQs = new renbeRen.lmUI.Controls.lmPanelWithLabel();
            this.labelEQBand = new System.Windows.Forms.Label();
            this.lmEQParamLabel = new renbeRen.lmUI.lmEQParamLabel();
            this.panelEQs.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEQs
            // 
            this.panelEQs.borderVisibleRight = true;
            this.panelEQs.Controls.Add(this.labelEQBand);
            this.panelEQs.Controls.Add(this.lmEQParamLabel);
            this.panelEQs.isShowLabel = false;
            this.panelEQs.Location = new System.Drawing.Point(0, 0);
            this.panelEQs.Name = "panelEQs";
            this.panelEQs.Size = new System.Drawing.Size(570, 276);
            this.panelEQs.Text = "7 band EQ";
            // 
            // labelEQBand
            // 
            this.labelEQBand.AutoSize = true;
            this.labelEQBand.Location = new System.Drawing.Point(8, 13);
            this.labelEQBand.Name = "labelEQBand";
            this.labelEQBand.Text = "7 band EQ";
            // 
            // lmEQParamLabel
            // 
            this.lmEQParamLabel.Location = new System.Drawing.Point(4, 25);
            this.lmEQParamLabel.Name = "lmEQParamLabel";
            this.lmEQParamLabel.Size = new System.Drawing.Size(60, 225);
            // 
            // lmOutput7BandEQ
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(570, 276);
            this.Controls.Add(this.panelEQs);
            this.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "lmOutput7BandEQ";
            this.Text = "lmOutput7BandEQ";
            this.panelEQs.ResumeLayout(false);
            this.panelEQs.PerformLayout();
            this.ResumeLayout(false);
        }

        private renbeRen.lmUI.Controls.lmPanelWithLabel panelEQs;
        private System.Windows.Forms.Label labelEQBand;
        /// <summary>
        /// The row label whose position and width set where InitEQParams places the band controls.
        /// </summary>
        private renbeRen.lmUI.lmEQParamLabel lmEQParamLabel;
    }
}
