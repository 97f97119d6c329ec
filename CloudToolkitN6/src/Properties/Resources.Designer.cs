namespace CloudToolkitN6.Properties
{
    /// <summary>
    /// A strongly-typed resource class for looking up the images in Resources.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CloudToolkitN6.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap exit1
        {
            get
            {
                object obj = ResourceManager.GetObject("exit1");
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap newrecurevent
        {
            get
            {
                object obj = ResourceManager.GetObject("newrecurevent");
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap restart1
        {
            get
            {
                object obj = ResourceManager.GetObject("restart1");
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap window_nofullscreen
        {
            get
            {
                object obj = ResourceManager.GetObject("window_nofullscreen");
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
