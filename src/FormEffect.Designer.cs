using renbeRen.lmUI;
using lmUtility;

namespace renbeRen
{
    partial class FormEffect
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelEchoRCHDelayTime;
        private System.Windows.Forms.Label labelEchoRCHPreDelay;

        private System.Windows.Forms.Label labelEchoRepeat;
        private System.Windows.Forms.Label labelEchoDelayTime;
        private System.Windows.Forms.Label labelEchoPreDelay;

        private System.Windows.Forms.Label labelEchoLPF;
        private System.Windows.Forms.Label labelEchoHPF;

        private System.Windows.Forms.Label labelMICEchoDirectLevel;
        private System.Windows.Forms.Label labelMICEchoLevel;

        private lmSliderPNP lmSliderPNP1;
        private lmSliderPNP lmSliderPNP2;

        private lmSliderFreq lmSliderFreq1;
        private lmSliderFreq lmSliderFreq2;

        private lmSliderTime lmSliderTime1;
        private lmSliderTime lmSliderTime2;

        private lmSliderP lmSliderP3;
        private lmSliderP lmSliderP2;
        private lmSliderP lmSliderP1;

        private System.Windows.Forms.Label labelMusic2Reverb;
        private System.Windows.Forms.Label labelReverbBassDamp;

        private renbeRen.lmUI.lmSliderTime lmSliderTime3;
        private renbeRen.lmUI.lmSliderFreq lmSliderFreq4;
        private renbeRen.lmUI.lmSliderFreq lmSliderFreq3;
        private renbeRen.lmUI.lmSliderPNP lmSliderPNP4;
        private renbeRen.lmUI.lmSliderPNP lmSliderPNP3;
        private System.Windows.Forms.Label labelReverbTrebleDamp;

        private System.Windows.Forms.Label labelReverbTime;
        private System.Windows.Forms.Label labelReverbPreDelay;
        private System.Windows.Forms.Label labelReverbMusicLPF;
        private System.Windows.Forms.Label labelReverbMusicHPF;
        private System.Windows.Forms.Label labelReverbMICLPF;
        private System.Windows.Forms.Label labelReverbMICHPF;

        private System.Windows.Forms.Label labelMICReverbDirectLevel;
        private System.Windows.Forms.Label labelMICReverbLevel;

        private lmSliderFreq lmSliderFreq6;
        private lmSliderFreq lmSliderFreq5;
        private lmSliderPNP lmSliderPNP5;

        private lmEQParamLabel lmEQParamLabel;
        private lmSliderDamp lmSliderDamp2;
        private lmSliderDamp lmSliderDamp1;

        private lmUI.Controls.lmPanelWithLabel panelEQs;
        private lmUI.Controls.lmPanelWithLabel panelEcho;
        private lmUI.Controls.lmPanelWithLabel panelReverb;
        private System.Windows.Forms.Label labelEQBand;

        private DelayTime lmSliderTime4;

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
            this.panelReverb = new renbeRen.lmUI.Controls.lmPanelWithLabel();
            this.lmSliderTime4 = new renbeRen.lmUI.DelayTime();
            this.lmSliderDamp2 = new renbeRen.lmUI.lmSliderDamp();
            this.labelMICReverbLevel = new System.Windows.Forms.Label();
            this.lmSliderDamp1 = new renbeRen.lmUI.lmSliderDamp();
            this.labelMICReverbDirectLevel = new System.Windows.Forms.Label();
            this.lmSliderFreq6 = new renbeRen.lmUI.lmSliderFreq();
            this.labelReverbMICHPF = new System.Windows.Forms.Label();
            this.lmSliderFreq5 = new renbeRen.lmUI.lmSliderFreq();
            this.labelReverbMICLPF = new System.Windows.Forms.Label();
            this.labelMusic2Reverb = new System.Windows.Forms.Label();
            this.labelReverbMusicHPF = new System.Windows.Forms.Label();
            this.labelReverbBassDamp = new System.Windows.Forms.Label();
            this.labelReverbMusicLPF = new System.Windows.Forms.Label();
            this.labelReverbPreDelay = new System.Windows.Forms.Label();
            this.lmSliderTime3 = new renbeRen.lmUI.lmSliderTime();
            this.labelReverbTime = new System.Windows.Forms.Label();
            this.lmSliderFreq4 = new renbeRen.lmUI.lmSliderFreq();
            this.labelReverbTrebleDamp = new System.Windows.Forms.Label();
            this.lmSliderFreq3 = new renbeRen.lmUI.lmSliderFreq();
            this.lmSliderPNP3 = new renbeRen.lmUI.lmSliderPNP();
            this.lmSliderPNP5 = new renbeRen.lmUI.lmSliderPNP();
            this.lmSliderPNP4 = new renbeRen.lmUI.lmSliderPNP();
            this.panelEcho = new renbeRen.lmUI.Controls.lmPanelWithLabel();
            this.lmSliderP3 = new renbeRen.lmUI.lmSliderP();
            this.labelMICEchoLevel = new System.Windows.Forms.Label();
            this.lmSliderP2 = new renbeRen.lmUI.lmSliderP();
            this.labelMICEchoDirectLevel = new System.Windows.Forms.Label();
            this.lmSliderP1 = new renbeRen.lmUI.lmSliderP();
            this.labelEchoHPF = new System.Windows.Forms.Label();
            this.lmSliderTime2 = new renbeRen.lmUI.lmSliderTime();
            this.labelEchoLPF = new System.Windows.Forms.Label();
            this.lmSliderTime1 = new renbeRen.lmUI.lmSliderTime();
            this.labelEchoPreDelay = new System.Windows.Forms.Label();
            this.lmSliderFreq2 = new renbeRen.lmUI.lmSliderFreq();
            this.labelEchoDelayTime = new System.Windows.Forms.Label();
            this.lmSliderFreq1 = new renbeRen.lmUI.lmSliderFreq();
            this.labelEchoRepeat = new System.Windows.Forms.Label();
            this.lmSliderPNP2 = new renbeRen.lmUI.lmSliderPNP();
            this.labelEchoRCHPreDelay = new System.Windows.Forms.Label();
            this.lmSliderPNP1 = new renbeRen.lmUI.lmSliderPNP();
            this.labelEchoRCHDelayTime = new System.Windows.Forms.Label();
            this.panelEQs = new renbeRen.lmUI.Controls.lmPanelWithLabel();
            this.labelEQBand = new System.Windows.Forms.Label();
            this.lmEQParamLabel = new renbeRen.lmUI.lmEQParamLabel();
            this.panelReverb.SuspendLayout();
            this.panelEcho.SuspendLayout();
            this.panelEQs.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelReverb
            // 
            this.panelReverb.borderVisibleRight = true;
            this.panelReverb.Controls.Add(this.lmSliderTime4);
            this.panelReverb.Controls.Add(this.lmSliderDamp2);
            this.panelReverb.Controls.Add(this.labelMICReverbLevel);
            this.panelReverb.Controls.Add(this.lmSliderDamp1);
            this.panelReverb.Controls.Add(this.labelMICReverbDirectLevel);
            this.panelReverb.Controls.Add(this.lmSliderFreq6);
            this.panelReverb.Controls.Add(this.labelReverbMICHPF);
            this.panelReverb.Controls.Add(this.lmSliderFreq5);
            this.panelReverb.Controls.Add(this.labelReverbMICLPF);
            this.panelReverb.Controls.Add(this.labelMusic2Reverb);
            this.panelReverb.Controls.Add(this.labelReverbMusicHPF);
            this.panelReverb.Controls.Add(this.labelReverbBassDamp);
            this.panelReverb.Controls.Add(this.labelReverbMusicLPF);
            this.panelReverb.Controls.Add(this.labelReverbPreDelay);
            this.panelReverb.Controls.Add(this.lmSliderTime3);
            this.panelReverb.Controls.Add(this.labelReverbTime);
            this.panelReverb.Controls.Add(this.lmSliderFreq4);
            this.panelReverb.Controls.Add(this.labelReverbTrebleDamp);
            this.panelReverb.Controls.Add(this.lmSliderFreq3);
            this.panelReverb.Controls.Add(this.lmSliderPNP3);
            this.panelReverb.Controls.Add(this.lmSliderPNP5);
            this.panelReverb.Controls.Add(this.lmSliderPNP4);
            this.panelReverb.isShowLabel = false;
            this.panelReverb.LabelLayout = renbeRen.lmUI.Controls.lmLabelLayout.TopLeft;
            this.panelReverb.Location = new System.Drawing.Point(861, 0);
            this.panelReverb.Name = "panelReverb";
            this.panelReverb.Size = new System.Drawing.Size(400, 259);
            this.panelReverb.TabIndex = 14;
            // 
            // lmSliderTime4
            // 
            this.lmSliderTime4.currIndex = 0;
            this.lmSliderTime4.Location = new System.Drawing.Point(149, 171);
            this.lmSliderTime4.Name = "lmSliderTime4";
            this.lmSliderTime4.Size = new System.Drawing.Size(228, 18);
            this.lmSliderTime4.TabIndex = 13;
            this.lmSliderTime4.value = ((short)(0));
            // 
            // lmSliderDamp2
            // 
            this.lmSliderDamp2.currIndex = ((short)(0));
            this.lmSliderDamp2.Location = new System.Drawing.Point(149, 213);
            this.lmSliderDamp2.Name = "lmSliderDamp2";
            this.lmSliderDamp2.Size = new System.Drawing.Size(223, 18);
            this.lmSliderDamp2.TabIndex = 12;
            this.lmSliderDamp2.value = ((short)(0));
            // 
            // labelMICReverbLevel
            // 
            this.labelMICReverbLevel.AutoSize = true;
            this.labelMICReverbLevel.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMICReverbLevel.Location = new System.Drawing.Point(15, 8);
            this.labelMICReverbLevel.Name = "labelMICReverbLevel";
            this.labelMICReverbLevel.Size = new System.Drawing.Size(104, 17);
            this.labelMICReverbLevel.TabIndex = 0;
            this.labelMICReverbLevel.Text = "MIC Reverb Level";
            // 
            // lmSliderDamp1
            // 
            this.lmSliderDamp1.currIndex = ((short)(0));
            this.lmSliderDamp1.Location = new System.Drawing.Point(149, 192);
            this.lmSliderDamp1.Name = "lmSliderDamp1";
            this.lmSliderDamp1.Size = new System.Drawing.Size(223, 18);
            this.lmSliderDamp1.TabIndex = 11;
            this.lmSliderDamp1.value = ((short)(0));
            // 
            // labelMICReverbDirectLevel
            // 
            this.labelMICReverbDirectLevel.AutoSize = true;
            this.labelMICReverbDirectLevel.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMICReverbDirectLevel.Location = new System.Drawing.Point(15, 28);
            this.labelMICReverbDirectLevel.Name = "labelMICReverbDirectLevel";
            this.labelMICReverbDirectLevel.Size = new System.Drawing.Size(99, 17);
            this.labelMICReverbDirectLevel.TabIndex = 0;
            this.labelMICReverbDirectLevel.Text = "MIC Direct Level";
            // 
            // lmSliderFreq6
            // 
            this.lmSliderFreq6.currIndex = -1;
            this.lmSliderFreq6.Location = new System.Drawing.Point(149, 124);
            this.lmSliderFreq6.Name = "lmSliderFreq6";
            this.lmSliderFreq6.Size = new System.Drawing.Size(237, 26);
            this.lmSliderFreq6.TabIndex = 10;
            // 
            // labelReverbMICHPF
            // 
            this.labelReverbMICHPF.AutoSize = true;
            this.labelReverbMICHPF.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelReverbMICHPF.Location = new System.Drawing.Point(15, 49);
            this.labelReverbMICHPF.Name = "labelReverbMICHPF";
            this.labelReverbMICHPF.Size = new System.Drawing.Size(95, 17);
            this.labelReverbMICHPF.TabIndex = 0;
            this.labelReverbMICHPF.Text = "Reverb Mic HPF";
            // 
            // lmSliderFreq5
            // 
            this.lmSliderFreq5.currIndex = -1;
            this.lmSliderFreq5.Location = new System.Drawing.Point(149, 98);
            this.lmSliderFreq5.Name = "lmSliderFreq5";
            this.lmSliderFreq5.Size = new System.Drawing.Size(237, 26);
            this.lmSliderFreq5.TabIndex = 9;
            // 
            // labelReverbMICLPF
            // 
            this.labelReverbMICLPF.AutoSize = true;
            this.labelReverbMICLPF.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelReverbMICLPF.Location = new System.Drawing.Point(15, 74);
            this.labelReverbMICLPF.Name = "labelReverbMICLPF";
            this.labelReverbMICLPF.Size = new System.Drawing.Size(92, 17);
            this.labelReverbMICLPF.TabIndex = 0;
            this.labelReverbMICLPF.Text = "Reverb Mic LPF";
            // 
            // labelMusic2Reverb
            // 
            this.labelMusic2Reverb.AutoSize = true;
            this.labelMusic2Reverb.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMusic2Reverb.Location = new System.Drawing.Point(15, 235);
            this.labelMusic2Reverb.Name = "labelMusic2Reverb";
            this.labelMusic2Reverb.Size = new System.Drawing.Size(97, 17);
            this.labelMusic2Reverb.TabIndex = 8;
            this.labelMusic2Reverb.Text = "Music to Reverb";
            // 
            // labelReverbMusicHPF
            // 
            this.labelReverbMusicHPF.AutoSize = true;
            this.labelReverbMusicHPF.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelReverbMusicHPF.Location = new System.Drawing.Point(15, 101);
            this.labelReverbMusicHPF.Name = "labelReverbMusicHPF";
            this.labelReverbMusicHPF.Size = new System.Drawing.Size(108, 17);
            this.labelReverbMusicHPF.TabIndex = 0;
            this.labelReverbMusicHPF.Text = "Reverb Music HPF";
            // 
            // labelReverbBassDamp
            // 
            this.labelReverbBassDamp.AutoSize = true;
            this.labelReverbBassDamp.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelReverbBassDamp.Location = new System.Drawing.Point(15, 193);
            this.labelReverbBassDamp.Name = "labelReverbBassDamp";
            this.labelReverbBassDamp.Size = new System.Drawing.Size(114, 17);
            this.labelReverbBassDamp.TabIndex = 8;
            this.labelReverbBassDamp.Text = "Reverb Bass Damp";
            // 
            // labelReverbMusicLPF
            // 
            this.labelReverbMusicLPF.AutoSize = true;
            this.labelReverbMusicLPF.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelReverbMusicLPF.Location = new System.Drawing.Point(15, 127);
            this.labelReverbMusicLPF.Name = "labelReverbMusicLPF";
            this.labelReverbMusicLPF.Size = new System.Drawing.Size(105, 17);
            this.labelReverbMusicLPF.TabIndex = 0;
            this.labelReverbMusicLPF.Text = "Reverb Music LPF";
            // 
            // labelReverbPreDelay
            // 
            this.labelReverbPreDelay.AutoSize = true;
            this.labelReverbPreDelay.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelReverbPreDelay.Location = new System.Drawing.Point(15, 152);
            this.labelReverbPreDelay.Name = "labelReverbPreDelay";
            this.labelReverbPreDelay.Size = new System.Drawing.Size(104, 17);
            this.labelReverbPreDelay.TabIndex = 0;
            this.labelReverbPreDelay.Text = "Reverb Pre Delay";
            // 
            // lmSliderTime3
            // 
            this.lmSliderTime3.currIndex = 0;
            this.lmSliderTime3.Location = new System.Drawing.Point(149, 151);
            this.lmSliderTime3.Name = "lmSliderTime3";
            this.lmSliderTime3.Size = new System.Drawing.Size(218, 18);
            this.lmSliderTime3.TabIndex = 5;
            this.lmSliderTime3.value = ((short)(0));
            // 
            // labelReverbTime
            // 
            this.labelReverbTime.AutoSize = true;
            this.labelReverbTime.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelReverbTime.Location = new System.Drawing.Point(15, 173);
            this.labelReverbTime.Name = "labelReverbTime";
            this.labelReverbTime.Size = new System.Drawing.Size(78, 17);
            this.labelReverbTime.TabIndex = 0;
            this.labelReverbTime.Text = "Reverb Time";
            // 
            // lmSliderFreq4
            // 
            this.lmSliderFreq4.currIndex = -1;
            this.lmSliderFreq4.Location = new System.Drawing.Point(149, 71);
            this.lmSliderFreq4.Name = "lmSliderFreq4";
            this.lmSliderFreq4.Size = new System.Drawing.Size(237, 26);
            this.lmSliderFreq4.TabIndex = 4;
            // 
            // labelReverbTrebleDamp
            // 
            this.labelReverbTrebleDamp.AutoSize = true;
            this.labelReverbTrebleDamp.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelReverbTrebleDamp.Location = new System.Drawing.Point(15, 213);
            this.labelReverbTrebleDamp.Name = "labelReverbTrebleDamp";
            this.labelReverbTrebleDamp.Size = new System.Drawing.Size(123, 17);
            this.labelReverbTrebleDamp.TabIndex = 0;
            this.labelReverbTrebleDamp.Text = "Reverb Treble Damp";
            // 
            // lmSliderFreq3
            // 
            this.lmSliderFreq3.currIndex = -1;
            this.lmSliderFreq3.Location = new System.Drawing.Point(149, 45);
            this.lmSliderFreq3.Name = "lmSliderFreq3";
            this.lmSliderFreq3.Size = new System.Drawing.Size(237, 26);
            this.lmSliderFreq3.TabIndex = 3;
            // 
            // lmSliderPNP3
            // 
            this.lmSliderPNP3.Location = new System.Drawing.Point(149, 7);
            this.lmSliderPNP3.Name = "lmSliderPNP3";
            this.lmSliderPNP3.phase = false;
            this.lmSliderPNP3.Size = new System.Drawing.Size(227, 18);
            this.lmSliderPNP3.TabIndex = 1;
            this.lmSliderPNP3.value = ((short)(0));
            // 
            // lmSliderPNP5
            // 
            this.lmSliderPNP5.Location = new System.Drawing.Point(149, 235);
            this.lmSliderPNP5.Name = "lmSliderPNP5";
            this.lmSliderPNP5.phase = false;
            this.lmSliderPNP5.Size = new System.Drawing.Size(227, 18);
            this.lmSliderPNP5.TabIndex = 2;
            this.lmSliderPNP5.value = ((short)(0));
            // 
            // lmSliderPNP4
            // 
            this.lmSliderPNP4.Location = new System.Drawing.Point(149, 27);
            this.lmSliderPNP4.Name = "lmSliderPNP4";
            this.lmSliderPNP4.phase = false;
            this.lmSliderPNP4.Size = new System.Drawing.Size(227, 18);
            this.lmSliderPNP4.TabIndex = 2;
            this.lmSliderPNP4.value = ((short)(0));
            // 
            // panelEcho
            // 
            this.panelEcho.borderVisibleRight = true;
            this.panelEcho.Controls.Add(this.lmSliderP3);
            this.panelEcho.Controls.Add(this.labelMICEchoLevel);
            this.panelEcho.Controls.Add(this.lmSliderP2);
            this.panelEcho.Controls.Add(this.labelMICEchoDirectLevel);
            this.panelEcho.Controls.Add(this.lmSliderP1);
            this.panelEcho.Controls.Add(this.labelEchoHPF);
            this.panelEcho.Controls.Add(this.lmSliderTime2);
            this.panelEcho.Controls.Add(this.labelEchoLPF);
            this.panelEcho.Controls.Add(this.lmSliderTime1);
            this.panelEcho.Controls.Add(this.labelEchoPreDelay);
            this.panelEcho.Controls.Add(this.lmSliderFreq2);
            this.panelEcho.Controls.Add(this.labelEchoDelayTime);
            this.panelEcho.Controls.Add(this.lmSliderFreq1);
            this.panelEcho.Controls.Add(this.labelEchoRepeat);
            this.panelEcho.Controls.Add(this.lmSliderPNP2);
            this.panelEcho.Controls.Add(this.labelEchoRCHPreDelay);
            this.panelEcho.Controls.Add(this.lmSliderPNP1);
            this.panelEcho.Controls.Add(this.labelEchoRCHDelayTime);
            this.panelEcho.isShowLabel = false;
            this.panelEcho.LabelLayout = renbeRen.lmUI.Controls.lmLabelLayout.TopLeft;
            this.panelEcho.Location = new System.Drawing.Point(455, 0);
            this.panelEcho.Name = "panelEcho";
            this.panelEcho.Size = new System.Drawing.Size(400, 259);
            this.panelEcho.TabIndex = 13;
            // 
            // lmSliderP3
            // 
            this.lmSliderP3.currIndex = 0;
            this.lmSliderP3.Location = new System.Drawing.Point(156, 201);
            this.lmSliderP3.Name = "lmSliderP3";
            this.lmSliderP3.Size = new System.Drawing.Size(216, 18);
            this.lmSliderP3.TabIndex = 7;
            this.lmSliderP3.value = ((short)(0));
            // 
            // labelMICEchoLevel
            // 
            this.labelMICEchoLevel.AutoSize = true;
            this.labelMICEchoLevel.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMICEchoLevel.Location = new System.Drawing.Point(8, 12);
            this.labelMICEchoLevel.Name = "labelMICEchoLevel";
            this.labelMICEchoLevel.Size = new System.Drawing.Size(92, 17);
            this.labelMICEchoLevel.TabIndex = 0;
            this.labelMICEchoLevel.Text = "MIC Echo Level";
            // 
            // lmSliderP2
            // 
            this.lmSliderP2.currIndex = 0;
            this.lmSliderP2.Location = new System.Drawing.Point(156, 178);
            this.lmSliderP2.Name = "lmSliderP2";
            this.lmSliderP2.Size = new System.Drawing.Size(216, 18);
            this.lmSliderP2.TabIndex = 7;
            this.lmSliderP2.value = ((short)(0));
            // 
            // labelMICEchoDirectLevel
            // 
            this.labelMICEchoDirectLevel.AutoSize = true;
            this.labelMICEchoDirectLevel.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMICEchoDirectLevel.Location = new System.Drawing.Point(8, 31);
            this.labelMICEchoDirectLevel.Name = "labelMICEchoDirectLevel";
            this.labelMICEchoDirectLevel.Size = new System.Drawing.Size(99, 17);
            this.labelMICEchoDirectLevel.TabIndex = 0;
            this.labelMICEchoDirectLevel.Text = "MIC Direct Level";
            // 
            // lmSliderP1
            // 
            this.lmSliderP1.currIndex = 0;
            this.lmSliderP1.Location = new System.Drawing.Point(156, 155);
            this.lmSliderP1.Name = "lmSliderP1";
            this.lmSliderP1.Size = new System.Drawing.Size(216, 18);
            this.lmSliderP1.TabIndex = 7;
            this.lmSliderP1.value = ((short)(0));
            // 
            // labelEchoHPF
            // 
            this.labelEchoHPF.AutoSize = true;
            this.labelEchoHPF.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelEchoHPF.Location = new System.Drawing.Point(8, 57);
            this.labelEchoHPF.Name = "labelEchoHPF";
            this.labelEchoHPF.Size = new System.Drawing.Size(60, 17);
            this.labelEchoHPF.TabIndex = 0;
            this.labelEchoHPF.Text = "Echo HPF";
            // 
            // lmSliderTime2
            // 
            this.lmSliderTime2.currIndex = 0;
            this.lmSliderTime2.Location = new System.Drawing.Point(156, 132);
            this.lmSliderTime2.Name = "lmSliderTime2";
            this.lmSliderTime2.Size = new System.Drawing.Size(216, 18);
            this.lmSliderTime2.TabIndex = 6;
            this.lmSliderTime2.value = ((short)(0));
            // 
            // labelEchoLPF
            // 
            this.labelEchoLPF.AutoSize = true;
            this.labelEchoLPF.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelEchoLPF.Location = new System.Drawing.Point(8, 84);
            this.labelEchoLPF.Name = "labelEchoLPF";
            this.labelEchoLPF.Size = new System.Drawing.Size(57, 17);
            this.labelEchoLPF.TabIndex = 0;
            this.labelEchoLPF.Text = "Echo LPF";
            // 
            // lmSliderTime1
            // 
            this.lmSliderTime1.currIndex = 0;
            this.lmSliderTime1.Location = new System.Drawing.Point(156, 109);
            this.lmSliderTime1.Name = "lmSliderTime1";
            this.lmSliderTime1.Size = new System.Drawing.Size(216, 18);
            this.lmSliderTime1.TabIndex = 5;
            this.lmSliderTime1.value = ((short)(0));
            // 
            // labelEchoPreDelay
            // 
            this.labelEchoPreDelay.AutoSize = true;
            this.labelEchoPreDelay.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelEchoPreDelay.Location = new System.Drawing.Point(8, 109);
            this.labelEchoPreDelay.Name = "labelEchoPreDelay";
            this.labelEchoPreDelay.Size = new System.Drawing.Size(92, 17);
            this.labelEchoPreDelay.TabIndex = 0;
            this.labelEchoPreDelay.Text = "Echo Pre Delay";
            // 
            // lmSliderFreq2
            // 
            this.lmSliderFreq2.currIndex = -1;
            this.lmSliderFreq2.Location = new System.Drawing.Point(156, 81);
            this.lmSliderFreq2.Name = "lmSliderFreq2";
            this.lmSliderFreq2.Size = new System.Drawing.Size(235, 26);
            this.lmSliderFreq2.TabIndex = 4;
            // 
            // labelEchoDelayTime
            // 
            this.labelEchoDelayTime.AutoSize = true;
            this.labelEchoDelayTime.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelEchoDelayTime.Location = new System.Drawing.Point(8, 133);
            this.labelEchoDelayTime.Name = "labelEchoDelayTime";
            this.labelEchoDelayTime.Size = new System.Drawing.Size(101, 17);
            this.labelEchoDelayTime.TabIndex = 0;
            this.labelEchoDelayTime.Text = "Echo Delay Time";
            // 
            // lmSliderFreq1
            // 
            this.lmSliderFreq1.currIndex = -1;
            this.lmSliderFreq1.Location = new System.Drawing.Point(156, 53);
            this.lmSliderFreq1.Name = "lmSliderFreq1";
            this.lmSliderFreq1.Size = new System.Drawing.Size(235, 26);
            this.lmSliderFreq1.TabIndex = 3;
            // 
            // labelEchoRepeat
            // 
            this.labelEchoRepeat.AutoSize = true;
            this.labelEchoRepeat.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelEchoRepeat.Location = new System.Drawing.Point(8, 156);
            this.labelEchoRepeat.Name = "labelEchoRepeat";
            this.labelEchoRepeat.Size = new System.Drawing.Size(77, 17);
            this.labelEchoRepeat.TabIndex = 0;
            this.labelEchoRepeat.Text = "Echo Repeat";
            // 
            // lmSliderPNP2
            // 
            this.lmSliderPNP2.Location = new System.Drawing.Point(156, 31);
            this.lmSliderPNP2.Name = "lmSliderPNP2";
            this.lmSliderPNP2.phase = false;
            this.lmSliderPNP2.Size = new System.Drawing.Size(225, 18);
            this.lmSliderPNP2.TabIndex = 2;
            this.lmSliderPNP2.value = ((short)(0));
            // 
            // labelEchoRCHPreDelay
            // 
            this.labelEchoRCHPreDelay.AutoSize = true;
            this.labelEchoRCHPreDelay.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelEchoRCHPreDelay.Location = new System.Drawing.Point(8, 178);
            this.labelEchoRCHPreDelay.Name = "labelEchoRCHPreDelay";
            this.labelEchoRCHPreDelay.Size = new System.Drawing.Size(122, 17);
            this.labelEchoRCHPreDelay.TabIndex = 0;
            this.labelEchoRCHPreDelay.Text = "Echo R CH Pre Delay";
            // 
            // lmSliderPNP1
            // 
            this.lmSliderPNP1.Location = new System.Drawing.Point(156, 9);
            this.lmSliderPNP1.Name = "lmSliderPNP1";
            this.lmSliderPNP1.phase = false;
            this.lmSliderPNP1.Size = new System.Drawing.Size(225, 18);
            this.lmSliderPNP1.TabIndex = 1;
            this.lmSliderPNP1.value = ((short)(0));
            this.lmSliderPNP1.Load += new System.EventHandler(this.lmSliderPNP1_Load);
            // 
            // labelEchoRCHDelayTime
            // 
            this.labelEchoRCHDelayTime.AutoSize = true;
            this.labelEchoRCHDelayTime.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelEchoRCHDelayTime.Location = new System.Drawing.Point(8, 200);
            this.labelEchoRCHDelayTime.Name = "labelEchoRCHDelayTime";
            this.labelEchoRCHDelayTime.Size = new System.Drawing.Size(131, 17);
            this.labelEchoRCHDelayTime.TabIndex = 0;
            this.labelEchoRCHDelayTime.Text = "Echo R CH Delay Time";
            // 
            // panelEQs
            // 
            this.panelEQs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEQs.borderVisibleRight = true;
            this.panelEQs.Controls.Add(this.labelEQBand);
            this.panelEQs.Controls.Add(this.lmEQParamLabel);
            this.panelEQs.isShowLabel = false;
            this.panelEQs.LabelLayout = renbeRen.lmUI.Controls.lmLabelLayout.TopLeft;
            this.panelEQs.Location = new System.Drawing.Point(0, 0);
            this.panelEQs.Name = "panelEQs";
            this.panelEQs.Size = new System.Drawing.Size(448, 261);
            this.panelEQs.TabIndex = 12;
            this.panelEQs.Text = "5段回声EQ";
            // 
            // labelEQBand
            // 
            this.labelEQBand.AutoSize = true;
            this.labelEQBand.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelEQBand.Location = new System.Drawing.Point(5, 5);
            this.labelEQBand.Name = "labelEQBand";
            this.labelEQBand.Size = new System.Drawing.Size(95, 17);
            this.labelEQBand.TabIndex = 3;
            this.labelEQBand.Text = "5 band Echo EQ";
            // 
            // lmEQParamLabel
            // 
            this.lmEQParamLabel.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lmEQParamLabel.Location = new System.Drawing.Point(11, 21);
            this.lmEQParamLabel.Name = "lmEQParamLabel";
            this.lmEQParamLabel.Size = new System.Drawing.Size(64, 230);
            this.lmEQParamLabel.TabIndex = 0;
            // 
            // activeEQIndex
            // 
            this.activeEQIndex = 0;
            // 
            // FormEffect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1260, 258);
            this.Controls.Add(this.panelReverb);
            this.Controls.Add(this.panelEcho);
            this.Controls.Add(this.panelEQs);
            this.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "FormEffect";
            this.Text = "FormEffect";
            this.Load += new System.EventHandler(this.FormEffect_Load);
            this.panelReverb.ResumeLayout(false);
            this.panelReverb.PerformLayout();
            this.panelEcho.ResumeLayout(false);
            this.panelEcho.PerformLayout();
            this.panelEQs.ResumeLayout(false);
            this.panelEQs.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
