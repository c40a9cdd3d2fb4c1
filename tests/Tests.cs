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
    /// <summary>
    /// Static is included so that Field and Invoke also reach static members. NonPublic lets the
    /// tests read private controls and call private click handlers.
    /// </summary>
    const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// WinForms controls, message boxes and the clipboard need a single-threaded apartment, so Main
    /// must keep this attribute.
    /// </summary>
    [STAThread]
    static void Main()
    {
        // The port goes into the shared config before FormMain is constructed and shown, together
        // with English as the default language.
        int port = FreePort();
        device = new DeviceStandIn.DeviceStandIn(port);
        device.Verbose = false;
        device.Start();
        lmCore.lmConfig.GetInstance().devicePort = port;
        lmCore.lmConfig.GetInstance().defaultLanguage = "English";
        main = new FormMain();
        main.Show();
        // This gives the connection up to eight seconds. WaitFor does not fail by itself, so a
        // device that never connects shows up as failures in the tests that follow.
        WaitFor(() => lmComm.lmCommService.GetInstance().deviceIsConnected);

        Run("Music port opens as the module holds it and changes by a click only", MusicPort);
        Run("each page looks as on its first display when shown again", PagesShownAgain);
        Run("pages register their handlers once however often they are shown", HandlersOnce);
        Run("every slider of the output and System pages shows its thumb", ThumbsShow);
        Run("connect, then every EQ page's gain edit reaches the device", EQPagesReachDevice);
        Run("system volume reaches the device and stops at the System page's maximum", SystemVolumes);
        Run("Auto locks EQ Reset/Pass on Music; Disco shows and sends the Disco set", WorkModeAndSelect);
        Run("Music gain combo reaches the device; its HPF slider moves the graph's point", MusicInput);
        Run("EQ Reset sends flat bands; EQ Pass is sent and shown", ResetAndPass);
        Run("dragging a band point sets its gain and frequency; a band's S box makes it current", GraphDrag);
        Run("output filter mode, delay, mute and EQ Linkage reach the device", OutputPage);
        Run("Music DEQ band work mode reaches the device", DEQWorkMode);
        Run("MIC FBE and reverb time reach the device", MICAndEffect);
        Run("call mode loads that mode's store; download sends all data", CallModeAndDownload);
        Run("the keyboard hook swallows Tab", KeyboardHook);
        Run("echo LPF slider makes the LPF the active filter", EchoLPFActivatesLPF);
        Run("MIC dynamics slider has one handler after refreshes", MICDynamicsOnce);
        Run("System page locks and unlocks with the password only", SystemLock);
        Run("language switches both ways; a missing file fails", LanguageSwitch);
        Run("RTA band levels and display mode", RTA);
        Run("disconnect, then connecting with the device stopped reports failure", ConnectFailure);

        Console.WriteLine(passed + " passed, " + failed + " failed");
        // The exit code is 0 only when no test failed and 1 otherwise.
        Environment.Exit(failed == 0 ? 0 : 1);
    }

    static void MusicPort()
    {
        FormMusic music = Field<FormMusic>(main, "formMusic");
        RadioButton port1 = Field<RadioButton>(music, "rdoPort1");
        RadioButton port2 = Field<RadioButton>(music, "rdoPort2");
        Check(port1.Checked && !port2.Checked, "Port 1 is not checked");
        // The device must hold no musicInputPort line before the first click. That shows that
        // opening the page did not send the port by itself.
        Check(device.Held("P 0 musicInputPort") == null, "sent unasked: " + device.Held("P 0 musicInputPort"));
        port2.PerformClick();
        Held("P 0 musicInputPort 1");
        port1.PerformClick();
        Held("P 0 musicInputPort 0");
    }

    static void PagesShownAgain()
    {
        Control module = Field<Control>(main, "panelModule");
        string[] pages = { "Music", "MIC", "Effect", "MainOutput", "AUX1", "AUX2", "SUROutput", "MusicDEQ", "System" };
        Dictionary<string, string> first = new Dictionary<string, string>();
        foreach (string page in pages)
        {
            // Music is not shown here, so its reference capture is the screen as startup left it,
            // before any page switch.
            if (page != "Music")
                Show(page);
            first[page] = OnScreen(module);
        }
        foreach (string page in pages)
        {
            Show(page);
            // The captures are compared as Base64 text of whole bitmaps, so a single differing
            // pixel fails the page.
            Check(OnScreen(module) == first[page], page + " looks otherwise when shown again");
        }
    }

    static void HandlersOnce()
    {
        // Each page is visited once more first, so that any handler a page adds on display would
        // already be registered twice by the time of the count.
        Show("AUX1");
        Show("Effect");
        Show("Music");
        FormOutput aux1 = Field<FormOutput>(main, "formAUX1");
        // The third argument names the delegate field behind the event. Its spelling differs per
        // control type ("valueChanged", "ValueChanged", "GotFocusHandler"), and it must match
        // exactly or Field throws.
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
                // Three distinct colours are taken as proof that something besides a track and its
                // background was drawn, that is, the thumb.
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
            // lmNudGain is handled through its lmNud base here; First throws if the page has no
            // gain box, which Run reports as a failure.
            lmNud gain = Find<lmNudGain>(module).First();
            // This is a snapshot of all 180 EQ keys (12 modules, group 0, bands 1 to 15). The test
            // passes if any of them changes, so it does not depend on which module a page maps to.
            string before = HeldEQ();
            gain.UpButton();
            WaitFor(() => HeldEQ() != before);
            Check(HeldEQ() != before, page + ": the device holds the changed band");
        }
    }

    static void SystemVolumes()
    {
        lmSliderSysVolume music = Field<lmSliderSysVolume>(main, "lmSliderVol1");
        // This sets the slider's inner lmHSlider, as a drag would, rather than the wrapper's
        // Value.
        music.lmHSlider.Value = 30;
        Held("P 0 musicVolume 30");
        Show("System");
        lmSliderP max = Field<lmSliderP>(Field<object>(main, "formSystem"), "sliderMusicMax");
        max.lmHSlider.Value = 50;
        // Asking for 70 with the maximum at 50 must clamp both what the slider shows and what is
        // sent to 50.
        music.lmHSlider.Value = 70;
        Check(music.Value == 50, "the slider stays at " + music.Value);
        Held("P 0 musicVolume 50");
        // This leaves the maximum at 82, so the 50 cap set above does not limit later volume
        // tests.
        max.lmHSlider.Value = 82;
    }

    static void WorkModeAndSelect()
    {
        Show("Music");
        Control mode = Field<Control>(main, "panelEQMode");
        EQResetAndPassPanel operate = Field<EQResetAndPassPanel>(main, "panelEQOperate");
        Field<RadioButton>(mode, "rdoAuto").Checked = true;
        Held("P 1 workMode 1");
        // After Auto, checking and then unchecking Pass must still leave the Music band panel
        // disabled.
        Check(operate.disabled, "Auto leaves EQ Reset/Pass enabled");
        CheckBox pass = Field<CheckBox>(operate, "chkPass");
        pass.Checked = true;
        pass.Checked = false;
        Check(!Field<Control>(Field<object>(main, "formMusic"), "panelEQs").Enabled, "Unpass in Auto makes the bands editable");
        Field<RadioButton>(mode, "rdoManual").Checked = true;
        Check(!operate.disabled, "Manual leaves EQ Reset/Pass disabled");
        Field<RadioButton>(mode, "rdoDisco").Checked = true;
        // After Disco, the graph's first band must belong to set 1. A gain edit must then reach
        // the device formatted for module 1 with that band.
        lmEQ.lmEQ band = main.EQPanel.BoundModule.EQs[0];
        Check(band.group == 1, "the graph shows set " + band.group);
        Find<lmNudGain>(Field<Control>(main, "panelModule")).First().UpButton();
        Held(lmCore.lmModuleBase.FormatEQ(1, band));
        // Ending in Sing keeps Disco's set and Auto's lock out of the tests that follow.
        Field<RadioButton>(mode, "rdoSing").Checked = true;
    }

    static void MusicInput()
    {
        Show("Music");
        FormMusic music = Field<FormMusic>(main, "formMusic");
        Field<ComboBox>(music, "cmbMusicGain").SelectedIndex = 2;
        Held("P 0 musicInputGain 2");
        Field<lmHSlider>(Field<object>(music, "lmSliderFreq"), "lmHSlider").Value = 30;
        Held("P 1 hpfFreq 30");
        // The HPF slider index and FilterPoints[0]'s freqIndex must agree. Both are 30 here, so
        // the graph's point follows the slider.
        Check(main.EQPanel.BoundModule.FilterPoints[0].EQ.freqIndex == 30, "the graph's HPF point did not move");
    }

    static void ResetAndPass()
    {
        Show("Music");
        // Raising a gain first makes sure Reset has something to flatten. Without it a Reset that
        // did nothing could still pass.
        Find<lmNudGain>(Field<Control>(main, "panelModule")).First().UpButton();
        Control operate = Field<Control>(main, "panelEQOperate");
        // The click handler is called directly with a null sender, so it must not depend on which
        // control raised it.
        Invoke(operate, "btnReset_Click", null, EventArgs.Empty);
        foreach (lmEQ.lmEQ band in lmCore.lmModules.GetInstance().music.EQs)
        {
            Check(band.Gain == 0, "band " + band.index + " is not flat");
            // Every band of the Music module must be held by the device in its flat form, not only
            // the raised one.
            Held(lmCore.lmModuleBase.FormatEQ(1, band));
        }
        CheckBox pass = Field<CheckBox>(operate, "chkPass");
        pass.Checked = true;
        Held("P 1 isPass 1");
        Check(main.EQPanel.isEQPass && !Field<Control>(Field<object>(main, "formMusic"), "panelEQs").Enabled, "pass is not shown");
        // Pass is turned off again so that later tests can edit bands.
        pass.Checked = false;
    }

    static void GraphDrag()
    {
        Show("Music");
        lmEQPanel panel = main.EQPanel;
        lmEQ.lmEQ band = panel.BoundModule.EQs[2];
        double freq = band.Freq;
        // The band's current frequency and gain are converted to graph pixels. The drag then ends
        // 60 px to the right and 40 px higher, where a smaller Y means more gain.
        Point from = Point.Round(new PointF(panel.FreqToX(band.Freq), panel.DbToY(band.Gain)));
        Point to = from + new Size(60, -40);
        // The same MouseEventArgs path runs down at the start point, then move and up at the end
        // point, calling the panel's protected overrides by reflection.
        foreach (string step in new[] { "OnMouseDown", "OnMouseMove", "OnMouseUp" })
            Invoke(panel, step, new MouseEventArgs(MouseButtons.Left, 1, step == "OnMouseDown" ? from.X : to.X, step == "OnMouseDown" ? from.Y : to.Y, 0));
        // The frequency must rise by more than 20 %. The gain must be within 0.5 dB of what the
        // end pixel converts back to, so rounding to the band's steps still passes.
        Check(band.Freq > freq * 1.2 && Math.Abs(band.Gain - panel.YToDb(to.Y)) < 0.5, "band 3 is at " + band.Freq + " Hz, " + band.Gain + " dB");
        Held(lmCore.lmModuleBase.FormatEQ(1, band));
        lmEQParam[] columns = Field<lmEQParam[]>(Field<object>(main, "formMusic"), "EQParams");
        Control type = Field<Control>(columns[3], "lmEQTypeSelect");
        Invoke(type, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, type.Height / 2, 0));
        // Band 1's gain box takes focus first, so that focusing band 4's S box is a real change of
        // current band and not a leftover from before.
        Field<Control>(columns[0], "NudGain").Focus();
        Field<Control>(columns[3], "NudSValue").Focus();
        Check(panel.ActiveEQIndex == 3, "focusing band 4's S box leaves band " + (panel.ActiveEQIndex + 1) + " current");
        Invoke(type, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, 1, 0));
    }

    static void OutputPage()
    {
        Show("MainOutput");
        FormOutput output = Field<FormOutput>(main, "formMainOutput");
        lmCore.lmOutput module = lmCore.lmModules.GetInstance().mainOutput;
        object filters = Field<object>(output, "lmOutput21");
        // Index 3 of the filter-mode combo is the variable-Q setting: it must enable the Q slider,
        // while index 0 must disable it again.
        ComboBox mode = Field<ComboBox>(filters, "comboBox1");
        mode.SelectedIndex = 3;
        Held("P 6 hpfType 3");
        Check(Field<Control>(filters, "lmSliderFreq2").Enabled, "variable Q leaves the Q slider disabled");
        mode.SelectedIndex = 0;
        Check(!Field<Control>(filters, "lmSliderFreq2").Enabled, "a fixed Q leaves the Q slider enabled");
        // The delay value sent is read back from the module rather than predicted, because the
        // slider's index 12 goes through the control's own conversion.
        Field<lmCHDelay>(output, "lmCHDelay1").lmSliderTime1.lmHSlider.Value = 12;
        Check(module.leftChDelay > 0, "the delay is not kept");
        Held("P 6 leftChDelay " + module.leftChDelay);
        Field<CheckBox>(output, "chkLCHMute").Checked = true;
        Held("P 6 leftChMute 1");
        lmEQLinkage linkage = Field<lmEQLinkage>(output, "lmEQLinkage");
        // The toggle works from either starting state, and the expected line is built from
        // whatever currMode results.
        linkage.Checked = !linkage.Checked;
        Held("P 6 cm " + (int)linkage.currMode);
    }

    static void DEQWorkMode()
    {
        Show("MusicDEQ");
        // Index 1 of cmbWorkModes is the second DEQ band, which the device keeps under the key
        // "deqWorkMode1".
        Field<ComboBox[]>(Field<object>(main, "formMusicDEQ"), "cmbWorkModes")[1].SelectedIndex = 2;
        Held("P 2 deqWorkMode1 2");
    }

    static void MICAndEffect()
    {
        Show("MIC");
        Field<UpDownBox>(Field<object>(main, "formMIC"), "udbFBE").SelectedIndex = 3;
        Held("P 3 fbe 3");
        Show("Effect");
        Field<lmSliderTime>(Field<object>(main, "formEffect"), "lmSliderTime4").lmHSlider.Value = 10;
        // As with the delay, the reverb time is read back from the module after the slider moves,
        // and the test only requires it to be above zero.
        short time = lmCore.lmModules.GetInstance().reverbEffect.reverbTime;
        Check(time > 0, "the reverb time is not kept");
        Held("P 5 reverbTime " + time);
    }

    static void CallModeAndDownload()
    {
        foreach (string line in new[] { "MODE 2", "P 0 musicVolume 12", "EQ 1 0 1 30 40 30 30 0", "MODE 0" })
            device.Answer(line);
        Show("System");
        FormSystem system = Field<FormSystem>(main, "formSystem");
        ComboBox mode = Field<ComboBox>(system, "cmbDeviceMode");
        // Each System button is followed by a wait until the info window hides again, so that the
        // next step does not overlap a running transfer.
        Action<string> click = handler =>
        {
            Invoke(system, handler, null, EventArgs.Empty);
            WaitFor(() => !Field<Form>(main, "formShowInfo").Visible);
        };
        // Combo index 2 is what the messages call mode 3; indexes are zero-based and the messages
        // count from one.
        mode.SelectedIndex = 2;
        click("btnCallMode_Click");
        Check(Field<lmSliderSysVolume>(main, "lmSliderVol1").Value == 12, "mode 3's volume is not shown");
        short gain = Find<lmNudGain>(Field<Control>(Field<object>(main, "formMusic"), "panelEQs")).First().currIndex;
        Check(gain == 40, "band 1 shows gain " + gain + ", not mode 3's");

        mode.SelectedIndex = 3;
        click("btnCallMode_Click");
        click("btnDownload_Click");
        // After downloading to index 3, every exported line must be held by the device word for
        // word under its key.
        foreach (string line in lmCore.lmModules.GetInstance().Export())
            Check(device.Held(Key(line)) == line, "mode 4 lacks " + line);
        // Calling mode 0 at the end brings back the data later tests expect.
        mode.SelectedIndex = 0;
        click("btnCallMode_Click");
    }

    static void KeyboardHook()
    {
        IMessageFilter hook = Field<IMessageFilter>(main, "_keyboardHook");
        // 0x100 is WM_KEYDOWN, as in KeyboardHookLib. The WParam carries the virtual-key code: 0x9
        // is Tab and 0x41 is the A key.
        Message tab = Message.Create(IntPtr.Zero, 0x100, (IntPtr)0x9, IntPtr.Zero);
        Message a = Message.Create(IntPtr.Zero, 0x100, (IntPtr)0x41, IntPtr.Zero);
        // PreFilterMessage returning true means the message was swallowed, so Tab must return true
        // and A must return false.
        Check(hook.PreFilterMessage(ref tab), "Tab passed the hook");
        Check(!hook.PreFilterMessage(ref a), "A was swallowed");
    }

    static void EchoLPFActivatesLPF()
    {
        Show("Effect");
        FormEffect effect = Field<FormEffect>(main, "formEffect");
        lmSliderFreq lpf = Field<lmSliderFreq>(effect, "lmSliderFreq2");
        lmHSlider slider = Field<lmHSlider>(lpf, "lmHSlider");
        // Moving one step from wherever the slider is guarantees an actual value change, whatever
        // state earlier tests left.
        slider.Value = slider.Value - 1;
        Check(effect.activeFilterIndex == 1, "activeFilterIndex is " + effect.activeFilterIndex);
    }

    static void MICDynamicsOnce()
    {
        Show("MIC");
        FormMIC mic = Field<FormMIC>(main, "formMIC");
        // Two refreshes in a row would show up as two or three handlers if UpdateMIC subscribed
        // each time.
        mic.UpdateMIC();
        mic.UpdateMIC();
        foreach (string name in new[] { "lmSliderTL1", "lmSliderAT1", "lmSliderRT1", "lmSliderRatio1" })
        {
            int count = Handlers(mic, name, "valueChanged");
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
        // The wrong password must raise a modal message; Dismissed closes it so the test does not
        // block.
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
        // The same handler toggles the language, so two calls must bring back the original English
        // caption.
        Invoke(main, "buttonSelectLanguage_Click", null, EventArgs.Empty);
        Check(connect.Text != english, "switching to Chinese left " + connect.Text);
        Invoke(main, "buttonSelectLanguage_Click", null, EventArgs.Empty);
        Check(connect.Text == english, "switching back gave " + connect.Text);

        string file = lmMultiLanguage.LangFile("Chinese");
        // Deleting the Chinese file before loading it must make LoadLanguage return false, with
        // the missing path in its error text.
        File.Delete(file);
        lmCore.lmConfig.GetInstance().defaultLanguage = "Chinese";
        lmMultiLanguage.LoadDict();
        string error;
        Check(!lmMultiLanguage.LoadLanguage(main, out error) && error.Contains(file), "missing file loaded");
        lmCore.lmConfig.GetInstance().defaultLanguage = "English";
        // English is set as the default again, then the language packages are exported and the
        // dictionary reloaded.
        lmMultiLanguage.ExportLangPackages();
        lmMultiLanguage.LoadDict();
    }

    static void RTA()
    {
        // This is a 4096-sample 1 kHz sine at full amplitude and 48 kHz, so the band centred at
        // 1000 Hz (within 1 Hz) should read about 0 dB.
        int n = 4096, rate = 48000;
        double[] samples = new double[n];
        for (int i = 0; i < n; i++)
            samples[i] = Math.Sin(2 * Math.PI * 1000 * i / rate);
        double[] centers;
        double[] levels = renbeRen.AudioAnalysis.AudioAnalysis.BandLevels(samples, rate, out centers);
        int k = Array.FindIndex(centers, c => Math.Abs(c - 1000) < 1);
        Check(Math.Abs(levels[k]) < 1.5, "full-scale 1 kHz reads " + levels[k] + " dB");
        // Bands six positions away on either side must be below −40 dB. FindIndex returns −1 if no
        // centre is near 1000, and the indexing then fails the test.
        Check(levels[k - 6] < -40 && levels[k + 6] < -40, "far bands are not quiet");

        renbeRen.AudioAnalysis.AudioAnalysis rta = renbeRen.AudioAnalysis.AudioAnalysis.GetInstance();
        rta.isRTAOn = true;
        // Setting isRTAOn alone must switch the graph's displayMode both ways.
        Check(main.EQPanel.displayMode == DisplayMode.RTA, "RTA on does not show the analyser");
        rta.isRTAOn = false;
        Check(main.EQPanel.displayMode == DisplayMode.EQ, "RTA off still shows the analyser");
    }

    static void ConnectFailure()
    {
        lmComm.lmCommService link = lmComm.lmCommService.GetInstance();
        // One click handler serves both buttons and is called here with the Disconnect button as
        // sender.
        Invoke(main, "btnConnect_Click", Field<object>(main, "btnDisconnect"), EventArgs.Empty);
        WaitFor(() => !link.deviceIsConnected);
        Check(!link.deviceIsConnected, "still connected after disconnect");
        device.Stop();
        Invoke(main, "btnConnect_Click", Field<object>(main, "btnConnect"), EventArgs.Empty);
        Func<string> info = () => string.Join("\n", Application.OpenForms.OfType<FormShowInfo>()
            .SelectMany(f => Find<TextBox>(f)).Select(t => t.Text));
        // The failure is looked for in the text boxes of every open FormShowInfo window, joined
        // into one string.
        WaitFor(() => info().Contains("Failed"));
        Check(!link.deviceIsConnected && info().Contains("Failed"), "no failure line: " + info());
    }

    // helpers

    static void Show(string page)
    {
        // lmDispItem is a nested enum of FormMain. Enum.Parse throws for a page name it does not
        // have, which fails the running test.
        Type item = typeof(FormMain).GetNestedType("lmDispItem", All);
        Invoke(main, "Display", Enum.Parse(item, page));
        Application.DoEvents();
    }

    /// <summary>Runs an action, closing the modal message it opens; true when one was shown.</summary>
    static bool Dismissed(Action action)
    {
        // Dismissed returns true as soon as any modal form was closed, including one the action
        // did not open.
        bool shown = false;
        // A WinForms timer ticks on the UI thread. It keeps firing while the action blocks inside
        // a modal message loop, and it closes every modal form it finds every 200 ms.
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
        // Five rounds of pumping and waiting let pending paints finish before pixels are copied.
        for (int i = 0; i < 5; i++)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        // The capture copies whatever the screen shows over the control's client area, so another
        // window on top would be captured too.
        Rectangle r = c.RectangleToScreen(c.ClientRectangle);
        // The caller owns the returned bitmap and must dispose it.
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
            // BMP keeps every pixel exactly, so equal strings mean identical captures.
            b.Save(m, System.Drawing.Imaging.ImageFormat.Bmp);
            return Convert.ToBase64String(m.ToArray());
        }
    }

    static int Handlers(object owner, string control, string field)
    {
        Delegate handlers = Field<Delegate>(Field<object>(owner, control), field);
        // An event with no subscribers has a null delegate and counts as 0.
        return handlers == null ? 0 : handlers.GetInvocationList().Length;
    }

    static string HeldEQ()
    {
        List<string> lines = new List<string>();
        // Modules 0 to 11 and bands 1 to 15 of group 0 give 180 keys. Keys the device lacks join
        // as empty strings, so a newly added line also changes the result.
        for (int m = 0; m < 12; m++)
            for (int b = 1; b <= 15; b++)
                lines.Add(device.Held("EQ " + m + " 0 " + b));
        return string.Join("|", lines);
    }

    /// <summary>The key the device keeps a line under: "P m name" or "EQ m group band".</summary>
    static string Key(string line)
    {
        string[] words = line.Split(' ');
        // "P 0 musicVolume 30" keeps its first three words, "P 0 musicVolume". "EQ 1 0 1 30 40 30
        // 30 0" keeps four, "EQ 1 0 1".
        return string.Join(" ", words, 0, words[0] == "P" ? 3 : 4);
    }

    /// <summary>Waits until the device holds the line and fails if it does not.</summary>
    static void Held(string line)
    {
        WaitFor(() => device.Held(Key(line)) == line);
        // The message shows what the device actually holds under the key, or nothing if no line
        // arrived.
        Check(device.Held(Key(line)) == line, "the device holds " + device.Held(Key(line)) + ", not " + line);
    }

    /// <summary>
    /// The search is depth-first and yields a parent before its children, so First gives the first
    /// match in control order.
    /// </summary>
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
        // Walking the base types is needed because GetField with NonPublic does not return private
        // fields declared in a base class.
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, All);
            if (f != null) return (T)f.GetValue(o);
        }
        throw new MissingFieldException(o.GetType().Name, name);
    }

    static void Invoke(object o, string name, params object[] args)
    {
        // The name must identify a single method, since overloads make GetMethod throw. Exceptions
        // thrown inside arrive wrapped in TargetInvocationException.
        o.GetType().GetMethod(name, All).Invoke(o, args);
    }

    static void WaitFor(Func<bool> done)
    {
        // Polling runs for up to eight seconds while pumping messages, so UI updates and socket
        // replies can arrive meanwhile.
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
        // Check throws a plain Exception, and Run catches it to count the test as failed.
        if (!ok) throw new Exception(message);
    }

    static void Run(string name, Action test)
    {
        try
        {
            // Each test runs in its own try, so one failure does not stop the rest. State it left
            // half-changed does carry over.
            test();
            passed++;
            Console.WriteLine("PASS " + name);
        }
        catch (Exception ex)
        {
            failed++;
            // GetBaseException unwraps the TargetInvocationException from Invoke, so the printed
            // message is the innermost cause.
            Console.WriteLine("FAIL " + name + ": " + ex.GetBaseException().Message);
        }
    }
}
