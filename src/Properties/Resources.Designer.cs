/*
 * Strongly typed access to Resources.resx: the connect buttons' and the caption bar's images.
 */
namespace renbeRen.Properties
{
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("renbeRen.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap connect_normal
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("connect_normal"); }
        }

        internal static System.Drawing.Bitmap connect_disabled
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("connect_disabled"); }
        }

        internal static System.Drawing.Bitmap disconnect_normal
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("disconnect_normal"); }
        }

        internal static System.Drawing.Bitmap disconnect_disabled
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("disconnect_disabled"); }
        }

        internal static System.Drawing.Bitmap Caption
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Caption"); }
        }
    }
}
