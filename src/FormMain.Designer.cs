namespace renbeRen
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        internal enum lmDispItem : int
        {
            Music = 0,
            MIC,
            Effect,
            MainOutput,
            AUX1,
            AUX2,
            SUROutput,
            System,
            MusicDEQ,
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.panelSystem = new System.Windows.Forms.Panel();
            this.labelEffectVolume = new System.Windows.Forms.Label();
            this.labelMusicVolume = new System.Windows.Forms.Label();
            this.labelMICVolume = new System.Windows.Forms.Label();
            this.lmSliderVol3 = new renbeRen.lmUI.lmSliderSysVolume();
            this.lmSliderVol2 = new renbeRen.lmUI.lmSliderSysVolume();
            this.lmSliderVol1 = new renbeRen.lmUI.lmSliderSysVolume();
            this.lmModuleSelect = new renbeRen.lmUI.Controls.lmModuleSelect();
            this.panelModule = new System.Windows.Forms.Panel();
            this.panelBottom = new renbeRen.lmUI.Controls.lmPanelWithLabel();
            this.audioRTAPanel = new renbeRen.AudioAnalysis.AudioRTAPanel();
            this.panelEQMode = new renbeRen.lmUI.EQModePanel();
            this.panelEQOperate = new renbeRen.lmUI.EQResetAndPassPanel();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.lmCaption1 = new renbeRen.lmUI.lmCaption();
            this.buttonSelectLanguage = new System.Windows.Forms.Button();
            this.EQPanel = new renbeRen.lmUI.lmEQPanel();
            this.buttonEQReset = new System.Windows.Forms.Button();
            this.panelSystem.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.EQPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSystem
            // 
            this.panelSystem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSystem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.panelSystem.Controls.Add(this.labelEffectVolume);
            this.panelSystem.Controls.Add(this.labelMusicVolume);
            this.panelSystem.Controls.Add(this.labelMICVolume);
            this.panelSystem.Controls.Add(this.lmSliderVol3);
            this.panelSystem.Controls.Add(this.lmSliderVol2);
            this.panelSystem.Controls.Add(this.lmSliderVol1);
            this.panelSystem.Controls.Add(this.lmModuleSelect);
            this.panelSystem.Location = new System.Drawing.Point(2, 49);
            this.panelSystem.Margin = new System.Windows.Forms.Padding(0);
            this.panelSystem.Name = "panelSystem";
            this.panelSystem.Size = new System.Drawing.Size(1260, 30);
            this.panelSystem.TabIndex = 5;
            // 
            // labelEffectVolume
            // 
            this.labelEffectVolume.AutoSize = true;
            this.labelEffectVolume.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelEffectVolume.Location = new System.Drawing.Point(1016, 7);
            this.labelEffectVolume.Name = "labelEffectVolume";
            this.labelEffectVolume.Size = new System.Drawing.Size(40, 17);
            this.labelEffectVolume.TabIndex = 7;
            this.labelEffectVolume.Text = "Effect";
            // 
            // labelMusicVolume
            // 
            this.labelMusicVolume.AutoSize = true;
            this.labelMusicVolume.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMusicVolume.Location = new System.Drawing.Point(536, 6);
            this.labelMusicVolume.Name = "labelMusicVolume";
            this.labelMusicVolume.Size = new System.Drawing.Size(41, 17);
            this.labelMusicVolume.TabIndex = 7;
            this.labelMusicVolume.Text = "Music";
            // 
            // labelMICVolume
            // 
            this.labelMICVolume.AutoSize = true;
            this.labelMICVolume.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMICVolume.Location = new System.Drawing.Point(777, 7);
            this.labelMICVolume.Name = "labelMICVolume";
            this.labelMICVolume.Size = new System.Drawing.Size(30, 17);
            this.labelMICVolume.TabIndex = 7;
            this.labelMICVolume.Text = "MIC";
            // 
            // lmSliderVol3
            // 
            this.lmSliderVol3.Location = new System.Drawing.Point(1060, 3);
            this.lmSliderVol3.Name = "lmSliderVol3";
            this.lmSliderVol3.Size = new System.Drawing.Size(172, 24);
            this.lmSliderVol3.TabIndex = 11;
            this.lmSliderVol3.Value = 0;
            // 
            // lmSliderVol2
            // 
            this.lmSliderVol2.Location = new System.Drawing.Point(809, 3);
            this.lmSliderVol2.Name = "lmSliderVol2";
            this.lmSliderVol2.Size = new System.Drawing.Size(172, 24);
            this.lmSliderVol2.TabIndex = 11;
            this.lmSliderVol2.Value = 0;
            // 
            // lmSliderVol1
            // 
            this.lmSliderVol1.Location = new System.Drawing.Point(575, 3);
            this.lmSliderVol1.Name = "lmSliderVol1";
            this.lmSliderVol1.Size = new System.Drawing.Size(172, 24);
            this.lmSliderVol1.TabIndex = 11;
            this.lmSliderVol1.Value = 0;
            // 
            // lmModuleSelect
            // 
            this.lmModuleSelect.BackColor = System.Drawing.Color.White;
            this.lmModuleSelect.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lmModuleSelect.isAllowChanged = true;
            this.lmModuleSelect.Location = new System.Drawing.Point(2, 2);
            this.lmModuleSelect.Margin = new System.Windows.Forms.Padding(0);
            this.lmModuleSelect.Name = "lmModuleSelect";
            this.lmModuleSelect.SelectedIndex = -1;
            this.lmModuleSelect.Size = new System.Drawing.Size(510, 24);
            this.lmModuleSelect.TabIndex = 8;
            this.lmModuleSelect.SelectedIndexChanged += new System.EventHandler<System.EventArgs>(this.lmModuleSelect_SelectedIndexChanged);
            // 
            // panelModule
            // 
            this.panelModule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelModule.BackColor = System.Drawing.Color.White;
            this.panelModule.Location = new System.Drawing.Point(2, 79);
            this.panelModule.Margin = new System.Windows.Forms.Padding(0);
            this.panelModule.Name = "panelModule";
            this.panelModule.Size = new System.Drawing.Size(1260, 278);
            this.panelModule.TabIndex = 8;
            // 
            // panelBottom
            // 
            this.panelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBottom.BackColor = System.Drawing.Color.White;
            this.panelBottom.borderVisibleTop = true;
            this.panelBottom.Controls.Add(this.audioRTAPanel);
            this.panelBottom.Controls.Add(this.panelEQMode);
            this.panelBottom.Controls.Add(this.panelEQOperate);
            this.panelBottom.Controls.Add(this.btnDisconnect);
            this.panelBottom.Controls.Add(this.btnConnect);
            this.panelBottom.isShowLabel = false;
            this.panelBottom.LabelLayout = renbeRen.lmUI.Controls.lmLabelLayout.TopLeft;
            this.panelBottom.Location = new System.Drawing.Point(2, 690);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1260, 28);
            this.panelBottom.TabIndex = 10;
            // 
            // audioRTAPanel
            // 
            this.audioRTAPanel.BackColor = System.Drawing.Color.Transparent;
            this.audioRTAPanel.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.audioRTAPanel.Location = new System.Drawing.Point(539, 2);
            this.audioRTAPanel.Margin = new System.Windows.Forms.Padding(0);
            this.audioRTAPanel.Name = "audioRTAPanel";
            this.audioRTAPanel.Size = new System.Drawing.Size(190, 24);
            this.audioRTAPanel.TabIndex = 14;
            // 
            // panelEQMode
            // 
            this.panelEQMode.disabledWorkSelect = false;
            this.panelEQMode.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEQMode.Location = new System.Drawing.Point(861, 2);
            this.panelEQMode.Margin = new System.Windows.Forms.Padding(0);
            this.panelEQMode.Name = "panelEQMode";
            this.panelEQMode.Size = new System.Drawing.Size(389, 24);
            this.panelEQMode.TabIndex = 13;
            this.panelEQMode.workMode = lmCore.lmWorkMode.Manual;
            this.panelEQMode.workSelect = lmCore.lmWorkSelect.Sing;
            // 
            // panelEQOperate
            // 
            this.panelEQOperate.disabled = false;
            this.panelEQOperate.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEQOperate.isPass = false;
            this.panelEQOperate.Location = new System.Drawing.Point(260, 1);
            this.panelEQOperate.Margin = new System.Windows.Forms.Padding(0);
            this.panelEQOperate.Name = "panelEQOperate";
            this.panelEQOperate.Size = new System.Drawing.Size(171, 24);
            this.panelEQOperate.TabIndex = 11;
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.BackColor = System.Drawing.Color.Transparent;
            this.btnDisconnect.BackgroundImage = global::renbeRen.Properties.Resources.disconnect_disabled;
            this.btnDisconnect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDisconnect.Enabled = false;
            this.btnDisconnect.FlatAppearance.BorderSize = 0;
            this.btnDisconnect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDisconnect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDisconnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDisconnect.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDisconnect.Location = new System.Drawing.Point(96, 3);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(100, 24);
            this.btnDisconnect.TabIndex = 10;
            this.btnDisconnect.Text = "Disconnect";
            this.btnDisconnect.UseVisualStyleBackColor = false;
            this.btnDisconnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.BackColor = System.Drawing.Color.Transparent;
            this.btnConnect.BackgroundImage = global::renbeRen.Properties.Resources.connect_normal;
            this.btnConnect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConnect.FlatAppearance.BorderSize = 0;
            this.btnConnect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnConnect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConnect.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConnect.Location = new System.Drawing.Point(22, 3);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(64, 24);
            this.btnConnect.TabIndex = 10;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = false;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // lmCaption1
            // 
            this.lmCaption1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lmCaption1.BackColor = System.Drawing.Color.Transparent;
            this.lmCaption1.BackgroundImage = global::renbeRen.Properties.Resources.Caption;
            this.lmCaption1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lmCaption1.Location = new System.Drawing.Point(0, 0);
            this.lmCaption1.Name = "lmCaption1";
            this.lmCaption1.Size = new System.Drawing.Size(1264, 49);
            this.lmCaption1.TabIndex = 9;
            this.lmCaption1.Controls.Add(this.buttonSelectLanguage);
            // 
            // buttonSelectLanguage
            // 
            this.buttonSelectLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelectLanguage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSelectLanguage.Location = new System.Drawing.Point(1100, 8);
            this.buttonSelectLanguage.Name = "buttonSelectLanguage";
            this.buttonSelectLanguage.Size = new System.Drawing.Size(76, 24);
            this.buttonSelectLanguage.Click += new System.EventHandler(this.buttonSelectLanguage_Click);
            // 
            // EQPanel
            // 
            this.EQPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EQPanel.BackColor = System.Drawing.Color.Black;
            this.EQPanel.Controls.Add(this.buttonEQReset);
            this.EQPanel.displayMode = renbeRen.lmUI.DisplayMode.EQ;
            this.EQPanel.isAuto = false;
            this.EQPanel.isEQPass = false;
            this.EQPanel.Location = new System.Drawing.Point(2, 338);
            this.EQPanel.Name = "EQPanel";
            this.EQPanel.Size = new System.Drawing.Size(1260, 352);
            this.EQPanel.TabIndex = 0;
            // 
            // buttonEQReset
            // 
            this.buttonEQReset.BackColor = System.Drawing.Color.LightGray;
            this.buttonEQReset.FlatAppearance.BorderSize = 0;
            this.buttonEQReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEQReset.Location = new System.Drawing.Point(1299, -304);
            this.buttonEQReset.Margin = new System.Windows.Forms.Padding(0);
            this.buttonEQReset.Name = "buttonEQReset";
            this.buttonEQReset.Size = new System.Drawing.Size(67, 28);
            this.buttonEQReset.TabIndex = 4;
            this.buttonEQReset.Text = "EQ Reset";
            this.buttonEQReset.UseVisualStyleBackColor = false;
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(153)))));
            this.ClientSize = new System.Drawing.Size(1264, 720);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.lmCaption1);
            this.Controls.Add(this.panelModule);
            this.Controls.Add(this.panelSystem);
            this.Controls.Add(this.EQPanel);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "dorriro Audio Effect Controller";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.panelSystem.ResumeLayout(false);
            this.panelSystem.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.EQPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelSystem;
        private System.Windows.Forms.Button buttonEQReset;
        private System.Windows.Forms.Label labelEffectVolume;
        private System.Windows.Forms.Label labelMICVolume;
        public renbeRen.lmUI.lmEQPanel EQPanel;
        private renbeRen.lmUI.Controls.lmModuleSelect lmModuleSelect;
        private System.Windows.Forms.Panel panelModule;
        private renbeRen.lmUI.lmCaption lmCaption1;
        private System.Windows.Forms.Button buttonSelectLanguage;
        private renbeRen.lmUI.lmSliderSysVolume lmSliderVol1;
        private renbeRen.lmUI.lmSliderSysVolume lmSliderVol2;
        private renbeRen.lmUI.lmSliderSysVolume lmSliderVol3;
        private renbeRen.lmUI.Controls.lmPanelWithLabel panelBottom;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnDisconnect;
        private renbeRen.lmUI.EQResetAndPassPanel panelEQOperate;
        private renbeRen.lmUI.EQModePanel panelEQMode;
        private AudioAnalysis.AudioRTAPanel audioRTAPanel;
        private System.Windows.Forms.Label labelMusicVolume;
    }
}
