namespace zip_test.Properties
{
    // Strongly typed access to Resources.resx (every picture a blank placeholder).
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("zip_test.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap TVgrey
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("TVgrey", resourceCulture); }
        }

        internal static System.Drawing.Bitmap close1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("close1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap xP_Logo4_1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("xP_Logo4_1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap m2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("m2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap m214
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("m214", resourceCulture); }
        }

        internal static System.Drawing.Bitmap doc1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("doc1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap del
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("del", resourceCulture); }
        }

        internal static System.Drawing.Bitmap list_up_new
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("list_up_new", resourceCulture); }
        }

        internal static System.Drawing.Bitmap web
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("web", resourceCulture); }
        }

        internal static System.Drawing.Bitmap dat
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("dat", resourceCulture); }
        }

        internal static System.Drawing.Bitmap hdiggtunes1_white
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("hdiggtunes1_white", resourceCulture); }
        }

        internal static System.Drawing.Bitmap add
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("add", resourceCulture); }
        }

        internal static System.Drawing.Bitmap exter
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("exter", resourceCulture); }
        }

        internal static System.Drawing.Bitmap export
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("export", resourceCulture); }
        }

        internal static System.Drawing.Bitmap globe_new
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("globe_new", resourceCulture); }
        }

        internal static System.Drawing.Bitmap status_background
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("status_background", resourceCulture); }
        }
    }
}
