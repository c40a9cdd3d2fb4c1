/*
 * Binds one lmCore output object to this form and keeps the two in step. The constructor builds
 * the embedded seven-band equalizer form and binds the level and filter panels to the output. Load
 * places the equalizer inside panel1, wires the delay, mute and linkage handlers, copies the
 * output's current values into the controls and loads translated labels. After that, each user
 * change is written straight back to _output, while work mode and work select changes go to the
 * shared music module and refresh the level panel.
 */
using System;
using System.Windows.Forms;
using lmCore;
using lmUtility;
using renbeRen.lmUI;
using renbeRen.lmUI.Controls;

namespace renbeRen
{
    public partial class FormOutput : Form
    {
        public FormOutput(lmUI.lmEQPanel panel, lmCore.lmOutput output)
        {
            BackColor = SkinManager.CurrentSkin.ThemeColor;
                     
            // The child controls only exist after InitializeComponent, so binding them and
            // creating EQForm must come after this call.
            InitializeComponent();
            _output = output;
            EQForm = new lmUI.lmOutput7BandEQ(panel, output);
            EQForm.RegisterWorkSelectChangedHandler(WorkSelectChanged);
            lmOutput11.BindingOutputBase(output);
            lmOutput21.BindingOutputBase(output);
            
        }

        /// <summary>
        /// A Form that is still top-level cannot be added to another control's Controls collection,
        /// so EQForm is made non-top-level and borderless first, then docked to fill panel1.
        /// </summary>
        private void FormOutput_Load(object sender, EventArgs e)
        {            
            // Mono raises Load again each time the page is attached anew; this runs once.
            Load -= FormOutput_Load;
            EQForm.FormBorderStyle = FormBorderStyle.None;
            EQForm.TopLevel = false;
            EQForm.Dock = DockStyle.Fill;
            panel1.Controls.Add(EQForm);
            EQForm.Show();
            lmCHDelay1.lmSliderTime1.RegisterValueChanged(SliderValueChanged);
            lmCHDelay1.lmSliderTime2.RegisterValueChanged(SliderValueChanged);
            chkLCHMute.RegisterCheckedChangedHandler(checkBox_CheckedChanged);
            chkRCHMute.RegisterCheckedChangedHandler(checkBox_CheckedChanged);
            lmEQLinkage.RegisterEventHandler(EQControlModeChanged);
            
            // Runs after the handlers are registered, so the controls show the output's stored
            // delay, mute and linkage values.
            InitUIFormData();
            LoadLanguage();
        }        

        private void WorkSelectChanged(object sender, EventArgs e)
        {
            lmOutput11.UpdateLevelParams();
        }

        /// <summary>
        /// Shared by both mute toggles; the sender picks which channel of _output gets the new
        /// checked state.
        /// </summary>
        private void checkBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (object.Equals(sender, chkLCHMute))
            {
                _output.leftChMute = chkLCHMute.Checked;
            }
            else if (object.Equals(sender, chkRCHMute))
            {
                _output.rightChMute = chkRCHMute.Checked;
            }
        }

        /// <summary>
        /// Shared by both delay sliders: lmSliderTime1 sets the left channel delay and
        /// lmSliderTime2 the right, each taking the slider's value unchanged.
        /// </summary>
        private void SliderValueChanged(object sender, EventArgs e)
        {
            lmSliderValueEventArgs vars = e as lmSliderValueEventArgs;
            if (object.Equals(sender, lmCHDelay1.lmSliderTime1))
            {
                _output.leftChDelay = vars._value;
            }
            else if (object.Equals(sender, lmCHDelay1.lmSliderTime2))
            {
                _output.rightChDelay = vars._value;
            }
        }

        /// <summary>
        /// Stores the new linkage mode before reinitialising the equalizer form, so the form
        /// redraws from the updated mode, then tells the one registered listener.
        /// </summary>
        private void EQControlModeChanged(object sender, EventArgs e)
        {
            lmEQLinkage switcher = sender as lmEQLinkage;
            _output.cm = switcher.currMode;
            EQForm.InitUIFormData();
            if (UpdateEQPassStateHandler != null)
            {
                UpdateEQPassStateHandler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Only one listener is kept; registering again replaces the previous one.
        /// </summary>
        public void RegisterUpdateEQPassStateHandler(EventHandler handler)
        {
            UpdateEQPassStateHandler = handler;
        }
        
        /// <summary>
        /// Manual and Auto set the music module's work mode, while Sing and Disco set its work
        /// select; the level panel is refreshed in every case.
        /// </summary>
        private void OptionChanged(object sender, EventArgs e)
        {
            EQOptionEventArgs vars = e as EQOptionEventArgs;            
            switch (vars.option)
            {
                case lmEQOptions.Manual:
                    _music.workMode = lmWorkMode.Manual;
                    break;
                case lmEQOptions.Auto:
                    _music.workMode = lmWorkMode.Auto;
                    break;
                case lmEQOptions.Sing:
                    _music.workSelect = lmWorkSelect.Sing;
                    break;
                case lmEQOptions.Disco:
                    _music.workSelect = lmWorkSelect.Disco;
                    break;
                default:
                    break;
            }
            lmOutput11.UpdateLevelParams(); 
        }
        
        /// <summary>
        /// Uses the same mapping as OptionChanged, but for EQModeOption values; any other option
        /// leaves the music module unchanged yet still refreshes the level panel.
        /// </summary>
        public void EQModeChanged(object sender, EventArgs e)
        {
            EQModeOptionEventArgs vars = e as EQModeOptionEventArgs;
            switch (vars.option)
            {
                case EQModeOption.Manual:
                    _music.workMode = lmWorkMode.Manual;
                    break;
                case  EQModeOption.Auto:
                    _music.workMode = lmWorkMode.Auto;
                    break;
                case EQModeOption.Sing:
                    _music.workSelect = lmWorkSelect.Sing;
                    break;
                case EQModeOption.Disco:
                    _music.workSelect = lmWorkSelect.Disco;
                    break;
                default:
                    break;
            }
            lmOutput11.UpdateLevelParams(); 
        }

        public void BandingPanel(lmUI.lmEQPanel panel)
        {
            EQForm.BandingPanel(panel);
        }

        /// <summary>
        /// Reads and writes the embedded equalizer form's flag directly; this form keeps no copy.
        /// </summary>
        public bool isActive
        {            
            get
            { 
                return this.EQForm.isActive; 
            }
            set
            {
                this.EQForm.isActive = value;
            }
        }
        
        /// <summary>
        /// Refreshes the equalizer, level and filter panels first, then this form's own delay, mute
        /// and linkage controls from _output.
        /// </summary>
        public void InitUIFormData()
        {
            EQForm.InitUIFormData();
            lmOutput11.InitUIFormData();
            lmOutput21.InitUIFormData();
            UpdateOutputUI();
        }

        /// <summary>
        /// The reverse of the change handlers: each control is set from the matching field of
        /// _output.
        /// </summary>
        private void UpdateOutputUI()
        {
            lmCHDelay1.lmSliderTime1.currIndex = _output.leftChDelay;
            lmCHDelay1.lmSliderTime2.currIndex = _output.rightChDelay;
            chkLCHMute.isMute = _output.leftChMute;
            chkRCHMute.isMute = _output.rightChMute;
            lmEQLinkage.currMode = _output.cm;
        }

        public void UpdateWorkStatus()
        {            
            lmOutput11.UpdateLevelParams();
            EQForm.InitUIFormData();
        }

        /// <summary>
        /// Binds the panel to the filter panel and subscribes its FilterChanged, so filter edits
        /// made on the panel reach lmOutput21.
        /// </summary>
        public void RegisterFilterChangedHandler(lmUI.lmEQPanel panel)
        {
            lmOutput21.BindingEQPanel(panel);
            panel.RegisterFilterChangeEventHandler(lmOutput21.FilterChanged);
        }

        /// <summary>
        /// Loads labels for this form and for the embedded equalizer form separately, so a failure
        /// in one is reported in its own error box and does not stop the other.
        /// </summary>
        public void LoadLanguage()
        {
            string msg = "";
            if (!lmMultiLanguage.LoadLanguage(this, out msg))
            {
                MessageBox.Show(msg + Environment.NewLine + lmResource.GetInstance()._strDict["LoadLanguageFailed"],
                        lmResource.GetInstance()._strDict["LoadLanguage"], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (!lmMultiLanguage.LoadLanguage(EQForm, out msg))
            {
                MessageBox.Show(msg + Environment.NewLine + lmResource.GetInstance()._strDict["LoadLanguageFailed"],
                        lmResource.GetInstance()._strDict["LoadLanguage"], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Read-only; it comes from the filter panel.
        /// </summary>
        public int activeFilterIndex
        {
            get
            {
                return lmOutput21.activeFilterIndex;
            }
        }

        private void rdoTone_CheckedChanged(object sender, EventArgs e)
        {
            lmRdoButton temp = sender as lmRdoButton;
            if (temp.Checked)
            {              
            }                
        }

    }    
}
