namespace NORRAREL.SubSystem.BaseSetting.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Resources;
    using System.Diagnostics;

    [DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static UnmanagedMemoryStream error =>
            ResourceManager.GetStream("error", resourceCulture);

        internal static Bitmap file =>
            (Bitmap) ResourceManager.GetObject("file", resourceCulture);

        internal static UnmanagedMemoryStream five =>
            ResourceManager.GetStream("five", resourceCulture);

        internal static UnmanagedMemoryStream four =>
            ResourceManager.GetStream("four", resourceCulture);

        internal static UnmanagedMemoryStream full =>
            ResourceManager.GetStream("full", resourceCulture);

        internal static UnmanagedMemoryStream noNORRAREL =>
            ResourceManager.GetStream("noNORRAREL", resourceCulture);

        internal static UnmanagedMemoryStream one =>
            ResourceManager.GetStream("one", resourceCulture);

        internal static Bitmap openfile =>
            (Bitmap) ResourceManager.GetObject("openfile", resourceCulture);

        internal static UnmanagedMemoryStream pauseAlert =>
            ResourceManager.GetStream("pauseAlert", resourceCulture);

        internal static UnmanagedMemoryStream routeError =>
            ResourceManager.GetStream("routeError", resourceCulture);

        internal static UnmanagedMemoryStream seven =>
            ResourceManager.GetStream("seven", resourceCulture);

        internal static UnmanagedMemoryStream six =>
            ResourceManager.GetStream("six", resourceCulture);

        internal static UnmanagedMemoryStream startWithD =>
            ResourceManager.GetStream("startWithD", resourceCulture);

        internal static UnmanagedMemoryStream success =>
            ResourceManager.GetStream("success", resourceCulture);

        internal static UnmanagedMemoryStream three =>
            ResourceManager.GetStream("three", resourceCulture);

        internal static UnmanagedMemoryStream two =>
            ResourceManager.GetStream("two", resourceCulture);

        internal static UnmanagedMemoryStream wanted =>
            ResourceManager.GetStream("wanted", resourceCulture);

        internal static UnmanagedMemoryStream warning =>
            ResourceManager.GetStream("warning", resourceCulture);

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("NORRAREL.SubSystem.BaseSetting.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
