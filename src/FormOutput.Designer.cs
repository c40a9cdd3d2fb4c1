namespace renbeRen
{
    partial class FormOutput
    {
        /// <summary>
        /// Designer 变量.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理正在使用的所有资源。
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

        /// <summary>
        /// Designer 支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOutput));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lmCHDelay1 = new renbeRen.lmUI.lmCHDelay();
            this.lmEQLinkage = new renbeRen.lmUI.lmEQLinkage();
            this.chkRCHMute = new renbeRen.lmUI.Controls.ChkMute();
            this.chkLCHMute = new renbeRen.lmUI.Controls.ChkMute();
            this.lmOutput11 = new renbeRen.lmUI.lmOutput1();
            this.lmOutput21 = new renbeRen.lmUI.lmOutput2();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(570, 276);
            this.panel1.TabIndex = 28;
            // 
            // lmCHDelay1
            // 
            this.lmCHDelay1.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lmCHDelay1.Location = new System.Drawing.Point(886, 171);
            this.lmCHDelay1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lmCHDelay1.Name = "lmCHDelay1";
            this.lmCHDelay1.Size = new System.Drawing.Size(371, 52);
            this.lmCHDelay1.TabIndex = 30;
            // 
            // lmEQLinkage
            // 
            this.lmEQLinkage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lmEQLinkage.currMode = lmCore.lmEQControlMode.Linkage;
            this.lmEQLinkage.Location = new System.Drawing.Point(887, 226);
            this.lmEQLinkage.Name = "lmEQLinkage";
            this.lmEQLinkage.Size = new System.Drawing.Size(141, 25);
            this.lmEQLinkage.TabIndex = 29;
            // 
            // chkRCHMute
            // 
            this.chkRCHMute.BackColor = System.Drawing.Color.Transparent;
            this.chkRCHMute.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRCHMute.BackgroundImage")));
            this.chkRCHMute.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkRCHMute.Checked = false;
            this.chkRCHMute.FlatAppearance.BorderSize = 0;
            this.chkRCHMute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRCHMute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRCHMute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRCHMute.isMute = false;
            this.chkRCHMute.Location = new System.Drawing.Point(1151, 225);
            this.chkRCHMute.Name = "chkRCHMute";
            this.chkRCHMute.Size = new System.Drawing.Size(100, 25);
            this.chkRCHMute.TabIndex = 25;
            this.chkRCHMute.Text = "R CH Mute";
            this.chkRCHMute.UseVisualStyleBackColor = false;
            // 
            // chkLCHMute
            // 
            this.chkLCHMute.BackColor = System.Drawing.Color.Transparent;
            this.chkLCHMute.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkLCHMute.BackgroundImage")));
            this.chkLCHMute.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkLCHMute.Checked = false;
            this.chkLCHMute.FlatAppearance.BorderSize = 0;
            this.chkLCHMute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkLCHMute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkLCHMute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkLCHMute.isMute = false;
            this.chkLCHMute.Location = new System.Drawing.Point(1036, 226);
            this.chkLCHMute.Name = "chkLCHMute";
            this.chkLCHMute.Size = new System.Drawing.Size(100, 25);
            this.chkLCHMute.TabIndex = 25;
            this.chkLCHMute.Text = "L CH Mute";
            this.chkLCHMute.UseVisualStyleBackColor = false;
            // 
            // lmOutput11
            // 
            this.lmOutput11.BackColor = System.Drawing.Color.Transparent;
            this.lmOutput11.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lmOutput11.Location = new System.Drawing.Point(577, 0);
            this.lmOutput11.Name = "lmOutput11";
            this.lmOutput11.Size = new System.Drawing.Size(308, 265);
            this.lmOutput11.TabIndex = 4;
            // 
            // lmOutput21
            // 
            this.lmOutput21.BackColor = System.Drawing.Color.White;
            this.lmOutput21.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lmOutput21.Location = new System.Drawing.Point(885, 0);
            this.lmOutput21.Name = "lmOutput21";
            this.lmOutput21.Size = new System.Drawing.Size(384, 266);
            this.lmOutput21.TabIndex = 5;
            // 
            // FormOutput
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1269, 271);
            this.Controls.Add(this.lmCHDelay1);
            this.Controls.Add(this.lmEQLinkage);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.chkRCHMute);
            this.Controls.Add(this.chkLCHMute);
            this.Controls.Add(this.lmOutput11);
            this.Controls.Add(this.lmOutput21);
            this.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormOutput";
            this.Text = "FormMainOutput";
            this.Load += new System.EventHandler(this.FormOutput_Load);
            this.ResumeLayout(false);
        }

        private lmCore.lmMusicModule _music = lmCore.lmModules.GetInstance().music;
        public renbeRen.lmUI.lmOutput7BandEQ EQForm;
        private lmCore.lmOutput _output;       
        private System.EventHandler UpdateEQPassStateHandler = null;
        private lmUI.lmOutput1 lmOutput11;
        public lmUI.lmOutput2 lmOutput21;
        private lmUI.Controls.ChkMute chkLCHMute;
        private lmUI.Controls.ChkMute chkRCHMute;
        private System.Windows.Forms.Panel panel1;
        private lmUI.lmEQLinkage lmEQLinkage;
        private lmUI.lmCHDelay lmCHDelay1;
    }

    public class FormMainOutput : FormOutput 
    {
        public FormMainOutput(lmUI.lmEQPanel panel)
            :base(panel, lmCore.lmModules.GetInstance().mainOutput)
        { 
        }
    }

    public class FormSUROutput : FormOutput
    {
        public FormSUROutput(lmUI.lmEQPanel panel)
            : base(panel, lmCore.lmModules.GetInstance().surOutput)
        { 
        }
    }
}
