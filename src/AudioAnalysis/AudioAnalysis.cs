/*
 * The real-time analyser. While the RTA is on, each timer tick reads one block of the audio
 * input, windows it, runs an FFT and sums the power into third-octave bands; the band levels in
 * dB are drawn over the main window's EQ graph. The setting dialog chooses the FFT size and the
 * refresh speed.
 */
using System;
using System.Windows.Forms;

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// Singleton that owns the sound input and a Windows Forms timer. That timer ticks on the UI
    /// thread, so the tick handler can read input and update the main form's EQ panel directly. The
    /// settings are held as indexes into FFTSizes and Intervals.
    /// </summary>
    public class AudioAnalysis
    {
        private static AudioAnalysis instance;
        public static formFFTSetting formFFTSetting;

        /// <summary>
        /// Every entry is a power of two, as BandLevels and FFT require; the default fftSizeIndex
        /// of 1 gives 2048-sample blocks.
        /// </summary>
        public static readonly int[] FFTSizes = { 1024, 2048, 4096, 8192 };
        /// <summary>
        /// Timer periods in milliseconds, slowest first; the default speedIndex of 1 gives a 100 ms
        /// refresh.
        /// </summary>
        public static readonly int[] Intervals = { 200, 100, 50 };

        private readonly SoundInput input = new SoundInput();
        private readonly Timer timer = new Timer();
        private FormMain mainForm;
        private bool rtaOn;

        public int fftSizeIndex = 1;
        public int speedIndex = 1;

        /// <summary>
        /// Created on first call; the RTA panel and the setting dialog reach the analyser only
        /// through this shared object.
        /// </summary>
        public static AudioAnalysis GetInstance()
        {
            if (instance == null)
                instance = new AudioAnalysis();
            return instance;
        }

        public void Init()
        {
            // Removing before adding keeps a repeated Init from attaching the handler twice, which
            // would read and draw two blocks per tick.
            timer.Tick -= new EventHandler(timer_Tick);
            timer.Tick += new EventHandler(timer_Tick);
            // SetFFTSetting sets the interval again whenever the speed changes.
            timer.Interval = Intervals[speedIndex];
        }

        public void BindEQPanel(FormMain form)
        {
            mainForm = form;
        }

        public void Start()
        {
            // The timer runs whether or not the RTA is on; timer_Tick returns at once while it is
            // off or no form is bound.
            timer.Start();
        }

        public void Stop()
        {
            timer.Stop();
        }

        /// <summary>
        /// Turning the RTA on shows the band levels on the EQ graph; off shows the EQ curve alone.
        /// </summary>
        public bool isRTAOn
        {
            get { return rtaOn; }
            set
            {
                // The flag is stored before the form check, so a value set before BindEQPanel is
                // kept for the ticks and for AudioRTAPanel.InitUIFromData.
                rtaOn = value;
                if (mainForm == null)
                    return;
                mainForm.EQPanel.displayMode = value ? lmUI.DisplayMode.RTA : lmUI.DisplayMode.EQ;
                mainForm.EQPanel.Invalidate();
                mainForm.UpdateFFTStatus();
            }
        }

        public void SetFFTSetting(int sizeIndex, int speed)
        {
            fftSizeIndex = sizeIndex;
            speedIndex = speed;
            // The new interval applies at once. The new FFT size takes effect on the next tick,
            // because timer_Tick reads fftSizeIndex each time.
            timer.Interval = Intervals[speedIndex];
            if (mainForm != null)
                mainForm.UpdateFFTStatus();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (!rtaOn || mainForm == null)
                return;
            double[] samples = new double[FFTSizes[fftSizeIndex]];
            input.Read(samples);
            double[] freqs;
            // BandLevels fills freqs with the 31 band centers, so SetRTA gets two arrays of the
            // same length.
            double[] levels = BandLevels(samples, SoundInput.SampleRate, out freqs);
            mainForm.EQPanel.SetRTA(freqs, levels);
        }

        /// <summary>
        /// Third-octave band levels in dB full scale (a full-scale sine reads 0 dB) of a block of
        /// samples whose length is a power of two; bands narrower than the bin spacing take the
        /// bin they fall in.
        /// </summary>
        public static double[] BandLevels(double[] samples, int sampleRate, out double[] centers)
        {
            int n = samples.Length;
            double[] re = new double[n];
            double[] im = new double[n];
            // Hann window, weight 0 at i = 0 and 1 at i = n/2; tapering the block ends keeps
            // leakage from one band spreading into distant ones.
            for (int i = 0; i < n; i++)
                re[i] = samples[i] * (0.5 - 0.5 * Math.Cos(2 * Math.PI * i / n));
            // re and im now hold the unscaled spectrum. Only bins below n/2 are read, because for
            // a real input the upper half mirrors the lower.
            FFT(re, im);

            int count = 31;
            centers = new double[count];
            double[] levels = new double[count];
            double binHz = (double)sampleRate / n;
            for (int b = 0; b < count; b++)
            {
                // Centers are 1000 Hz times powers of 2^(1/3): b = 17 gives 1000 Hz, b = 0 about
                // 19.7 Hz and b = 30 about 20.2 kHz.
                centers[b] = 1000 * Math.Pow(2, (b - 17) / 3.0);
                // Band edges lie a sixth of an octave on each side of the center, rounded to bin
                // indexes. For n = 2048 at 48000 Hz (binHz 23.4375), 1000 Hz gives lo =
                // round(38.01) = 38 and hi = round(47.89) = 48, so bins 38 to 47 are summed.
                int lo = (int)Math.Round(centers[b] * Math.Pow(2, -1 / 6.0) / binHz);
                int hi = (int)Math.Round(centers[b] * Math.Pow(2, 1 / 6.0) / binHz);
                // Each band gets at least one bin: at 19.7 Hz the same example gives lo = 1 and hi
                // = 1, raised to 2, so bin 1 alone. The n/2 cap stops at the Nyquist bin; a band
                // whose lo is at or above n/2 sums nothing and reads the floor level.
                hi = Math.Min(Math.Max(hi, lo + 1), n / 2);
                double power = 0;
                for (int k = lo; k < hi; k++)
                    power += re[k] * re[k] + im[k] * im[k];
                // A Hann-windowed sine of amplitude A gives |X|^2 = (A*n/4)^2 summed over its bins
                // with a total of 1.5 times the peak, so this scale puts a full-scale sine at 0 dB.
                double amplitude = Math.Sqrt(power / 1.5) * 4 / n;
                // The 1e-12 keeps Log10 finite when a band's power is zero (about -240 dB), and
                // the result is then raised to the panel's lowest shown level.
                levels[b] = Math.Max(lmUI.lmEQPanel.MinRtaDb, 20 * Math.Log10(amplitude + 1e-12));
            }
            return levels;
        }

        /// <summary>
        /// In-place radix-2 FFT; the length must be a power of two.
        /// </summary>
        public static void FFT(double[] re, double[] im)
        {
            int n = re.Length;
            // Bit-reversal permutation: j holds i with its bits reversed, and each step adds one
            // from the top by clearing the leading set bits and then setting the first clear one.
            // For n = 8, i = 1..7 gives j = 4, 2, 6, 1, 5, 3, 7.
            for (int i = 1, j = 0; i < n; i++)
            {
                int bit = n >> 1;
                for (; (j & bit) != 0; bit >>= 1)
                    j ^= bit;
                j ^= bit;
                // Swapping only when i < j exchanges each pair once; a second swap would undo the
                // first.
                if (i < j)
                {
                    double t = re[i]; re[i] = re[j]; re[j] = t;
                    t = im[i]; im[i] = im[j]; im[j] = t;
                }
            }
            // Butterfly stages for spans 2, 4, ..., n, each joining values half a span apart with
            // the twiddle e^(-2πik/len). The result is the forward, unnormalised transform that
            // the 4/n scale in BandLevels assumes. For n = 1 no stage runs.
            for (int len = 2; len <= n; len <<= 1)
            {
                double angle = -2 * Math.PI / len;
                for (int i = 0; i < n; i += len)
                {
                    for (int k = 0; k < len / 2; k++)
                    {
                        double wr = Math.Cos(angle * k), wi = Math.Sin(angle * k);
                        int a = i + k, b = a + len / 2;
                        double xr = re[b] * wr - im[b] * wi;
                        double xi = re[b] * wi + im[b] * wr;
                        // Both outputs use the old re[a] and im[a], so b is written before a is
                        // updated.
                        re[b] = re[a] - xr; im[b] = im[a] - xi;
                        re[a] += xr; im[a] += xi;
                    }
                }
            }
        }
    }

    /// <summary>
    /// The bottom bar's analyser control: the RTA switch and the button that opens the setting
    /// dialog.
    /// </summary>
    public class AudioRTAPanel : UserControl
    {
        private CheckBox chkRTA;
        private Button btnSetting;

        public AudioRTAPanel()
        {
            chkRTA = new CheckBox();
            btnSetting = new Button();
            SuspendLayout();
            chkRTA.AutoSize = true;
            chkRTA.Location = new System.Drawing.Point(4, 3);
            chkRTA.Name = "chkRTA";
            chkRTA.Text = "RTA";
            chkRTA.CheckedChanged += new EventHandler(chkRTA_CheckedChanged);
            btnSetting.FlatStyle = FlatStyle.Flat;
            btnSetting.Location = new System.Drawing.Point(90, 0);
            btnSetting.Name = "btnSetting";
            btnSetting.Size = new System.Drawing.Size(96, 24);
            btnSetting.Text = "Setting";
            btnSetting.Click += new EventHandler(btnSetting_Click);
            Controls.Add(chkRTA);
            Controls.Add(btnSetting);
            Name = "audioRTAPanel";
            ResumeLayout(false);
        }

        public void InitUIFromData()
        {
            // Unhooking the handler keeps the loaded value from being written back to isRTAOn,
            // which would redraw the graph and refresh the status.
            chkRTA.CheckedChanged -= new EventHandler(chkRTA_CheckedChanged);
            chkRTA.Checked = AudioAnalysis.GetInstance().isRTAOn;
            chkRTA.CheckedChanged += new EventHandler(chkRTA_CheckedChanged);
        }

        public void LoadLanguage()
        {
            string ctrlName;
            lmMultiLanguage.LoadLanguage(this, out ctrlName);
        }

        private void chkRTA_CheckedChanged(object sender, EventArgs e)
        {
            AudioAnalysis.GetInstance().isRTAOn = chkRTA.Checked;
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            // A dialog closed with its caption button is disposed after Show, so a new one is
            // built; a dialog hidden by OK is reused and shown again.
            if (AudioAnalysis.formFFTSetting == null || AudioAnalysis.formFFTSetting.IsDisposed)
                AudioAnalysis.formFFTSetting = new formFFTSetting();
            AudioAnalysis.formFFTSetting.Show();
            AudioAnalysis.formFFTSetting.BringToFront();
        }
    }

    /// <summary>
    /// The analyser's setting dialog: FFT size (resolution) and refresh speed, applied with OK.
    /// </summary>
    public class formFFTSetting : Form
    {
        private Label labelResolution;
        private Label labelSpeed;
        private ComboBox cmbResolution;
        private ComboBox cmbSpeed;
        private Button btnOK;

        public formFFTSetting()
        {
            labelResolution = new Label();
            labelSpeed = new Label();
            cmbResolution = new ComboBox();
            cmbSpeed = new ComboBox();
            btnOK = new Button();
            SuspendLayout();
            labelResolution.AutoSize = true;
            labelResolution.Location = new System.Drawing.Point(12, 15);
            labelResolution.Name = "labelResolution";
            labelResolution.Text = "Resolution";
            labelSpeed.AutoSize = true;
            labelSpeed.Location = new System.Drawing.Point(12, 50);
            labelSpeed.Name = "labelSpeed";
            labelSpeed.Text = "Speed";
            cmbResolution.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbResolution.Location = new System.Drawing.Point(110, 12);
            cmbResolution.Name = "cmbResolution";
            // Items are added in array order, so a combo index is an index into FFTSizes or
            // Intervals, as SetFFTSetting expects.
            foreach (int size in AudioAnalysis.FFTSizes)
                cmbResolution.Items.Add(size.ToString());
            cmbSpeed.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSpeed.Location = new System.Drawing.Point(110, 47);
            cmbSpeed.Name = "cmbSpeed";
            foreach (int ms in AudioAnalysis.Intervals)
                cmbSpeed.Items.Add(ms + " ms");
            btnOK.Location = new System.Drawing.Point(110, 85);
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);
            ClientSize = new System.Drawing.Size(260, 125);
            Controls.AddRange(new Control[] { labelResolution, labelSpeed, cmbResolution, cmbSpeed, btnOK });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "formFFTSetting";
            Text = "FFT Setting";
            Load += new EventHandler(formFFTSetting_Load);
            ResumeLayout(false);
        }

        private void formFFTSetting_Load(object sender, EventArgs e)
        {
            // Load runs once per dialog instance, so a hidden and re-shown dialog keeps its own
            // selections instead of reading the analyser again.
            cmbResolution.SelectedIndex = AudioAnalysis.GetInstance().fftSizeIndex;
            cmbSpeed.SelectedIndex = AudioAnalysis.GetInstance().speedIndex;
            LoadLanguage();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            AudioAnalysis.GetInstance().SetFFTSetting(cmbResolution.SelectedIndex, cmbSpeed.SelectedIndex);
            Hide();
        }

        public void LoadLanguage()
        {
            string ctrlName;
            lmMultiLanguage.LoadLanguage(this, out ctrlName);
        }
    }
}
