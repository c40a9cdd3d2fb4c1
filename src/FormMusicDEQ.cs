/*
 * The music dynamic EQ page: four bands of modules.musicDEQ, each with its work mode (off,
 * compress, expand) chosen in a combo above its column. Band edits go through the base EQ logic
 * and the device link; a work mode is written straight into the module.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using lmCore;
using renbeRen.lmUI;

namespace renbeRen
{
    /// <summary>
    /// The work-mode combos are built in code next to the EQ parameter columns, not in
    /// InitializeComponent.
    /// </summary>
    public class FormMusicDEQ : lmFormBase
    {
        public lmMusicDEQModule deqModule = lmModules.GetInstance().musicDEQ;
        private lmUI.Controls.lmComboBox[] cmbWorkModes;

        public FormMusicDEQ(lmEQPanel panel)
        {
            InitializeComponent();
            _currModuleIndex = deqModule.ModuleIndex;
            Init(panel);
        }

        protected override void InitEQs()
        {
            EQNum = deqModule.EQCount;
            EQs = deqModule.EQs;
        }

        protected override void InitEQParams()
        {
            EQParams = new lmEQParam[EQNum];
            cmbWorkModes = new lmUI.Controls.lmComboBox[EQNum];
            for (int i = 0; i < EQNum; i++)
            {
                EQParams[i] = new lmEQParam();
                // Columns start at the label's right edge and step by one parameter width plus 6
                // pixels. Each combo sits in the row above, at the label's top plus 4, and the
                // parameters start 30 pixels below the label's top.
                EQParams[i].Location = new Point(lmEQParamLabel.Location.X + lmEQParamLabel.Width + i * (EQParams[i].Width + 6), lmEQParamLabel.Location.Y + 30);
                EQParams[i].Name = "EQ" + (i + 1).ToString();
                EQParams[i].TabIndex = 1;

                cmbWorkModes[i] = new lmUI.Controls.lmComboBox();
                cmbWorkModes[i].DropDownStyle = ComboBoxStyle.DropDownList;
                // Enum.GetNames lists names in value order, and the handler casts the selected
                // index back to lmDEQWorkMode. The index therefore matches the mode only while the
                // enum's values run 0, 1, 2 without gaps.
                cmbWorkModes[i].Items.AddRange(Enum.GetNames(typeof(lmDEQWorkMode)));
                cmbWorkModes[i].Location = new Point(EQParams[i].Location.X, lmEQParamLabel.Location.Y + 4);
                cmbWorkModes[i].Name = "cmbWorkMode" + (i + 1).ToString();
                cmbWorkModes[i].Width = EQParams[i].Width;
            }
            panelEQs.Controls.AddRange(EQParams);
            panelEQs.Controls.AddRange(cmbWorkModes);
            base.InitEQParams();
        }

        public override void InitUIFormData()
        {
            InitEQs();
            // Calls the base version instead of this override, so no new columns or combos are
            // created; only their values are reloaded from the EQs just fetched.
            base.InitEQParams();
            ActiveEQParam(deqModule.currEQIndex);
            panelEQs.Enabled = !deqModule.isPass;
            for (int i = 0; i < EQNum; i++)
            {
                // Unhooked while loading so the stored mode is not written back into the module.
                cmbWorkModes[i].SelectedIndexChanged -= new EventHandler(cmbWorkMode_SelectedIndexChanged);
                cmbWorkModes[i].SelectedIndex = (int)deqModule.GetWorkMode(i);
                cmbWorkModes[i].SelectedIndexChanged += new EventHandler(cmbWorkMode_SelectedIndexChanged);
            }
            // Only the page in view binds the shared EQ panel to this module.
            if (isActive)
            {
                EQPanel.BindingDEQModule(deqModule);
                EQPanel.ActiveEQ(activeEQIndex);
            }
        }

        private void cmbWorkMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The band is the sender's position in cmbWorkModes.
            int band = Array.IndexOf(cmbWorkModes, sender);
            deqModule.SetWorkMode(band, (lmDEQWorkMode)cmbWorkModes[band].SelectedIndex);
        }

        public override void EQReset()
        {
            deqModule.ResetEQs();
            base.InitEQParams();
            EQPanel.UpdateAllEQ();
        }

        public override void EQPass(bool isPass)
        {
            deqModule.isPass = isPass;
            EQPanel.isEQPass = isPass;
            // Pass disables editing of every column and combo and leaves the stored values in
            // place.
            panelEQs.Enabled = !isPass;
        }

        public void LoadLanguage()
        {
            string ctrlName = "";
            if (!lmMultiLanguage.LoadLanguage(this, out ctrlName))
            {
                MessageBox.Show(ctrlName + Environment.NewLine + lmResource.GetInstance()._strDict["LoadLanguageFailed"],
                    lmResource.GetInstance()._strDict["LoadLanguage"],
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FormMusicDEQ_Load(object sender, EventArgs e)
        {
            LoadLanguage();
        }

        private void InitializeComponent()
        {
            this.panelEQs = new renbeRen.lmUI.Controls.lmPanelWithLabel();
            this.lmEQParamLabel = new renbeRen.lmUI.lmEQParamLabel();
            this.panelEQs.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEQs
            // 
            this.panelEQs.borderVisibleRight = true;
            this.panelEQs.Controls.Add(this.lmEQParamLabel);
            this.panelEQs.isShowLabel = false;
            this.panelEQs.Location = new System.Drawing.Point(9, 0);
            this.panelEQs.Name = "panelEQs";
            this.panelEQs.Size = new System.Drawing.Size(752, 263);
            this.panelEQs.Text = "DEQ";
            // 
            // lmEQParamLabel
            // 
            this.lmEQParamLabel.isShowDEQWorkMode = true;
            this.lmEQParamLabel.Location = new System.Drawing.Point(14, 0);
            this.lmEQParamLabel.Name = "lmEQParamLabel";
            this.lmEQParamLabel.Size = new System.Drawing.Size(60, 255);
            // 
            // FormMusicDEQ
            // 
            this.activeEQIndex = 0;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1260, 263);
            this.Controls.Add(this.panelEQs);
            this.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "FormMusicDEQ";
            this.Text = "FormMusicDEQ";
            this.Load += new System.EventHandler(this.FormMusicDEQ_Load);
            this.panelEQs.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private renbeRen.lmUI.Controls.lmPanelWithLabel panelEQs;
        private renbeRen.lmUI.lmEQParamLabel lmEQParamLabel;
    }
}
