namespace LogProcessor.GUI.Properties
{
    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LogProcessor.GUI.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap copyclipboard_24x24
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("copyclipboard_24x24", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap help_48x48
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("help_48x48", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap info_24x24
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("info_24x24", resourceCulture); }
        }

        internal static string ExpressionRequired
        {
            get { return ResourceManager.GetString("ExpressionRequired", resourceCulture); }
        }

        internal static string LogProcessorVariable
        {
            get { return ResourceManager.GetString("LogProcessorVariable", resourceCulture); }
        }

        internal static string TypeFilterText
        {
            get { return ResourceManager.GetString("TypeFilterText", resourceCulture); }
        }

        internal static string VariableAlreadyExist
        {
            get { return ResourceManager.GetString("VariableAlreadyExist", resourceCulture); }
        }
    }
}
