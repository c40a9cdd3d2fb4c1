/*
 * Runs the main window. On load it localizes the UI, sets up the volume sliders, queues a device
 * connect and starts audio analysis. It keeps one embedded form per page, built the first time
 * that page is shown, and swaps it into panelModule when the selector changes. Each time it
 * rewires the shared EQ curve, EQ operation and mode panels to that page. Connect, mode switch and
 * data download run on lmCommService with a shared progress window, and their callbacks are moved
 * onto the UI thread. When a run succeeds, online mode restarts and device data is pushed into the
 * sliders and every page built so far, which can also apply the automatic keypad lock.
 */
using System;
using System.Windows.Forms;

namespace renbeRen
{
    public partial class FormMain : Form
    {
        private lmEQ.lmEQData eqData = lmEQ.lmEQData.GetInstance();
        private lmCore.lmResource resource = lmCore.lmResource.GetInstance();
        /// <summary>
        /// Shared module data: the volume sliders read and write modules.system, and the EQ pass
        /// and work-mode state is read from the per-page modules.
        /// </summary>
        private lmCore.lmModules modules = lmCore.lmModules.GetInstance();
        /// <summary>
        /// Communication service whose output, end-of-process and offline callbacks are registered
        /// in the constructor and can arrive off the UI thread.
        /// </summary>
        private lmComm.lmCommService commSvc = lmComm.lmCommService.GetInstance();

        /// <summary>
        /// Page forms stay null until their page is first displayed, then are kept and reattached,
        /// so every loop over pages skips the ones not built yet.
        /// </summary>
        private FormMusic formMusic;
        private FormMusicDEQ formMusicDEQ;
        private FormMIC formMIC;
        private FormEffect formEffect;
        private FormOutput formMainOutput;
        private FormOutput formSUROutput;
        private FormAUX formAUX1;
        private FormAUX formAUX2;
        private FormSystem formSystem;
        /// <summary>
        /// One progress window shared by connect, mode switch and download; it is created on first
        /// use and reshown afterwards.
        /// </summary>
        private FormShowInfo formShowInfo;

        /// <summary>
        /// Height of everything outside EQPanel, fixed at startup, so that resizing gives all extra
        /// height to the EQ curve.
        /// </summary>
        private int clientHeight;
        /// <summary>
        /// The designer height of panelModule, restored whenever a page other than System is shown.
        /// </summary>
        private int tabcontrolDefHeight;

        private Win32.KeyboardHookLib _keyboardHook;

        /// <summary>
        /// While true, tabControl_Selecting cancels every tab change; set by the keypad lock mode.
        /// </summary>
        private bool disallowChangedTabcontrolSelect;

        private renbeRen.AudioAnalysis.AudioAnalysis audioAnalysis = renbeRen.AudioAnalysis.AudioAnalysis.GetInstance();

        public FormMain()
        {
            BackColor = lmUI.SkinManager.CurrentSkin.ThemeColor;
            InitializeComponent();
            // Must run after InitializeComponent because it measures the designer-placed EQPanel
            // and panelModule.
            InitHeight();

            // These callbacks can fire on communication threads, which is why each handler checks
            // InvokeRequired before touching controls.
            commSvc.RegisterOutputInfoHandler(new lmUtility.OutputInfoHandler(CommOutputInfoHandler));
            commSvc.RegisterConnectEnd(new lmUtility.ConnectEndHandler(ConnectEndHandler));
            commSvc.RegisterOfflineHandler(new lmUtility.OfflineHandler(OfflineHandler));
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            lmCaption1.BindMainForm(this);
            UpdateCaptionText();
            InitHook();

            InitLanguage();
            UpdateLanguage();
            
            InitVolume();
            InitEQControlPanel();
            InitConnectButton();

            // Posted with BeginInvoke, so the connect attempt starts from the message loop once
            // Load has returned and the window exists.
            ConnectDeviceHandler();

            audioAnalysis.Init();

            audioAnalysis.BindEQPanel(this);
            audioAnalysis.Start();

            // Runs last so that the selector leaves its designer value of -1 after the volumes, EQ
            // panel handlers and analysis are already set up; the page is shown through
            // lmModuleSelect_SelectedIndexChanged.
            lmModuleSelect.SelectedIndex = 0;
        }

        /// <summary>
        /// Hides the window first, then stops analysis and the communication service before
        /// releasing the font resources.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            RemoveHook();
            audioAnalysis.Stop();
            commSvc.StopService();
            OpenSansFont.Clean();
        }

        private void FormMain_Resize(object sender, EventArgs e)
        {
            // Keeps the non-EQ height constant: with the designer's 720-pixel client area and
            // 352-pixel EQPanel, clientHeight is 720 - 352 - 18 = 350, so a 800-pixel client area
            // gives EQPanel 800 - 350 - 18 = 432 pixels.
            EQPanel.Height = ClientRectangle.Height - clientHeight - 18;

            if (lmModuleSelect.SelectedIndex == (int)lmDispItem.System)
            {
                // The System page has no EQ area, so the module panel runs to the bottom; at 720
                // pixels that is 720 - 79 - 2 = 639.
                panelModule.Height = ClientRectangle.Height - panelModule.Location.Y - 2; 
            }
            else
            {
                panelModule.Height = tabcontrolDefHeight;
            }
        }

        private void UpdateCaptionText()
        {
            // Caption is the model name plus the assembly version without its last part.
            string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            version = version.Substring(0, version.LastIndexOf('.'));
            Text = lmCore.lmModules.model + " v" + version;
        }

        /// <summary>
        /// Hides Form.Text so that any assignment through a FormMain reference, including the
        /// designer's, also updates the custom caption bar.
        /// </summary>
        public new string Text
        {
            get
            { return base.Text; }
            set
            {
                base.Text = value;
                lmCaption1.Text = value;
            }
        }

        /// <summary>
        /// The two heights are captured once and used by FormMain_Resize and Display.
        /// </summary>
        private void InitHeight()
        {
            clientHeight = ClientRectangle.Height - EQPanel.Height - 18;
            tabcontrolDefHeight = panelModule.Height;
        }

        private void InitAllForm()
        {

        }

        /// <summary>
        /// Installs the keyboard hook once; later calls do nothing while _keyboardHook is set.
        /// </summary>
        private void InitHook()
        {
            if (_keyboardHook == null)
            {
                _keyboardHook = new Win32.KeyboardHookLib();
                _keyboardHook.InstallHook(HookKeyPress);
            }
        }

        private void RemoveHook()
        {
            if (_keyboardHook != null)
            {
                _keyboardHook.UninstallHook();
            }
        }


        /// <summary>
        /// Sets handle to true for the Tab and Alt codes, and to false for every other key. The
        /// flag goes back to the hook library through the out parameter.
        /// </summary>
        public void HookKeyPress(Win32.KeyboardHookLib.HookStruct hookStruct, out bool handle)
        {
            handle = false;
            if (hookStruct.vkCode == (int)Keys.Tab)  // Tab键 
            {
                handle = true;
            }

            if (hookStruct.vkCode == (int)Keys.Alt)
            {
                handle = true;
            }
        }


        #region 多国语言
        private void InitLanguage()
        {
            lmMultiLanguage.ExportLangPackages();
            UpdateSelectedLanguageButton();
        }

        private void UpdateSelectedLanguageButton()
        {
            lmCore.lmConfig config = lmCore.lmConfig.GetInstance();
            buttonSelectLanguage.Text = config.defaultLanguage;
        }

        /// <summary>
        /// Toggles between the first two entries of LanguageList. Any other current value also
        /// switches to the first entry.
        /// </summary>
        private void buttonSelectLanguage_Click(object sender, EventArgs e)
        {
            lmCore.lmConfig config = lmCore.lmConfig.GetInstance();
            if (config.defaultLanguage == lmCore.lmConfig.LanguageList[0])
            {
                config.defaultLanguage = lmCore.lmConfig.LanguageList[1];
            }
            else
            {
                config.defaultLanguage = lmCore.lmConfig.LanguageList[0];
            }
            UpdateSelectedLanguageButton();
            UpdateLanguage();
        }

        /// <summary>
        /// Reloads the dictionary before anything is relabeled, then relabels this window, every
        /// page built so far, and the FFT setting form if it exists.
        /// </summary>
        private void UpdateLanguage()
        {
            lmMultiLanguage.LoadDict();
            LoadLanguage();
            if (formMusic != null)
            {
                formMusic.LoadLanguage();
            }

            if (formMusicDEQ != null)
            {
                formMusicDEQ.LoadLanguage();
            }

            if (formMIC != null)
            {
                formMIC.LoadLanguage();
            }

            if (formEffect != null)
            {
                formEffect.LoadLanguage();
            }

            if (formMainOutput != null)
            {
                formMainOutput.LoadLanguage();
            }

            if (formAUX1 != null )
            {
                formAUX1.LoadLanguage();
            }

            if (formAUX2 != null)
            {
                formAUX2.LoadLanguage();
            }

            if (formSUROutput != null)
            {
                formSUROutput.LoadLanguage();
            }

            if (formSystem != null)
            {
                formSystem.LoadLanguage();
            }

            if (AudioAnalysis.AudioAnalysis.formFFTSetting != null)
            {
                AudioAnalysis.AudioAnalysis.formFFTSetting.LoadLanguage();
            }
        }

        /// <summary>
        /// A failed load is only reported in a message box; the module selector and RTA panel are
        /// still relabeled afterwards.
        /// </summary>
        public void LoadLanguage()
        {
            string error;

            if (!lmMultiLanguage.LoadLanguage(this, out error))
            {
                MessageBox.Show(error + System.Environment.NewLine + lmCore.lmResource.GetInstance()._strDict["LoadLanguageFailed"], lmCore.lmResource.GetInstance()._strDict["LoadLanguage"],
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            lmModuleSelect.LoadLanguage();
            audioRTAPanel.LoadLanguage();
        }
        #endregion

        private void UpdateConnectButtonLanguage()
        {
        }

        /// <summary>
        /// Only cancels; the flag is raised and cleared by SetInputKeyLockPasswordMode.
        /// </summary>
        private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // 注:这里使用的是 TabControlCancelEventArgs 参数,因为才进入事件还没执行切换 TabPage
            if (disallowChangedTabcontrolSelect)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Handles both buttons: btnConnect connects, and any other sender, which here is
        /// btnDisconnect, disconnects.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (sender.Equals(btnConnect))
            {
                ConnectDevice();
            }
            else
            {
                DisconnectDevice();
            }
        }

        /// <summary>
        /// Wraps ConnectDevice in a delegate so it can be queued with BeginInvoke instead of
        /// running inside FormMain_Load.
        /// </summary>
        private void ConnectDeviceHandler()
        {
            lmUtility.ConnectHandler handler = new lmUtility.ConnectHandler(ConnectDevice);
            BeginInvoke(handler);
        }

        /// <summary>
        /// Starts an asynchronous connect. Its result arrives later through ConnectEndHandler,
        /// which re-enables or swaps the buttons.
        /// </summary>
        private void ConnectDevice()
        {
            if (commSvc.deviceIsConnected)
            {
                return;
            }

            // Disabled while the connect runs, so a second click cannot start another connect.
            btnConnect.Enabled = false;

            if (formShowInfo == null)
            {
                formShowInfo = new FormShowInfo();
                formShowInfo.Show();                
            }
            else
            {
                formShowInfo.ShowInfo();
            }

            // Tells the progress window which process it is showing before the service starts
            // sending output to it.
            formShowInfo.currProcess = lmComm.lmCommProcess.Connect;
            commSvc.StartConnect();
        }

        /// <summary>
        /// Stops online polling before disconnecting. The buttons are reset here directly, because
        /// no end-of-process callback is involved.
        /// </summary>
        private void DisconnectDevice()
        {
            if (commSvc.deviceIsConnected)
            {
                commSvc.StopOnline();
                commSvc.Disconnect();

                btnConnect.Enabled = true;
                btnDisconnect.Enabled = false;
            }
        }

        /// <summary>
        /// 切换模式
        /// </summary>
        public void CallDeviceMode(object sender, EventArgs e)
        {
            if (!commSvc.deviceIsConnected)
            {
                return;
            }

            // Online polling is stopped for the mode switch; ConnectComplete starts it again if
            // the service reports success.
            commSvc.StopOnline();

            // e is expected to be a DeviceModeEventArgs carrying the target mode index; FormSystem
            // raises it through RegisterCallDeviceMode.
            lmUtility.DeviceModeEventArgs deviceModeEvent = e as lmUtility.DeviceModeEventArgs;

            if (formShowInfo == null)
            {
                formShowInfo = new FormShowInfo();
                formShowInfo.Show(); 
            }
            else
            {
                formShowInfo.ShowInfo();
            }

            formShowInfo.currProcess = lmComm.lmCommProcess.CallDeviceMode;

            commSvc.StartCallDeviceMode(deviceModeEvent.modeIndex);
        }

        /// <summary>
        /// 同步数据到设备
        /// </summary>
        public void DownloadDataToDevice(object sender, EventArgs e)
        {
            if (!commSvc.deviceIsConnected)
            {
                return;
            }

            // Same sequence as CallDeviceMode: stop polling, show progress, record the process,
            // then start the upload of local data to the device.
            commSvc.StopOnline();

            if (formShowInfo == null)
            {
                formShowInfo = new FormShowInfo();
                formShowInfo.Show();
            }
            else
            {
                formShowInfo.ShowInfo();
            }

            formShowInfo.currProcess = lmComm.lmCommProcess.DownloadData;

            commSvc.StartDownloadData2Device();
        }

        // 通信过程中输出消息
        private void CommOutputInfoHandler(string info)
        {
            // Output sent before any progress window exists is dropped.
            if (formShowInfo == null)
            {
                return;
            }

            // Re-posts itself with the main form's BeginInvoke, so the communication thread does
            // not wait for the text to be appended.
            if (formShowInfo.InvokeRequired)
            {
                lmUtility.OutputInfoHandler handler = new lmUtility.OutputInfoHandler(CommOutputInfoHandler);
                BeginInvoke(handler, new object[] { info });
                return;
            }

            formShowInfo.AppendInfo(info);
        }

        // 通信过程结束
        private void ConnectEndHandler(bool isConnected, lmComm.lmCommProcess commProcess)
        {
            // Uses a blocking Invoke, so the communication thread waits until ConnectComplete has
            // updated the UI.
            if (this.InvokeRequired)
            {
                lmUtility.ConnectEndHandler handler = new lmUtility.ConnectEndHandler(ConnectEndHandler);
                Invoke(handler, new object[] { isConnected, commProcess });
                return;
            }
            ConnectComplete(isConnected, commProcess);
        }

        // 通信连接完成
        private void ConnectComplete(bool isConnected, lmComm.lmCommProcess commProcess)
        {
            // On success the progress window closes, polling resumes, and the data now held in
            // modules is loaded into the UI. commProcess is passed on because only a Connect can
            // trigger the keypad lock.
            if (isConnected)
            {
                btnConnect.Enabled = false;
                btnDisconnect.Enabled = true;

                formShowInfo.Hide();

                commSvc.StartOnline();

                InitUIFormData(commProcess);
            }
            else
            {
                btnConnect.Enabled = true;
                btnDisconnect.Enabled = false;

                // On failure the progress window stays open with its confirm button, so the user
                // can read the output before dismissing it.
                if (formShowInfo != null)
                {
                    formShowInfo.ShowConfirmBtn();
                }
            }
        }

        // 连接中断
        private void OfflineHandler()
        {
            if (this.InvokeRequired)
            {
                lmUtility.OfflineHandler handler = new lmUtility.OfflineHandler(OfflineHandler);
                // Like ConnectEndHandler, it marshals synchronously onto the UI thread before
                // resetting the buttons and warning the user.
                Invoke(handler);
                return;
            }
            Offline();
        }

        private void Offline()
        {
            btnConnect.Enabled = true;
            btnDisconnect.Enabled = false;

            string warn = lmCore.lmResource.GetInstance()._strDict["ConnectionInterruption"];
            string tip = lmCore.lmResource.GetInstance()._strDict["Tip"];
            MessageBox.Show(warn, tip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Public entry for refreshing the RTA panel from the current analysis data.
        /// </summary>
        public void UpdateFFTStatus()
        {
            audioRTAPanel.InitUIFromData();
        }

        /// <summary>
        /// 读取数据并初始化音量
        /// </summary>
        private void InitVolumeFromData()
        {
            // The handlers are detached while limits and values are written, so loading device
            // data does not call VolumeValueChanged and write back into modules.system.
            RemoveVolumeValueChanged();

            lmSliderVol1.UpperLimit = modules.system.musicMaxVolume;
            lmSliderVol2.UpperLimit = modules.system.micMaxVolume;
            lmSliderVol3.UpperLimit = modules.system.effectMaxVolume;

            lmSliderVol1.Value = modules.system.musicVolume;
            lmSliderVol2.Value = modules.system.micVolume;
            lmSliderVol3.Value = modules.system.effectVolume;

            // Remove-then-add keeps exactly one subscription per slider, however often this runs
            // after a connect.
            RegisterVolumeValueChanged();
        }

        private void RegisterVolumeValueChanged()
        {
            lmSliderVol1.lmHSlider.ValueChanged += new EventHandler<EventArgs>(VolumeValueChanged);
            lmSliderVol2.lmHSlider.ValueChanged += new EventHandler<EventArgs>(VolumeValueChanged);
            lmSliderVol3.lmHSlider.ValueChanged += new EventHandler<EventArgs>(VolumeValueChanged);
        }

        private void RemoveVolumeValueChanged()
        {
            // A new delegate removes the earlier one, because delegates compare equal when they
            // have the same target and method.
            lmSliderVol1.lmHSlider.ValueChanged -= new EventHandler<EventArgs>(VolumeValueChanged);
            lmSliderVol2.lmHSlider.ValueChanged -= new EventHandler<EventArgs>(VolumeValueChanged);
            lmSliderVol3.lmHSlider.ValueChanged -= new EventHandler<EventArgs>(VolumeValueChanged);
        }

        private void InitEQControlPanel()
        {
            // panelEQMode reports work-mode changes to WorkModeChanged.
            panelEQMode.RegisterWorkModeChangedHandler(WorkModeChanged);
        }

        /// <summary>
        /// 工作模式改变
        /// </summary>
        public void WorkModeChanged(object sender, EventArgs e)
        {
            // Only the Music, MainOutput, AUX1, AUX2 and SUROutput pages react. Manual enables the
            // work selection and EQ operations, Auto disables both, and any other option leaves
            // them unchanged.
            if (lmModuleSelect.SelectedIndex == (int)lmDispItem.Music || lmModuleSelect.SelectedIndex == (int)lmDispItem.MainOutput
                || lmModuleSelect.SelectedIndex == (int)lmDispItem.AUX1 || lmModuleSelect.SelectedIndex == (int)lmDispItem.AUX2
                 || lmModuleSelect.SelectedIndex == (int)lmDispItem.SUROutput)
            {
                lmUtility.EQModeOptionEventArgs eqModeOption = e as lmUtility.EQModeOptionEventArgs;
                if (eqModeOption.option == lmUtility.EQModeOption.Manual)
                {
                    panelEQMode.disabledWorkSelect = false;
                    panelEQOperate.disabled = false;
                }
                else if (eqModeOption.option == lmUtility.EQModeOption.Auto)
                {
                    panelEQMode.disabledWorkSelect = true;
                    panelEQOperate.disabled = true;
                }
            }
        }

        private void InitConnectButton()
        {
            btnConnect.EnabledChanged += new EventHandler(btnConnect_EnabledChanged);
            btnDisconnect.EnabledChanged += new EventHandler(btnConnect_EnabledChanged);
        }

        /// <summary>
        /// Shared by both buttons: it swaps each flat button's background image between its normal
        /// and disabled picture to match Enabled.
        /// </summary>
        private void btnConnect_EnabledChanged(object sender, EventArgs e)
        {
            if (sender.Equals(btnConnect))
            {
                if (btnConnect.Enabled)
                {
                    btnConnect.BackgroundImage = Properties.Resources.connect_normal;
                }
                else
                {
                    btnConnect.BackgroundImage = Properties.Resources.connect_disabled;
                }
            }
            else if (sender.Equals(btnDisconnect))
            {if (btnDisconnect.Enabled)
                {
                    btnDisconnect.BackgroundImage = Properties.Resources.disconnect_normal;
                }
                else
                {
                    btnDisconnect.BackgroundImage = Properties.Resources.disconnect_disabled;
                }
            }
        }

        private void InitVolume()
        {
            lmSliderVol1.lmHSlider.Maximum = 82; // 过载门限值+24
            lmSliderVol2.lmHSlider.Maximum = 82;
            // The effect slider gets a lower ceiling than the music and microphone sliders.
            lmSliderVol3.lmHSlider.Maximum = 70;

            // Subscribing first and then calling InitVolumeFromData still leaves one subscription,
            // because that method removes and re-adds the handlers.
            RegisterVolumeValueChanged();
            InitVolumeFromData();
        }

        /// <summary>
        /// 音量值改变
        /// </summary>
        public void VolumeValueChanged(object sender, EventArgs e)
        {
            // The sender is the inner lmHSlider of one of the three volume controls, which
            // identifies the channel.
            lmUI.Controls.lmHSlider lmHSlider = sender as lmUI.Controls.lmHSlider;
            short value = (short)lmHSlider.Value;
            if (sender.Equals(lmSliderVol1.lmHSlider))
            {
                // A value above the channel maximum is not stored. The slider is pulled back to
                // the maximum and this call returns without writing modules.system; for example,
                // music at 82 with a maximum of 70 is reset to 70.
                if (value > modules.system.musicMaxVolume)
                {
                    lmSliderVol1.Value = modules.system.musicMaxVolume;
                    return;
                }
                modules.system.musicVolume = value;

            }
            else if (sender.Equals(lmSliderVol2.lmHSlider))
            {
                if (value > modules.system.micMaxVolume)
                {
                    lmSliderVol2.Value = modules.system.micMaxVolume;
                    return;
                }
                modules.system.micVolume = value;
            }
            else if (sender.Equals(lmSliderVol3.lmHSlider))
            {
                if (value > modules.system.effectMaxVolume)
                {
                    lmSliderVol3.Value = modules.system.effectMaxVolume;
                    return;
                }
                modules.system.effectVolume = value;
            }
        }

        /// <summary>
        /// 把Data数据装载到界面上
        /// </summary>
        private void InitUIFormData(lmComm.lmCommProcess commProcess)
        {
            // Called after a successful connect, mode switch or download. It refreshes the volumes
            // and EQ panels, then every page built so far; pages built later are set up when they
            // are first displayed.
            InitVolumeFromData();
            UpdateEQControlPanel();
            UpdateEQPassState();

            if (formMusic != null)
            {
                formMusic.InitUIFormData();
            }

            if (formMusicDEQ != null)
            {
                formMusicDEQ.InitUIFormData();
            }

            if (formMIC != null)
            {
                formMIC.InitUIFormData();
            }

            if (formEffect != null)
            {
                formEffect.InitUIFormData();
            }

            if (formMainOutput != null)
            {
                formMainOutput.InitUIFormData();
            }

            if (formSUROutput != null)
            {
                formSUROutput.InitUIFormData();
            }

            if (formAUX1 != null)
            {
                formAUX1.InitUIFormData();
            }

            if (formAUX2 != null)
            {
                formAUX2.InitUIFormData();
            }

            if (formSystem != null)
            {
                // The System page gets true here, the same argument ShowSystem passes when it
                // redisplays the page.
                formSystem.InitUIFormData(true);
            }

            // 自动禁止按键使能
            if (isShowInputKeyLockPassword(commProcess))
            {
                if (lmModuleSelect.SelectedIndex != (int)lmDispItem.System)
                {
                    // The page switch has to come before the lock, because locking sets
                    // lmModuleSelect.isAllowChanged to false.
                    lmModuleSelect.SelectedIndex = (int)lmDispItem.System;
                }

                // The main window and the System page lock together, so the System page can show
                // the password entry.
                SetInputKeyLockPasswordMode(true);

                if (formSystem != null) 
                {
                    formSystem.SetInputKeyLockPasswordMode(true);
                }
            }
            else
            {
                // The lock set above always moves to the System page and blocks page changes, so
                // unlocking is only needed while System is selected.
                if (lmModuleSelect.SelectedIndex == (int)lmDispItem.System)
                {
                    SetInputKeyLockPasswordMode(false);
                    if (formSystem != null)
                    {
                        formSystem.SetInputKeyLockPasswordMode(false);
                    }
                }
            }
        }

        private bool isShowInputKeyLockPassword(lmComm.lmCommProcess commProcess)
        {
            // Only a plain connect with auto keyboard lock on triggers the lock; a mode switch or
            // data download does not relock.
            return commProcess == lmComm.lmCommProcess.Connect && modules.system.isAutoLockKeyboard;
        }

        private void SetInputKeyLockPasswordMode(bool flag)
        {
            // True locks: tab changes are cancelled, the module selector refuses changes and the
            // volume sliders are disabled. False undoes all three.
            disallowChangedTabcontrolSelect = flag;
            lmModuleSelect.isAllowChanged = !flag;
            SetSystemPanelEnabled(flag);
        }

        private void SetSystemPanelEnabled(bool flag)
        {
            // The parameter is inverted: true disables the three sliders.
            lmSliderVol1.Enabled = !flag;
            lmSliderVol2.Enabled = !flag;
            lmSliderVol3.Enabled = !flag;        
        }

        /// <summary>
        /// 设置锁定密码模式
        /// </summary>
        private void SetKeyLockPasswordModeHandler(object sender, EventArgs e)
        {
            // Raised by the System page through RegisterSetKeyLockPasswordModeHandler. _isFlag
            // carries the requested lock state, which is applied here and passed back to the
            // System page.
            lmUtility.InputKeyLockPasswordModeEventArgs inputKeyLockPasswordModeEventArgs = e as lmUtility.InputKeyLockPasswordModeEventArgs;
            bool flag = inputKeyLockPasswordModeEventArgs._isFlag;

            SetInputKeyLockPasswordMode(flag);

            if (formSystem != null)
            {
                formSystem.SetInputKeyLockPasswordMode(flag);
            }
        }

        private void UpdateEQControlPanel()
        {
            // The mode panel always shows the music module's work mode and selection, whatever
            // page is shown.
            panelEQMode.workMode = modules.music._workMode;
            panelEQMode.workSelect = modules.music._workSelect;
        }

        private void UpdateEQPassState()
        {
            // Before the first selection the index is -1, which maps to no listed item, so only
            // the visibility step and the work-mode checks run.
            lmDispItem item = (lmDispItem)lmModuleSelect.SelectedIndex;

            // Shown for every page but System; the MIC and Effect cases below hide it again.
            if (item != lmDispItem.System)
            {
                panelEQMode.Visible = true;
            }

            switch (item)
            {
                case lmDispItem.Music:
                    panelEQOperate.isPass = modules.music.isPass;
                    break;
                case lmDispItem.MIC:
                    // The MIC pass state comes from its page form, so it is left unchanged until
                    // that page exists.
                    if (formMIC != null)
                        panelEQOperate.isPass = formMIC.isPass;
                    panelEQMode.Visible = false;
                    break;
                case lmDispItem.Effect:
                    panelEQOperate.isPass = modules.echoEffect.isPass;
                    panelEQMode.Visible = false;
                    break;
                case lmDispItem.MainOutput:
                    panelEQOperate.isPass = modules.mainOutput.isPass;
                    break;
                case lmDispItem.AUX1:
                    panelEQOperate.isPass = modules.aux1.isPass;
                    break;
                case lmDispItem.AUX2:
                    panelEQOperate.isPass = modules.aux2.isPass;
                    break;
                case lmDispItem.SUROutput:
                    panelEQOperate.isPass = modules.surOutput.isPass;
                    break;
                    default:
                    break;
            }

            // In Auto mode the work selection is locked everywhere. EQ operations are disabled
            // only on the Music page, so output and AUX pages stay editable.
            if (modules.music._workMode == lmCore.lmWorkMode.Auto)
            {
                panelEQMode.disabledWorkSelect = true;
                if (item == lmDispItem.Music)
                {
                    panelEQOperate.disabled = true;
                }
                else
                {
                    panelEQOperate.disabled = false;
                }
            }
            else
            {
                panelEQMode.disabledWorkSelect = false;
                panelEQOperate.disabled = false;
            }
        }

        /// <summary>
        /// EventHandler wrapper that page forms call when their pass state changes.
        /// </summary>
        public void UpdateEQPassStateHandler(object sender, EventArgs e)
        {
            UpdateEQPassState();
        }

        private void Display(lmDispItem item)
        {
            // 清空控件，否则会出现都新调出控件互相叠加
            panelModule.Controls.Clear();

            // Pages with an EQ curve get the default module height and the whole EQ area. The
            // System page instead stretches panelModule down to the bottom and hides the EQ area.
            if (item != lmDispItem.System)
            {
                // Marks every built page inactive; the page shown next sets its own flag back to
                // true.
                InitFormActivity();
                panelModule.Height = tabcontrolDefHeight;
                EQPanel.Visible = true;

                panelEQOperate.Visible = true;
                audioRTAPanel.Visible = true;
                panelEQMode.Visible = true;
            }
            else
            {
                panelModule.Height = ClientRectangle.Height - panelModule.Location.Y - 2;

                EQPanel.Visible = false;
            
                panelEQOperate.Visible = false;
                audioRTAPanel.Visible = false;
                panelEQMode.Visible = false;
            }

            switch (item)
            {
                case lmDispItem.Music:

                    ShowMusic();
                    break;
                case lmDispItem.MIC:
                    ShowMIC();
                    break;
                case lmDispItem.Effect:
                    ShowEffect();
                    break;
                case lmDispItem.MainOutput:
                    ShowMainOutput();
                    break;
                case lmDispItem.AUX1:
                    ShowAUX1();
                    break;
                case lmDispItem.AUX2:
                    ShowAUX2();
                    break;
                case lmDispItem.SUROutput:
                    ShowSUROutput();
                    break;
                case lmDispItem.System:
                    ShowSystem();
                    break;
                case lmDispItem.MusicDEQ:
                    ShowMusicDEQ();
                    break;
                default:
                    break;
            }

            // Runs after the page is attached, because the MIC pass state and panel visibility
            // depend on the newly selected page.
            UpdateEQPassState();

            // A page attached again gets new windows, which under Mono no longer stack in the
            // order of their Controls collections; restack every control in that order.
            Restack(panelModule);
        }

        private static void Restack(Control parent)
        {
            Control[] controls = new Control[parent.Controls.Count];
            parent.Controls.CopyTo(controls, 0);
            foreach (Control control in controls)
            {
                control.SendToBack();
                Restack(control);
            }
        }

        /// <summary>
        /// formSystem is not included, as the System page has no isActive flag here.
        /// </summary>
        private void InitFormActivity()
        {
            if (formMusic != null)
            {
                formMusic.isActive = false;
            }

            if (formMusicDEQ != null)
            {
                formMusicDEQ.isActive = false;
            }

            if (formMIC != null)
            {
                formMIC.isActive = false;
            }

            if (formEffect != null)
            {
                formEffect.isActive = false;
            }

            if (formMainOutput != null)
            {
                formMainOutput.isActive = false;
            }

            if (formSUROutput != null)
            {
                formSUROutput.isActive = false;
            }

            if (formAUX1 != null)
            {
                formAUX1.isActive = false;
            }

            if (formAUX2 != null)
            {
                formAUX2.isActive = false;
            }
        }

        private void ShowMusic()
        {
            // The first display builds the page as a borderless, non-top-level child form;
            // WinForms only lets a Form be added to a control collection when TopLevel is false.
            if (formMusic == null)
            {
                formMusic = new FormMusic(EQPanel);
                formMusic.FormBorderStyle = FormBorderStyle.None;
                formMusic.TopLevel = false;
                formMusic.Dock = DockStyle.Fill;
                formMusic.isActive = true;
                formMusic.Show();
            }
            else
            {
                formMusic.isActive = true;
                // On later displays the page refreshes its status and permissions, and EQPanel is
                // bound back to the music module with the page's last active band.
                formMusic.UpdateWorkStatus();
                formMusic.CheckPermissions();
                formMusic.BandingPanel(EQPanel);

                EQPanel.BindingMusicModule(modules.music);
                EQPanel.ActiveEQ(formMusic.activeEQIndex);
            }

            // Controls.Clear in Display detaches but does not dispose the forms, so the same
            // instance is reattached here.
            panelModule.Controls.Add(formMusic);

            formMusic.isActive = true;
            // The handlers connecting the pass state, EQ operations, mode changes and curve filter
            // changes to this page are registered each time the page is shown.
            formMusic.RegisterUpdateEQPassStateHandler(new EventHandler(UpdateEQPassStateHandler));
            panelEQOperate.RegisterEQOperateHandler(new EventHandler(formMusic.EQOperate));
            panelEQMode.RegisterEQModeChangedHandler(new EventHandler(formMusic.EQModeChanged));
            EQPanel.RegisterFilterChangeEventHandler(new EventHandler(formMusic.FilterChanged));
        }

        /// <summary>
        /// Same show pattern for the music DEQ page; EQPanel is bound to modules.musicDEQ and no
        /// shared-panel handlers are registered.
        /// </summary>
        private void ShowMusicDEQ()
        {
            if (formMusicDEQ == null)
            {
                InitMusicDEQ();
            }
            else
            {
                formMusicDEQ.isActive = true;
                formMusicDEQ.BandingPanel(EQPanel);

                EQPanel.BindingDEQModule(modules.musicDEQ);
                EQPanel.ActiveEQ(formMusicDEQ.activeEQIndex);

            }

            panelModule.Controls.Add(formMusicDEQ);

            formMusicDEQ.isActive = true;
        }

        private void InitMusicDEQ()
        {
            formMusicDEQ = new FormMusicDEQ(EQPanel);
            formMusicDEQ.FormBorderStyle = FormBorderStyle.None;
            formMusicDEQ.TopLevel = false;
            formMusicDEQ.Dock = DockStyle.Fill;
            formMusicDEQ.isActive = true;
            formMusicDEQ.Show();
        }

        private void ShowMIC()
        {
            if (formMIC == null)
            {
                InitMIC();
            }
            else
            {
                formMIC.BandingPanel(EQPanel);

                EQPanel.BindingMICModule(modules.mic);

                // A non-negative activeFilterIndex means a filter was last selected and is
                // reselected on the curve; otherwise the page's active EQ band is reselected.
                if (formMIC.activeFilterIndex >= 0)
                {
                    EQPanel.ActiveFilter(formMIC.activeFilterIndex);
                }
                else
                {
                    EQPanel.ActiveEQ(formMIC.activeEQIndex);
                }
            }

            formMIC.isActive = true;
            panelModule.Controls.Add(formMIC);

            panelEQOperate.RegisterEQOperateHandler(new EventHandler(formMIC.EQOperate));
            EQPanel.RegisterFilterChangeEventHandler(new EventHandler(formMIC.FilterChanged));
        }

        private void InitMIC()
        {
            formMIC = new FormMIC(EQPanel);
            formMIC.FormBorderStyle = FormBorderStyle.None;
            formMIC.TopLevel = false;
            formMIC.Dock = DockStyle.Fill;
            // The MIC page registers its pass-state handler once, at creation, instead of on every
            // display.
            formMIC.RegisterUpdateEQPassStateHandler(new EventHandler(UpdateEQPassStateHandler));
            formMIC.isActive = true;
            formMIC.Show();
        }

        private void ShowEffect()
        {
            if (formEffect == null)
            {
                InitEffect();
            }
            else
            {
                formEffect.BandingPanel(EQPanel);
                // The effect page binds both the echo and the reverb module to the curve.
                EQPanel.BindingEffectModule(modules.echoEffect, modules.reverbEffect);

                if (formEffect.activeFilterIndex >= 0)
                {
                    EQPanel.ActiveFilter(formEffect.activeFilterIndex);
                }
                else
                {
                    EQPanel.ActiveEQ(formEffect.activeEQIndex);
                }
            }

            formEffect.isActive = true;

            panelEQOperate.RegisterEQOperateHandler(new EventHandler(formEffect.EQOperate));
            panelModule.Controls.Add(formEffect);

            EQPanel.RegisterFilterChangeEventHandler(new EventHandler(formEffect.FilterChanged));
        }


        private void InitEffect()
        {
            formEffect = new FormEffect(EQPanel);
            formEffect.FormBorderStyle = FormBorderStyle.None;
            formEffect.TopLevel = false;
            formEffect.Dock = DockStyle.Fill;
            formEffect.isActive = true;
            formEffect.Show();
        }

        private void ShowMainOutput()
        {
            if (formMainOutput == null)
            {
                InitMainOutput();
            }
            else
            {
                formMainOutput.UpdateWorkStatus();

                formMainOutput.BandingPanel(EQPanel);
                EQPanel.BindingOutputModule(modules.mainOutput);

                if (formMainOutput.activeFilterIndex >= 0)
                {
                    EQPanel.ActiveFilter(formMainOutput.activeFilterIndex);
                }
                else
                {
                    // Output pages keep their EQ band state in a nested EQForm, which also
                    // receives the EQ operation events. Mode changes go to the output page itself.
                    EQPanel.ActiveEQ(formMainOutput.EQForm.activeEQIndex);
                }
            }

            formMainOutput.isActive = true;

            formMainOutput.RegisterUpdateEQPassStateHandler(new EventHandler(UpdateEQPassStateHandler));
            panelEQOperate.RegisterEQOperateHandler(new EventHandler(formMainOutput.EQForm.EQOperate));
            panelEQMode.RegisterEQModeChangedHandler(new EventHandler(formMainOutput.EQModeChanged));

            panelModule.Controls.Add(formMainOutput);

            // The page subscribes to EQPanel's filter changes itself, rather than through
            // RegisterFilterChangeEventHandler.
            formMainOutput.RegisterFilterChangedHandler(EQPanel);
        }

        private void InitMainOutput()
        {
            // The field has the FormOutput type, but the main output uses the FormMainOutput
            // instance built here.
            formMainOutput = new FormMainOutput(EQPanel);
            formMainOutput.FormBorderStyle = FormBorderStyle.None;
            formMainOutput.TopLevel = false;
            formMainOutput.Dock = DockStyle.Fill;
            formMainOutput.isActive = true;
            formMainOutput.Show();
        }

        private void ShowAUX1()
        {
            if (formAUX1 == null)
            {
                InitAUX1();
            }
            else
            {
                formAUX1.UpdateWorkStatus();

                formAUX1.BandingPanel(EQPanel);
                // Both AUX pages use BindingAUXModule and differ only in the module passed: aux1
                // here, aux2 in ShowAUX2.
                EQPanel.BindingAUXModule(modules.aux1);

                if (formAUX1.activeFilterIndex >= 0)
                {
                    EQPanel.ActiveFilter(formAUX1.activeFilterIndex);
                }
                else
                {
                    EQPanel.ActiveEQ(formAUX1.EQForm.activeEQIndex);
                }
            }

            formAUX1.isActive = true;

            panelEQOperate.RegisterEQOperateHandler(new EventHandler(formAUX1.EQForm.EQOperate));
            panelEQMode.RegisterEQModeChangedHandler(new EventHandler(formAUX1.EQModeChanged));
            panelModule.Controls.Add(formAUX1);

            formAUX1.RegisterFilterChangedHandler(EQPanel);
        }

        private void InitAUX1()
        {
            formAUX1 = new FormAUX1(EQPanel);
            formAUX1.FormBorderStyle = FormBorderStyle.None;
            formAUX1.TopLevel = false;
            formAUX1.Dock = DockStyle.Fill;
            formAUX1.isActive = true;
            formAUX1.Show();
        }

        private void ShowAUX2()
        {
            if (formAUX2 == null)
            {
                InitAUX2();
            }
            else
            {
                formAUX2.isActive = true;
                formAUX2.UpdateWorkStatus();

                formAUX2.BandingPanel(EQPanel);
                EQPanel.BindingAUXModule(modules.aux2);

                if (formAUX2.activeFilterIndex >= 0)
                {
                    EQPanel.ActiveFilter(formAUX2.activeFilterIndex);
                }
                else
                {
                    EQPanel.ActiveEQ(formAUX2.EQForm.activeEQIndex);
                }
            }

            formAUX2.isActive = true;

            panelEQOperate.RegisterEQOperateHandler(new EventHandler(formAUX2.EQForm.EQOperate));
            panelEQMode.RegisterEQModeChangedHandler(new EventHandler(formAUX2.EQModeChanged));
            panelModule.Controls.Add(formAUX2);

            formAUX2.RegisterFilterChangedHandler(EQPanel);
        }

        private void InitAUX2()
        {
            formAUX2 = new FormAUX2(EQPanel);
            formAUX2.FormBorderStyle = FormBorderStyle.None;
            formAUX2.TopLevel = false;
            formAUX2.Dock = DockStyle.Fill;
            formAUX2.isActive = true;
            formAUX2.Show();
        }

        private void ShowSUROutput()
        {
            if (formSUROutput == null)
            {
                InitSUR();
            }
            else
            {
                formSUROutput.UpdateWorkStatus();

                formSUROutput.BandingPanel(EQPanel);
                // The surround page reuses BindingOutputModule with modules.surOutput.
                EQPanel.BindingOutputModule(modules.surOutput);

                if (formSUROutput.activeFilterIndex >= 0)
                {
                    EQPanel.ActiveFilter(formSUROutput.activeFilterIndex);
                }
                else
                {
                    EQPanel.ActiveEQ(formSUROutput.EQForm.activeEQIndex);
                }
            }

            formSUROutput.isActive = true;

            formSUROutput.RegisterUpdateEQPassStateHandler(new EventHandler(UpdateEQPassStateHandler));
            panelEQOperate.RegisterEQOperateHandler(new EventHandler(formSUROutput.EQForm.EQOperate));
            panelEQMode.RegisterEQModeChangedHandler(new EventHandler(formSUROutput.EQModeChanged));
            panelModule.Controls.Add(formSUROutput);

            formSUROutput.RegisterFilterChangedHandler(EQPanel);
        }

        private void InitSUR()
        {
            formSUROutput = new FormSUROutput(EQPanel);
            formSUROutput.FormBorderStyle = FormBorderStyle.None;
            formSUROutput.TopLevel = false;
            formSUROutput.Dock = DockStyle.Fill;
            formSUROutput.isActive = true;
            formSUROutput.Show();
        }

        private void ShowSystem()
        {
            if (formSystem == null)
            {
                formSystem = new FormSystem();
                // The System page receives the three volume sliders and three callbacks: mode
                // switch, download to device, and keypad lock.
                formSystem.BindingVolumes(lmSliderVol1, lmSliderVol2, lmSliderVol3);
                formSystem.RegisterCallDeviceMode(CallDeviceMode);
                formSystem.RegisterDownloadDataToDevice(DownloadDataToDevice);
                formSystem.RegisterSetKeyLockPasswordModeHandler(SetKeyLockPasswordModeHandler);

                formSystem.FormBorderStyle = FormBorderStyle.None;
                formSystem.TopLevel = false;
                formSystem.Dock = DockStyle.Fill;
                formSystem.Show();
            }
            else
            {
                // A System page that already exists re-reads its data each time it is shown.
                formSystem.InitUIFormData(true);
            }

            panelModule.Controls.Add(formSystem);
        }

        private void lmModuleSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selector index maps directly onto lmDispItem, Music = 0 through System = 7, so
            // the selector's item order must match the enum.
            lmDispItem item = (lmDispItem)lmModuleSelect.SelectedIndex;

            Display(item);
        }
    }
}
