namespace Burners.Widgets.Properties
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Burners.Widgets.Properties.Resources", typeof(Resources).Assembly);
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

        internal static string All
        {
            get { return ResourceManager.GetString("All", resourceCulture); }
        }

        internal static string And
        {
            get { return ResourceManager.GetString("And", resourceCulture); }
        }

        internal static string Any
        {
            get { return ResourceManager.GetString("Any", resourceCulture); }
        }

        internal static string Avg
        {
            get { return ResourceManager.GetString("Avg", resourceCulture); }
        }

        internal static string Between
        {
            get { return ResourceManager.GetString("Between", resourceCulture); }
        }

        internal static string Cancel
        {
            get { return ResourceManager.GetString("Cancel", resourceCulture); }
        }

        internal static string Diferent
        {
            get { return ResourceManager.GetString("Diferent", resourceCulture); }
        }

        internal static string False
        {
            get { return ResourceManager.GetString("False", resourceCulture); }
        }

        internal static byte[] grab
        {
            get
            {
                object obj = ResourceManager.GetObject("grab", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] grabcopy
        {
            get
            {
                object obj = ResourceManager.GetObject("grabcopy", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] hand
        {
            get
            {
                object obj = ResourceManager.GetObject("hand", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LogoSYNOLIO_2008
        {
            get
            {
                object obj = ResourceManager.GetObject("LogoSYNOLIO_2008", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LogoSYNOLIO_2009
        {
            get
            {
                object obj = ResourceManager.GetObject("LogoSYNOLIO_2009", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string No
        {
            get { return ResourceManager.GetString("No", resourceCulture); }
        }

        internal static string NoGreaterThan
        {
            get { return ResourceManager.GetString("NoGreaterThan", resourceCulture); }
        }

        internal static string NoLessThan
        {
            get { return ResourceManager.GetString("NoLessThan", resourceCulture); }
        }

        internal static string OK
        {
            get { return ResourceManager.GetString("OK", resourceCulture); }
        }

        internal static string True
        {
            get { return ResourceManager.GetString("True", resourceCulture); }
        }

        internal static string Undefined
        {
            get { return ResourceManager.GetString("Undefined", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Wait
        {
            get
            {
                object obj = ResourceManager.GetObject("Wait", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Yes
        {
            get { return ResourceManager.GetString("Yes", resourceCulture); }
        }
    }
}
