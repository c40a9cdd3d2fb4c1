/*
 * The AUX output pages: the output page bound to modules.aux1 or modules.aux2.
 */
namespace renbeRen
{
    public class FormAUX : FormOutput
    {
        public FormAUX(lmUI.lmEQPanel panel, lmCore.lmOutput output)
            : base(panel, output)
        {
        }
    }

    public class FormAUX1 : FormAUX
    {
        public FormAUX1(lmUI.lmEQPanel panel)
            : base(panel, lmCore.lmModules.GetInstance().aux1)
        {
        }
    }

    public class FormAUX2 : FormAUX
    {
        public FormAUX2(lmUI.lmEQPanel panel)
            : base(panel, lmCore.lmModules.GetInstance().aux2)
        {
        }
    }
}
