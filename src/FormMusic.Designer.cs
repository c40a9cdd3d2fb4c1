namespace renbeRen
{
    partial class FormMusic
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lmPanelWithLabel1 = new renbeRen.lmUI.Controls.lmPanelWithLabel();
            this.labelHPF = new System.Windows.Forms.Label();
            this.lmSliderFreq = new renbeRen.lmUI.lmSliderFreq();
            this.panelEQs = new renbeRen.lmUI.Controls.lmPanelWithLabel();
            this.labelEQBand = new System.Windows.Forms.Label();
            this.lmEQParamLabel = new renbeRen.lmUI.lmEQParamLabel();
            this.panelMusicInput = new renbeRen.lmUI.Controls.lmPanelWithLabel();
            this.labelFiber = new System.Windows.Forms.Label();
            this.labelMusicInput = new System.Windows.Forms.Label();
            this.labelMusicInputPort = new System.Windows.Forms.Label();
            this.panelMusicInputGain = new System.Windows.Forms.Panel();
            this.cmbMusicGain = new renbeRen.lmUI.Controls.lmComboBox();
            this.labelMusicInputGain = new System.Windows.Forms.Label();
            this.panelMusicInputPort = new System.Windows.Forms.Panel();
            this.rdoPort2 = new renbeRen.lmUI.Controls.lmRdoButton();
            this.rdoPort1 = new renbeRen.lmUI.Controls.lmRdoButton();
            this.lmPanelWithLabel1.SuspendLayout();
            this.panelEQs.SuspendLayout();
            this.panelMusicInput.SuspendLayout();
            this.panelMusicInputGain.SuspendLayout();
            this.panelMusicInputPort.SuspendLayout();
            this.SuspendLayout();
            // 
            // lmPanelWithLabel1
            // 
            this.lmPanelWithLabel1.borderVisibleRight = true;
            this.lmPanelWithLabel1.Controls.Add(this.labelHPF);
            this.lmPanelWithLabel1.Controls.Add(this.lmSliderFreq);
            this.lmPanelWithLabel1.isShowLabel = false;
            this.lmPanelWithLabel1.LabelLayout = renbeRen.lmUI.Controls.lmLabelLayout.TopLeft;
            this.lmPanelWithLabel1.Location = new System.Drawing.Point(761, 162);
            this.lmPanelWithLabel1.Name = "lmPanelWithLabel1";
            this.lmPanelWithLabel1.Size = new System.Drawing.Size(500, 100);
            this.lmPanelWithLabel1.TabIndex = 6;
            this.lmPanelWithLabel1.Text = "lmPanelWithLabel1";
            // 
            // labelHPF
            // 
            this.labelHPF.AutoSize = true;
            this.labelHPF.Font = new System.Drawing.Font("Open Sans", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelHPF.Location = new System.Drawing.Point(70, 42);
            this.labelHPF.Name = "labelHPF";
            this.labelHPF.Size = new System.Drawing.Size(37, 19);
            this.labelHPF.TabIndex = 3;
            this.labelHPF.Text = "高通";
            // 
            // lmSliderFreq
            // 
            this.lmSliderFreq.currIndex = -1;
            this.lmSliderFreq.Location = new System.Drawing.Point(121, 39);
            this.lmSliderFreq.Name = "lmSliderFreq";
            this.lmSliderFreq.Size = new System.Drawing.Size(291, 26);
            this.lmSliderFreq.TabIndex = 2;
            // 
            // panelEQs
            // 
            this.panelEQs.borderVisibleRight = true;
            this.panelEQs.Controls.Add(this.labelEQBand);
            this.panelEQs.Controls.Add(this.lmEQParamLabel);
            this.panelEQs.isShowLabel = false;
            this.panelEQs.LabelLayout = renbeRen.lmUI.Controls.lmLabelLayout.TopLeft;
            this.panelEQs.Location = new System.Drawing.Point(9, 0);
            this.panelEQs.Margin = new System.Windows.Forms.Padding(0);
            this.panelEQs.Name = "panelEQs";
            this.panelEQs.Size = new System.Drawing.Size(752, 263);
            this.panelEQs.TabIndex = 5;
            this.panelEQs.Text = "9段EQ";
            // 
            // labelEQBand
            // 
            this.labelEQBand.AutoSize = true;
            this.labelEQBand.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelEQBand.Location = new System.Drawing.Point(12, 13);
            this.labelEQBand.Name = "labelEQBand";
            this.labelEQBand.Size = new System.Drawing.Size(65, 17);
            this.labelEQBand.TabIndex = 1;
            this.labelEQBand.Text = "9 band EQ";
            // 
            // lmEQParamLabel
            // 
            this.lmEQParamLabel.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lmEQParamLabel.Location = new System.Drawing.Point(14, 25);
            this.lmEQParamLabel.Name = "lmEQParamLabel";
            this.lmEQParamLabel.Size = new System.Drawing.Size(60, 225);
            this.lmEQParamLabel.TabIndex = 0;
            // 
            // panelMusicInput
            // 
            this.panelMusicInput.borderVisibleBottom = true;
            this.panelMusicInput.borderVisibleRight = true;
            this.panelMusicInput.Controls.Add(this.labelFiber);
            this.panelMusicInput.Controls.Add(this.labelMusicInput);
            this.panelMusicInput.Controls.Add(this.labelMusicInputPort);
            this.panelMusicInput.Controls.Add(this.panelMusicInputGain);
            this.panelMusicInput.Controls.Add(this.labelMusicInputGain);
            this.panelMusicInput.Controls.Add(this.panelMusicInputPort);
            this.panelMusicInput.isShowLabel = false;
            this.panelMusicInput.LabelLayout = renbeRen.lmUI.Controls.lmLabelLayout.TopLeft;
            this.panelMusicInput.Location = new System.Drawing.Point(761, 0);
            this.panelMusicInput.Margin = new System.Windows.Forms.Padding(0);
            this.panelMusicInput.Name = "panelMusicInput";
            this.panelMusicInput.Size = new System.Drawing.Size(500, 162);
            this.panelMusicInput.TabIndex = 4;
            this.panelMusicInput.Text = "音乐输入";
            // 
            // labelFiber
            // 
            this.labelFiber.AutoSize = true;
            this.labelFiber.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelFiber.Location = new System.Drawing.Point(105, 77);
            this.labelFiber.Name = "labelFiber";
            this.labelFiber.Size = new System.Drawing.Size(237, 17);
            this.labelFiber.TabIndex = 8;
            this.labelFiber.Text = "(The fiber port is automatically identified)";
            // 
            // labelMusicInput
            // 
            this.labelMusicInput.AutoSize = true;
            this.labelMusicInput.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMusicInput.Location = new System.Drawing.Point(198, 18);
            this.labelMusicInput.Name = "labelMusicInput";
            this.labelMusicInput.Size = new System.Drawing.Size(72, 17);
            this.labelMusicInput.TabIndex = 7;
            this.labelMusicInput.Text = "Music Input";
            // 
            // labelMusicInputPort
            // 
            this.labelMusicInputPort.AutoSize = true;
            this.labelMusicInputPort.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMusicInputPort.Location = new System.Drawing.Point(105, 48);
            this.labelMusicInputPort.Name = "labelMusicInputPort";
            this.labelMusicInputPort.Size = new System.Drawing.Size(67, 17);
            this.labelMusicInputPort.TabIndex = 6;
            this.labelMusicInputPort.Text = "Music Port";
            // 
            // panelMusicInputGain
            // 
            this.panelMusicInputGain.Controls.Add(this.cmbMusicGain);
            this.panelMusicInputGain.Location = new System.Drawing.Point(206, 109);
            this.panelMusicInputGain.Name = "panelMusicInputGain";
            this.panelMusicInputGain.Size = new System.Drawing.Size(147, 38);
            this.panelMusicInputGain.TabIndex = 4;
            // 
            // cmbMusicGain
            // 
            this.cmbMusicGain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMusicGain.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbMusicGain.FormattingEnabled = true;
            this.cmbMusicGain.Items.AddRange(new object[] {
            "0dB",
            "3dB",
            "6dB"});
            this.cmbMusicGain.Location = new System.Drawing.Point(16, 5);
            this.cmbMusicGain.Name = "cmbMusicGain";
            this.cmbMusicGain.Size = new System.Drawing.Size(115, 25);
            this.cmbMusicGain.TabIndex = 0;
            // 
            // labelMusicInputGain
            // 
            this.labelMusicInputGain.AutoSize = true;
            this.labelMusicInputGain.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMusicInputGain.Location = new System.Drawing.Point(105, 120);
            this.labelMusicInputGain.Name = "labelMusicInputGain";
            this.labelMusicInputGain.Size = new System.Drawing.Size(70, 17);
            this.labelMusicInputGain.TabIndex = 0;
            this.labelMusicInputGain.Text = "Music Gain";
            // 
            // panelMusicInputPort
            // 
            this.panelMusicInputPort.Controls.Add(this.rdoPort2);
            this.panelMusicInputPort.Controls.Add(this.rdoPort1);
            this.panelMusicInputPort.Location = new System.Drawing.Point(222, 40);
            this.panelMusicInputPort.Name = "panelMusicInputPort";
            this.panelMusicInputPort.Size = new System.Drawing.Size(94, 30);
            this.panelMusicInputPort.TabIndex = 2;
            // 
            // rdoPort2
            // 
            this.rdoPort2.AutoSize = true;
            this.rdoPort2.DisplayOrder = renbeRen.lmUI.Controls.DisplayOrder.TextBox;
            this.rdoPort2.Font = new System.Drawing.Font("Open Sans", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoPort2.Location = new System.Drawing.Point(57, 5);
            this.rdoPort2.MaxRadius = 8;
            this.rdoPort2.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoPort2.MinRadius = 4;
            this.rdoPort2.Name = "rdoPort2";
            this.rdoPort2.Size = new System.Drawing.Size(35, 23);
            this.rdoPort2.TabIndex = 6;
            this.rdoPort2.TabStop = true;
            this.rdoPort2.Text = "2";
            this.rdoPort2.UseVisualStyleBackColor = true;
            // 
            // rdoPort1
            // 
            this.rdoPort1.AutoSize = true;
            this.rdoPort1.DisplayOrder = renbeRen.lmUI.Controls.DisplayOrder.TextBox;
            this.rdoPort1.Font = new System.Drawing.Font("Open Sans", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoPort1.Location = new System.Drawing.Point(3, 5);
            this.rdoPort1.MaxRadius = 8;
            this.rdoPort1.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoPort1.MinRadius = 4;
            this.rdoPort1.Name = "rdoPort1";
            this.rdoPort1.Size = new System.Drawing.Size(35, 23);
            this.rdoPort1.TabIndex = 6;
            this.rdoPort1.TabStop = true;
            this.rdoPort1.Text = "1";
            this.rdoPort1.UseVisualStyleBackColor = true;
            // 
            // FormMusic
            // 
            this.activeEQIndex = 0;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1260, 263);
            this.Controls.Add(this.lmPanelWithLabel1);
            this.Controls.Add(this.panelEQs);
            this.Controls.Add(this.panelMusicInput);
            this.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "FormMusic";
            this.Text = "FormMusic";
            this.Load += new System.EventHandler(this.FormMusic_Load);
            this.lmPanelWithLabel1.ResumeLayout(false);
            this.lmPanelWithLabel1.PerformLayout();
            this.panelEQs.ResumeLayout(false);
            this.panelEQs.PerformLayout();
            this.panelMusicInput.ResumeLayout(false);
            this.panelMusicInput.PerformLayout();
            this.panelMusicInputGain.ResumeLayout(false);
            this.panelMusicInputPort.ResumeLayout(false);
            this.panelMusicInputPort.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private lmUI.Controls.lmPanelWithLabel panelMusicInput;
        private lmUI.Controls.lmPanelWithLabel panelEQs;
        private lmUI.lmEQParamLabel lmEQParamLabel;
        private System.Windows.Forms.Panel panelMusicInputPort;
        private System.Windows.Forms.Label labelMusicInputPort;
        private System.Windows.Forms.Panel panelMusicInputGain;
        private lmUI.Controls.lmComboBox cmbMusicGain;
        private System.Windows.Forms.Label labelMusicInputGain;
        private lmUI.Controls.lmRdoButton rdoPort1;
        private lmUI.Controls.lmRdoButton rdoPort2;
        private System.Windows.Forms.Label labelEQBand;
        private System.Windows.Forms.Label labelMusicInput;
        private System.Windows.Forms.Label labelFiber;
        private lmUI.Controls.lmPanelWithLabel lmPanelWithLabel1;
        private System.Windows.Forms.Label labelHPF;
        private lmUI.lmSliderFreq lmSliderFreq;
    }
}
