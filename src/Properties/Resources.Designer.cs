namespace MelvaZo.Properties
{
    using System.Drawing;

    /// <summary>
    /// 程序的图标和图片资源(Resources.resx)
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("MelvaZo.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Icon jaltetor { get { return (Icon)ResourceManager.GetObject("jaltetor"); } }

        internal static Icon jaltetor22 { get { return (Icon)ResourceManager.GetObject("jaltetor22"); } }

        internal static Bitmap add { get { return (Bitmap)ResourceManager.GetObject("add"); } }

        internal static Bitmap document { get { return (Bitmap)ResourceManager.GetObject("document"); } }

        internal static Bitmap exitPng { get { return (Bitmap)ResourceManager.GetObject("exitPng"); } }

        internal static Bitmap EditTableHS { get { return (Bitmap)ResourceManager.GetObject("EditTableHS"); } }
    }
}
