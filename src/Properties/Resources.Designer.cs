namespace LCD7Editor.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx.
    /// </summary>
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
                    resourceMan = new System.Resources.ResourceManager("LCD7Editor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap MouseCursor_1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MouseCursor_1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Tick
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Tick", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CircleError_1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CircleError_1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CircleError_2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CircleError_2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CircleError_3
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CircleError_3", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CircleError_4
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CircleError_4", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CircleError_5
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CircleError_5", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CircleOff_1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CircleOff_1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CircleOff_2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CircleOff_2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CircleOff_3
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CircleOff_3", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CircleOff_4
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CircleOff_4", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CircleOff_5
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CircleOff_5", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CircleLost_1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CircleLost_1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CircleLost_2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CircleLost_2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CircleLost_3
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CircleLost_3", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CircleLost_4
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CircleLost_4", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CircleLost_5
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CircleLost_5", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CircleOn_1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CircleOn_1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CircleOn_2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CircleOn_2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CircleOn_3
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CircleOn_3", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CircleOn_4
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CircleOn_4", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CircleOn_5
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CircleOn_5", resourceCulture); }
        }
    }
}
