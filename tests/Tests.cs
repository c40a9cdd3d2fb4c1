/*
 * Test runner: starts the real FormMain against the device stand-in on a free port of this
 * machine and drives each job through the program's own handlers. Prints "N passed, N failed".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using renbeRen;
using renbeRen.lmUI;
using renbeRen.lmUI.Controls;

static class Tests
{
    static DeviceStandIn.DeviceStandIn device;
    static FormMain main;
    static int passed, failed;
    const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    [STAThread]
    static void Main()
    {
        int port = FreePort();
        device = new DeviceStandIn.DeviceStandIn(port);
        device.Verbose = false;
        device.Start();
        lmCore.lmConfig.GetInstance().devicePort = port;
        lmCore.lmConfig.GetInstance().defaultLanguage = "English";
        main = new FormMain();
        main.Show();
        WaitFor(() => lmComm.lmCommService.GetInstance().deviceIsConnected);

        Run("Music port opens as the module holds it and changes by a click only", MusicPort);
        Run("each page looks as on its first display when shown again", PagesShownAgain);
        Run("pages register their handlers once however often they are shown", HandlersOnce);
        Run("every slider of the output and System pages shows its thumb", ThumbsShow);
        Run("connect, then every EQ page's gain edit reaches the device", EQPagesReachDevice);
        Run("echo LPF slider makes the LPF the active filter", EchoLPFActivatesLPF);
        Run("MIC dynamics slider has one handler after refreshes", MICDynamicsOnce);
        Run("System page locks and unlocks with the password only", SystemLock);
        Run("language switches both ways; a missing file fails", LanguageSwitch);
        Run("RTA band levels and display mode", RTA);
        Run("disconnect, then connecting with the device stopped reports failure", ConnectFailure);

        Console.WriteLine(passed + " passed, " + failed + " failed");
        Environment.Exit(failed == 0 ? 0 : 1);
    }

    static void MusicPort()
    {
        FormMusic music = Field<FormMusic>(main, "formMusic");
        RadioButton port1 = Field<RadioButton>(music, "rdoPort1");
        RadioButton port2 = Field<RadioButton>(music, "rdoPort2");
        Check(port1.Checked && !port2.Checked, "Port 1 is not checked");
        Check(device.Held("P 0 musicInputPort") == null, "sent unasked: " + device.Held("P 0 musicInputPort"));
        port2.PerformClick();
        WaitFor(() => device.Held("P 0 musicInputPort") == "P 0 musicInputPort 1");
        port1.PerformClick();
        WaitFor(() => device.Held("P 0 musicInputPort") == "P 0 musicInputPort 0");
        Check(device.Held("P 0 musicInputPort") == "P 0 musicInputPort 0", "device holds " + device.Held("P 0 musicInputPort"));
    }

    static void PagesShownAgain()
    {
        Control module = Field<Control>(main, "panelModule");
        string[] pages = { "Music", "MIC", "Effect", "MainOutput", "AUX1", "AUX2", "SUROutput", "MusicDEQ", "System" };
        Dictionary<string, string> first = new Dictionary<string, string>();
        foreach (string page in pages)
        {
            if (page != "Music")
                Show(page);
            first[page] = OnScreen(module);
        }
        foreach (string page in pages)
        {
            Show(page);
            Check(OnScreen(module) == first[page], page + " looks otherwise when shown again");
        }
    }

    static void HandlersOnce()
    {
        Show("AUX1");
        Show("Effect");
        Show("Music");
        FormOutput aux1 = Field<FormOutput>(main, "formAUX1");
        Check(Handlers(Field<object>(aux1, "lmCHDelay1"), "lmSliderTime1", "valueChanged") == 1, "AUX1 delay");
        Check(Handlers(Field<object>(aux1, "lmOutput21"), "lmSliderFreq1", "ValueChanged") == 1, "AUX1 HPF");
        Check(Handlers(Field<object>(main, "formEffect"), "lmSliderPNP1", "valueChanged") == 1, "echo level");
        Check(Handlers(Field<object>(main, "formMusic"), "lmSliderFreq", "GotFocusHandler") == 1, "music HPF");
    }

    static void ThumbsShow()
    {
        foreach (string page in new[] { "MainOutput", "System" })
        {
            Show(page);
            foreach (lmHSlider slider in Find<lmHSlider>(Field<Control>(main, "panelModule")))
            {
                HashSet<int> colours = new HashSet<int>();
                using (Bitmap b = Capture(slider))
                    for (int x = 0; x < b.Width; x++)
                        for (int y = 0; y < b.Height; y++)
                            colours.Add(b.GetPixel(x, y).ToArgb());
                Check(colours.Count >= 3, page + ": a slider shows only its track and background");
            }
        }
    }

    static void EQPagesReachDevice()
    {
        foreach (string page in new[] { "Music", "MIC", "Effect", "MainOutput", "AUX1", "AUX2", "SUROutput", "MusicDEQ" })
        {
            Show(page);
            Control module = Field<Control>(main, "panelModule");
            lmNud gain = Find<lmNudGain>(module).First();
            string before = HeldEQ();
            gain.UpButton();
            WaitFor(() => HeldEQ() != before);
            Check(HeldEQ() != before, page + ": the device holds the changed band");
        }
    }

    static void EchoLPFActivatesLPF()
    {
        Show("Effect");
        FormEffect effect = Field<FormEffect>(main, "formEffect");
        lmSliderFreq lpf = Field<lmSliderFreq>(effect, "lmSliderFreq2");
        lmHSlider slider = Field<lmHSlider>(lpf, "lmHSlider");
        slider.Value = slider.Value - 1;
        Check(effect.activeFilterIndex == 1, "activeFilterIndex is " + effect.activeFilterIndex);
    }

    static void MICDynamicsOnce()
    {
        Show("MIC");
        FormMIC mic = Field<FormMIC>(main, "formMIC");
        mic.UpdateMIC();
        mic.UpdateMIC();
        foreach (string name in new[] { "lmSliderTL1", "lmSliderAT1", "lmSliderRT1", "lmSliderRatio1" })
        {
            object slider = Field<object>(mic, name);
            Delegate handlers = Field<Delegate>(slider, "valueChanged");
            int count = handlers == null ? 0 : handlers.GetInvocationList().Length;
            Check(count == 1, name + " has " + count + " handlers");
        }
    }

    static void SystemLock()
    {
        Show("System");
        FormSystem system = Field<FormSystem>(main, "formSystem");
        TextBox password = Field<TextBox>(system, "txtPassword");
        Control callMode = Field<Control>(system, "btnCallMode");
        password.Text = "1234";
        Invoke(system, "btnLock_Click", null, EventArgs.Empty);
        Check(!callMode.Enabled, "locked page keeps its controls enabled");
        password.Text = "999";
        Check(Dismissed(() => Invoke(system, "btnUnlock_Click", null, EventArgs.Empty)), "no wrong-password message");
        Check(!callMode.Enabled, "a wrong password unlocked");
        password.Text = "1234";
        Invoke(system, "btnUnlock_Click", null, EventArgs.Empty);
        Check(callMode.Enabled, "the right password did not unlock");
    }

    static void LanguageSwitch()
    {
        Show("Music");
        Control connect = Field<Control>(main, "btnConnect");
        string english = connect.Text;
        Invoke(main, "buttonSelectLanguage_Click", null, EventArgs.Empty);
        Check(connect.Text != english, "switching to Chinese left " + connect.Text);
        Invoke(main, "buttonSelectLanguage_Click", null, EventArgs.Empty);
        Check(connect.Text == english, "switching back gave " + connect.Text);

        string file = lmMultiLanguage.LangFile("Chinese");
        File.Delete(file);
        lmCore.lmConfig.GetInstance().defaultLanguage = "Chinese";
        lmMultiLanguage.LoadDict();
        string error;
        Check(!lmMultiLanguage.LoadLanguage(main, out error) && error.Contains(file), "missing file loaded");
        lmCore.lmConfig.GetInstance().defaultLanguage = "English";
        lmMultiLanguage.ExportLangPackages();
        lmMultiLanguage.LoadDict();
    }

    static void RTA()
    {
        int n = 4096, rate = 48000;
        double[] samples = new double[n];
        for (int i = 0; i < n; i++)
            samples[i] = Math.Sin(2 * Math.PI * 1000 * i / rate);
        double[] centers;
        double[] levels = renbeRen.AudioAnalysis.AudioAnalysis.BandLevels(samples, rate, out centers);
        int k = Array.FindIndex(centers, c => Math.Abs(c - 1000) < 1);
        Check(Math.Abs(levels[k]) < 1.5, "full-scale 1 kHz reads " + levels[k] + " dB");
        Check(levels[k - 6] < -40 && levels[k + 6] < -40, "far bands are not quiet");

        renbeRen.AudioAnalysis.AudioAnalysis rta = renbeRen.AudioAnalysis.AudioAnalysis.GetInstance();
        rta.isRTAOn = true;
        Check(main.EQPanel.displayMode == DisplayMode.RTA, "RTA on does not show the analyser");
        rta.isRTAOn = false;
        Check(main.EQPanel.displayMode == DisplayMode.EQ, "RTA off still shows the analyser");
    }

    static void ConnectFailure()
    {
        lmComm.lmCommService link = lmComm.lmCommService.GetInstance();
        Invoke(main, "btnConnect_Click", Field<object>(main, "btnDisconnect"), EventArgs.Empty);
        WaitFor(() => !link.deviceIsConnected);
        Check(!link.deviceIsConnected, "still connected after disconnect");
        device.Stop();
        Invoke(main, "btnConnect_Click", Field<object>(main, "btnConnect"), EventArgs.Empty);
        Func<string> info = () => string.Join("\n", Application.OpenForms.OfType<FormShowInfo>()
            .SelectMany(f => Find<TextBox>(f)).Select(t => t.Text));
        WaitFor(() => info().Contains("Failed"));
        Check(!link.deviceIsConnected && info().Contains("Failed"), "no failure line: " + info());
    }

    // helpers

    static void Show(string page)
    {
        Type item = typeof(FormMain).GetNestedType("lmDispItem", All);
        Invoke(main, "Display", Enum.Parse(item, page));
        Application.DoEvents();
    }

    /// <summary>Runs an action, closing the modal message it opens; true when one was shown.</summary>
    static bool Dismissed(Action action)
    {
        bool shown = false;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 200;
        timer.Tick += delegate
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                shown = true;
                f.Close();
            }
        };
        timer.Start();
        action();
        timer.Stop();
        return shown;
    }

    static Bitmap Capture(Control c)
    {
        for (int i = 0; i < 5; i++)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        Rectangle r = c.RectangleToScreen(c.ClientRectangle);
        Bitmap b = new Bitmap(r.Width, r.Height);
        using (Graphics g = Graphics.FromImage(b))
            g.CopyFromScreen(r.Location, Point.Empty, r.Size);
        return b;
    }

    /// <summary>What the screen shows of a control, as text to compare.</summary>
    static string OnScreen(Control c)
    {
        using (Bitmap b = Capture(c))
        using (MemoryStream m = new MemoryStream())
        {
            b.Save(m, System.Drawing.Imaging.ImageFormat.Bmp);
            return Convert.ToBase64String(m.ToArray());
        }
    }

    static int Handlers(object owner, string control, string field)
    {
        Delegate handlers = Field<Delegate>(Field<object>(owner, control), field);
        return handlers == null ? 0 : handlers.GetInvocationList().Length;
    }

    static string HeldEQ()
    {
        List<string> lines = new List<string>();
        for (int m = 0; m < 12; m++)
            for (int b = 1; b <= 15; b++)
                lines.Add(device.Held("EQ " + m + " 0 " + b));
        return string.Join("|", lines);
    }

    static IEnumerable<T> Find<T>(Control root) where T : Control
    {
        foreach (Control c in root.Controls)
        {
            if (c is T) yield return (T)c;
            foreach (T t in Find<T>(c)) yield return t;
        }
    }

    static T Field<T>(object o, string name)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, All);
            if (f != null) return (T)f.GetValue(o);
        }
        throw new MissingFieldException(o.GetType().Name, name);
    }

    static void Invoke(object o, string name, params object[] args)
    {
        o.GetType().GetMethod(name, All).Invoke(o, args);
    }

    static void WaitFor(Func<bool> done)
    {
        DateTime end = DateTime.Now.AddSeconds(8);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    static int FreePort()
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    static void Check(bool ok, string message)
    {
        if (!ok) throw new Exception(message);
    }

    static void Run(string name, Action test)
    {
        try
        {
            test();
            passed++;
            Console.WriteLine("PASS " + name);
        }
        catch (Exception ex)
        {
            failed++;
            Console.WriteLine("FAIL " + name + ": " + ex.GetBaseException().Message);
        }
    }
}
