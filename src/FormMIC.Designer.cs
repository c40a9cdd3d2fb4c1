namespace renbeRen
{
    partial class FormMIC
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private lmUI.lmEQParamLabel lmEQParamLabel;
        private System.Windows.Forms.Panel panelEQ;
        private lmUI.Controls.lmPanelWithLabel panelFrequenceShift;
        private lmUI.Controls.lmPanelWithLabel panelMICHPF;
        private lmUI.Controls.lmPanelWithLabel panelEQs;
        private lmUI.lmSliderFreq lmSliderFreq;
        private System.Windows.Forms.Label labelHPF;
        private lmUI.Controls.UpDownBox udbFBE;
        private System.Windows.Forms.Label labelEQBand;
        private System.Windows.Forms.Label labelMICFBE;
        private lmUI.Controls.lmPanelWithLabel lmPanelWithLabel1;
        private System.Windows.Forms.Label labelLR;
        private System.Windows.Forms.Label labelRT;
        private System.Windows.Forms.Label labelAT;
        private System.Windows.Forms.Label labelAL;
        public lmUI.lmSliderRatio lmSliderRatio1;
        public lmUI.lmSliderRT lmSliderRT1;
        public lmUI.lmSliderAT lmSliderAT1;
        public lmUI.lmSliderTL lmSliderTL1;


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEQs = new renbeRen.lmUI.Controls.lmPanelWithLabel();
            this.labelEQBand = new System.Windows.Forms.Label();
            this.panelEQ = new System.Windows.Forms.Panel();
            this.lmEQParamLabel = new renbeRen.lmUI.lmEQParamLabel();
            this.panelMICHPF = new renbeRen.lmUI.Controls.lmPanelWithLabel();
            this.labelHPF = new System.Windows.Forms.Label();
            this.lmSliderFreq = new renbeRen.lmUI.lmSliderFreq();
            this.panelFrequenceShift = new renbeRen.lmUI.Controls.lmPanelWithLabel();
            this.labelMICFBE = new System.Windows.Forms.Label();
            this.udbFBE = new renbeRen.lmUI.Controls.UpDownBox();
            this.lmPanelWithLabel1 = new renbeRen.lmUI.Controls.lmPanelWithLabel();
            this.lmSliderRatio1 = new renbeRen.lmUI.lmSliderRatio();
            this.lmSliderRT1 = new renbeRen.lmUI.lmSliderRT();
            this.lmSliderAT1 = new renbeRen.lmUI.lmSliderAT();
            this.lmSliderTL1 = new renbeRen.lmUI.lmSliderTL();
            this.labelLR = new System.Windows.Forms.Label();
            this.labelRT = new System.Windows.Forms.Label();
            this.labelAT = new System.Windows.Forms.Label();
            this.labelAL = new System.Windows.Forms.Label();
            this.panelEQs.SuspendLayout();
            this.panelMICHPF.SuspendLayout();
            this.panelFrequenceShift.SuspendLayout();
            this.lmPanelWithLabel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEQs
            // 
            this.panelEQs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEQs.borderVisibleRight = true;
            this.panelEQs.Controls.Add(this.labelEQBand);
            this.panelEQs.Controls.Add(this.panelEQ);
            this.panelEQs.Controls.Add(this.lmEQParamLabel);
            this.panelEQs.isShowLabel = false;
            this.panelEQs.LabelLayout = renbeRen.lmUI.Controls.lmLabelLayout.TopLeft;
            this.panelEQs.Location = new System.Drawing.Point(0, 0);
            this.panelEQs.Name = "panelEQs";
            this.panelEQs.Size = new System.Drawing.Size(845, 265);
            this.panelEQs.TabIndex = 7;
            this.panelEQs.Text = "15段EQ";
            // 
            // labelEQBand
            // 
            this.labelEQBand.AutoSize = true;
            this.labelEQBand.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelEQBand.Location = new System.Drawing.Point(8, 12);
            this.labelEQBand.Name = "labelEQBand";
            this.labelEQBand.Size = new System.Drawing.Size(72, 17);
            this.labelEQBand.TabIndex = 2;
            this.labelEQBand.Text = "15 band EQ";
            // 
            // panelEQ
            // 
            this.panelEQ.AutoScroll = true;
            this.panelEQ.BackColor = System.Drawing.Color.Transparent;
            this.panelEQ.Location = new System.Drawing.Point(93, 0);
            this.panelEQ.Margin = new System.Windows.Forms.Padding(0);
            this.panelEQ.Name = "panelEQ";
            this.panelEQ.Size = new System.Drawing.Size(738, 253);
            this.panelEQ.TabIndex = 1;
            // 
            // lmEQParamLabel
            // 
            this.lmEQParamLabel.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lmEQParamLabel.Location = new System.Drawing.Point(26, 0);
            this.lmEQParamLabel.Name = "lmEQParamLabel";
            this.lmEQParamLabel.Size = new System.Drawing.Size(62, 230);
            this.lmEQParamLabel.TabIndex = 0;
            // 
            // panelMICHPF
            // 
            this.panelMICHPF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMICHPF.borderVisibleBottom = true;
            this.panelMICHPF.borderVisibleRight = true;
            this.panelMICHPF.Controls.Add(this.labelHPF);
            this.panelMICHPF.Controls.Add(this.lmSliderFreq);
            this.panelMICHPF.isShowLabel = false;
            this.panelMICHPF.LabelLayout = renbeRen.lmUI.Controls.lmLabelLayout.TopCenter;
            this.panelMICHPF.Location = new System.Drawing.Point(845, 65);
            this.panelMICHPF.Name = "panelMICHPF";
            this.panelMICHPF.Size = new System.Drawing.Size(418, 67);
            this.panelMICHPF.TabIndex = 6;
            // 
            // labelHPF
            // 
            this.labelHPF.AutoSize = true;
            this.labelHPF.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelHPF.Location = new System.Drawing.Point(18, 25);
            this.labelHPF.Name = "labelHPF";
            this.labelHPF.Size = new System.Drawing.Size(68, 17);
            this.labelHPF.TabIndex = 1;
            this.labelHPF.Text = "麦克风高通";
            // 
            // lmSliderFreq
            // 
            this.lmSliderFreq.currIndex = -1;
            this.lmSliderFreq.Location = new System.Drawing.Point(82, 21);
            this.lmSliderFreq.Name = "lmSliderFreq";
            this.lmSliderFreq.Size = new System.Drawing.Size(297, 23);
            this.lmSliderFreq.TabIndex = 0;
            // 
            // panelFrequenceShift
            // 
            this.panelFrequenceShift.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFrequenceShift.borderVisibleBottom = true;
            this.panelFrequenceShift.borderVisibleRight = true;
            this.panelFrequenceShift.Controls.Add(this.labelMICFBE);
            this.panelFrequenceShift.Controls.Add(this.udbFBE);
            this.panelFrequenceShift.isShowLabel = false;
            this.panelFrequenceShift.LabelLayout = renbeRen.lmUI.Controls.lmLabelLayout.TopCenter;
            this.panelFrequenceShift.Location = new System.Drawing.Point(845, -1);
            this.panelFrequenceShift.Name = "panelFrequenceShift";
            this.panelFrequenceShift.Size = new System.Drawing.Size(418, 67);
            this.panelFrequenceShift.TabIndex = 5;
            this.panelFrequenceShift.Text = "麦克风移频";
            // 
            // labelMICFBE
            // 
            this.labelMICFBE.AutoSize = true;
            this.labelMICFBE.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMICFBE.Location = new System.Drawing.Point(148, 6);
            this.labelMICFBE.Name = "labelMICFBE";
            this.labelMICFBE.Size = new System.Drawing.Size(119, 17);
            this.labelMICFBE.TabIndex = 2;
            this.labelMICFBE.Text = "MIC Frequency Shift";
            // 
            // udbFBE
            // 
            this.udbFBE.BackColor = System.Drawing.Color.White;
            this.udbFBE.currIndex = -1;
            this.udbFBE.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udbFBE.Location = new System.Drawing.Point(169, 31);
            this.udbFBE.Name = "udbFBE";
            this.udbFBE.SelectedIndex = -1;
            this.udbFBE.Size = new System.Drawing.Size(75, 21);
            this.udbFBE.TabIndex = 5;
            // 
            // lmPanelWithLabel1
            // 
            this.lmPanelWithLabel1.Controls.Add(this.lmSliderRatio1);
            this.lmPanelWithLabel1.Controls.Add(this.lmSliderRT1);
            this.lmPanelWithLabel1.Controls.Add(this.lmSliderAT1);
            this.lmPanelWithLabel1.Controls.Add(this.lmSliderTL1);
            this.lmPanelWithLabel1.Controls.Add(this.labelLR);
            this.lmPanelWithLabel1.Controls.Add(this.labelRT);
            this.lmPanelWithLabel1.Controls.Add(this.labelAT);
            this.lmPanelWithLabel1.Controls.Add(this.labelAL);
            this.lmPanelWithLabel1.isShowLabel = false;
            this.lmPanelWithLabel1.LabelLayout = renbeRen.lmUI.Controls.lmLabelLayout.TopLeft;
            this.lmPanelWithLabel1.Location = new System.Drawing.Point(845, 133);
            this.lmPanelWithLabel1.Name = "lmPanelWithLabel1";
            this.lmPanelWithLabel1.Size = new System.Drawing.Size(418, 132);
            this.lmPanelWithLabel1.TabIndex = 8;
            this.lmPanelWithLabel1.Text = "lmPanelWithLabel1";
            // 
            // lmSliderRatio1
            // 
            this.lmSliderRatio1.currIndex = 0;
            this.lmSliderRatio1.Location = new System.Drawing.Point(125, 95);
            this.lmSliderRatio1.Name = "lmSliderRatio1";
            this.lmSliderRatio1.Size = new System.Drawing.Size(278, 23);
            this.lmSliderRatio1.TabIndex = 19;
            // 
            // lmSliderRT1
            // 
            this.lmSliderRT1.currIndex = 0;
            this.lmSliderRT1.Location = new System.Drawing.Point(125, 66);
            this.lmSliderRT1.Name = "lmSliderRT1";
            this.lmSliderRT1.Size = new System.Drawing.Size(278, 23);
            this.lmSliderRT1.TabIndex = 18;
            // 
            // lmSliderAT1
            // 
            this.lmSliderAT1.currIndex = 0;
            this.lmSliderAT1.Location = new System.Drawing.Point(125, 38);
            this.lmSliderAT1.Name = "lmSliderAT1";
            this.lmSliderAT1.Size = new System.Drawing.Size(278, 23);
            this.lmSliderAT1.TabIndex = 17;
            // 
            // lmSliderTL1
            // 
            this.lmSliderTL1.currIndex = 0;
            this.lmSliderTL1.Location = new System.Drawing.Point(125, 10);
            this.lmSliderTL1.Name = "lmSliderTL1";
            this.lmSliderTL1.Size = new System.Drawing.Size(278, 23);
            this.lmSliderTL1.TabIndex = 16;
            // 
            // labelLR
            // 
            this.labelLR.AutoSize = true;
            this.labelLR.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelLR.Location = new System.Drawing.Point(19, 98);
            this.labelLR.Name = "labelLR";
            this.labelLR.Size = new System.Drawing.Size(36, 17);
            this.labelLR.TabIndex = 1;
            this.labelLR.Text = "Ratio";
            // 
            // labelRT
            // 
            this.labelRT.AutoSize = true;
            this.labelRT.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRT.Location = new System.Drawing.Point(19, 70);
            this.labelRT.Name = "labelRT";
            this.labelRT.Size = new System.Drawing.Size(83, 17);
            this.labelRT.TabIndex = 1;
            this.labelRT.Text = "Release Time";
            // 
            // labelAT
            // 
            this.labelAT.AutoSize = true;
            this.labelAT.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelAT.Location = new System.Drawing.Point(19, 42);
            this.labelAT.Name = "labelAT";
            this.labelAT.Size = new System.Drawing.Size(74, 17);
            this.labelAT.TabIndex = 1;
            this.labelAT.Text = "Attack Time";
            // 
            // labelAL
            // 
            this.labelAL.AutoSize = true;
            this.labelAL.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelAL.Location = new System.Drawing.Point(19, 13);
            this.labelAL.Name = "labelAL";
            this.labelAL.Size = new System.Drawing.Size(93, 17);
            this.labelAL.TabIndex = 1;
            this.labelAL.Text = "Threshold level";
            // 
            // FormMIC
            // 
            this.activeEQIndex = 0;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1260, 263);
            this.Controls.Add(this.lmPanelWithLabel1);
            this.Controls.Add(this.panelEQs);
            this.Controls.Add(this.panelMICHPF);
            this.Controls.Add(this.panelFrequenceShift);
            this.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "FormMIC";
            this.Text = "FormMIC";
            this.Load += new System.EventHandler(this.FormMIC_Load);
            this.panelEQs.ResumeLayout(false);
            this.panelEQs.PerformLayout();
            this.panelMICHPF.ResumeLayout(false);
            this.panelMICHPF.PerformLayout();
            this.panelFrequenceShift.ResumeLayout(false);
            this.panelFrequenceShift.PerformLayout();
            this.lmPanelWithLabel1.ResumeLayout(false);
            this.lmPanelWithLabel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        }
}
