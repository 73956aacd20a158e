namespace EZInvaders.My.Resources {

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Microsoft.VisualBasic.HideModuleName()]
    internal static class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("EZInvaders.My.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Shooter
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Shooter"); }
        }

        internal static global::System.Drawing.Bitmap Invader
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Invader"); }
        }

        internal static global::System.IO.UnmanagedMemoryStream Shot
        {
            get { return ResourceManager.GetStream("Shot"); }
        }

        internal static global::System.IO.UnmanagedMemoryStream Intro
        {
            get { return ResourceManager.GetStream("Intro"); }
        }

        internal static global::System.IO.UnmanagedMemoryStream Hit
        {
            get { return ResourceManager.GetStream("Hit"); }
        }

        internal static global::System.IO.UnmanagedMemoryStream Dead
        {
            get { return ResourceManager.GetStream("Dead"); }
        }

        internal static global::System.IO.UnmanagedMemoryStream Win
        {
            get { return ResourceManager.GetStream("Win"); }
        }
    }
}
