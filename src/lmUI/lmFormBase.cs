/*
 * Base of the pages that edit EQ bands. It keeps the page's bands and their parameter columns,
 * the active band and filter, and the shared EQ graph. A band edited in a column or dragged on
 * the graph is sent to the device under _currModuleIndex and redrawn; the EQ operate panel's
 * reset and pass and the mode panel's work mode and select go to the page's overrides.
 */
using System;
using System.Windows.Forms;
using lmUtility;

namespace renbeRen.lmUI
{
    public class lmFormBase : Form
    {
        protected lmComm.lmCommService commSvc = lmComm.lmCommService.GetInstance();
        protected int _currModuleIndex;
        protected lmEQPanel EQPanel;

        /// <summary>
        /// Band column that was last focused or dragged; FormMain reselects it on the graph.
        /// </summary>
        public int activeEQIndex { get; set; }
        /// <summary>
        /// Filter point last edited, or -1 when a band is the active point.
        /// </summary>
        public int activeFilterIndex = -1;
        public bool isActive;

        protected int EQNum;
        protected lmEQ.lmEQ[] EQs;
        protected lmEQParam[] EQParams;

        public lmFormBase()
        {
            BackColor = SkinManager.CurrentSkin.ThemeColor;
        }

        /// <summary>
        /// Called from the page's constructor after InitializeComponent, so the page's controls
        /// exist when its InitEQParams override places the columns.
        /// </summary>
        protected void Init(lmEQPanel panel)
        {
            BandingPanel(panel);
            InitEQs();
            InitEQParams();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            InitUIFormData();
        }

        public void BandingPanel(lmEQPanel panel)
        {
            EQPanel = panel;
            EQPanel.RegisterEQChangedHandler(new EventHandler(EQValueChanged));
        }

        /// <summary>
        /// Applies the music module's stored work mode, which every EQ page follows.
        /// </summary>
        protected void InitEQOption()
        {
            SetWorkMode(lmCore.lmModules.GetInstance().music._workMode);
        }

        protected virtual void InitEQs()
        {
        }

        /// <summary>
        /// Binds each column to its band and joins it once to the change and focus handlers.
        /// </summary>
        protected virtual void InitEQParams()
        {
            for (int i = 0; i < EQParams.Length && i < EQs.Length; i++)
            {
                EQParams[i].BindingEQ(EQs[i]);
                EQParams[i].RemoveValueChanged(new EventHandler(EQValueChanged));
                EQParams[i].RegisterValueChanged(new EventHandler(EQValueChanged));
                EQParams[i].RemoveFocusChanged(new EventHandler(EQFocusChanged));
                EQParams[i].RegisterFocusChanged(new EventHandler(EQFocusChanged));
            }
        }

        public virtual void InitUIFormData()
        {
        }

        public virtual void SetWorkMode(lmCore.lmWorkMode wm)
        {
        }

        public virtual void SetWorkSelect(lmCore.lmWorkSelect ws)
        {
        }

        public virtual void EQReset()
        {
        }

        public virtual void EQPass(bool isPass)
        {
        }

        protected virtual void UpdateEQ(lmEQ.lmEQ eq)
        {
            commSvc.UpdateModuleEQ(_currModuleIndex, eq);
        }

        protected void ActiveEQParam(int index)
        {
            if (EQParams == null || index < 0 || index >= EQParams.Length)
                return;
            for (int i = 0; i < EQParams.Length; i++)
            {
                EQParams[i].active = (i == index);
            }
            activeEQIndex = index;
        }

        /// <summary>
        /// A column's edit is already in the band, so it is sent and redrawn; a point dragged on
        /// the graph also rebinds its column so the boxes show the new values.
        /// </summary>
        protected void EQValueChanged(object sender, EventArgs e)
        {
            EQChangedEventArgs args = e as EQChangedEventArgs;
            if (args == null || args._eq == null)
                return;

            if (sender is lmEQPanel)
            {
                int index = Array.IndexOf(EQs, args._eq);
                if (index < 0)
                    return;
                EQParams[index].BindingEQ(args._eq);
                ActiveEQParam(index);
                activeFilterIndex = -1;
                UpdateEQ(args._eq);
                return;
            }

            UpdateEQ(args._eq);
            if (EQPanel != null && isActive)
                EQPanel.UpdateDisplay();
        }

        private void EQFocusChanged(object sender, EventArgs e)
        {
            int index = Array.IndexOf(EQParams, sender as lmEQParam);
            ActiveEQParam(index);
            activeFilterIndex = -1;
            if (EQPanel != null && isActive)
                EQPanel.ActiveEQ(index);
        }

        public void EQOperate(object sender, EventArgs e)
        {
            EQOptionEventArgs args = e as EQOptionEventArgs;
            switch (args.option)
            {
                case lmEQOptions.Reset:
                    EQReset();
                    break;
                case lmEQOptions.Pass:
                    EQPass(true);
                    break;
                case lmEQOptions.Unpass:
                    EQPass(false);
                    break;
                default:
                    break;
            }
        }

        public void EQModeChanged(object sender, EventArgs e)
        {
            EQModeOptionEventArgs args = e as EQModeOptionEventArgs;
            switch (args.option)
            {
                case EQModeOption.Manual:
                    SetWorkMode(lmCore.lmWorkMode.Manual);
                    break;
                case EQModeOption.Auto:
                    SetWorkMode(lmCore.lmWorkMode.Auto);
                    break;
                case EQModeOption.Sing:
                    SetWorkSelect(lmCore.lmWorkSelect.Sing);
                    break;
                case EQModeOption.Disco:
                    SetWorkSelect(lmCore.lmWorkSelect.Disco);
                    break;
            }
        }
    }
}
