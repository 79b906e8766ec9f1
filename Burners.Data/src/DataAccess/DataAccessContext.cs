/*
 * Holds string-valued data access settings keyed by name. BasePath is the one setting read
 * directly, and it defaults to the application base directory when unset.
 */
using System;
using System.Collections.Generic;

namespace Burners.Data.DataAccess
{
    /// <summary>
    /// How to initialize your context:
    /// Simple constructor:
    /// DataAccessContext context = new DataAccessContext("BasePath", appBasePath);
    /// Multiple constructor:
    /// DataAccessContext context = new DataAccessContext("BasePath", appBasePath, 
    ///                                                   "WriteTruncateInterval", writeTruncateInterval);
    /// Dictionary constructor:
    /// Dictionary&lt;string, string&gt; myProps = new Dictionary&lt;string, string&gt;();
    /// myProps.Add("BasePath", appBasePath);
    /// myProps.Add("WriteTruncateInterval", writeTruncateInterval);
    /// DataAccessContext context = new DataAccessContext(myProps);
    /// </summary>
    public sealed class DataAccessContext
    {
        public const string PropertyString_BasePath = "BasePath";

        private readonly Dictionary<string, string> _properties;

        /// <summary>
        /// Copies the given dictionary, so later changes to the caller's dictionary are not seen
        /// here.
        /// </summary>
        public DataAccessContext(Dictionary<string, string> properties)
        {
            _properties = new Dictionary<string, string>(properties);
        }

        public DataAccessContext(params string[] properties)
        {
            _properties = new Dictionary<string, string>();
            if (properties == null || properties.Length <= 0)
                throw new ApplicationException("At least BasePath property need to be set.");
            int i = 0;
            // An odd count means the first argument is the BasePath value itself, and the rest are
            // read as key and value pairs. For example, ("C:\app", "WriteTruncateInterval", "60")
            // stores BasePath and WriteTruncateInterval, while ("BasePath", p) stores only
            // BasePath.
            if (properties.Length % 2 != 0)
            {
                _properties.Add(PropertyString_BasePath, properties[i]);
                i += 1;
            }

            while (i < properties.Length)
            {
                string key = properties[i];
                string value = properties[++i];
                // Dictionary.Add throws ArgumentException on a repeated key. This includes a
                // second BasePath key after the odd-count shortcut has already stored one.
                Properties.Add(key, value);
                ++i;
            }
        }

        /// <summary>
        /// Returns the internal dictionary itself, so callers can add or change settings after
        /// construction.
        /// </summary>
        public Dictionary<string, string> Properties
        {
            get { return _properties; }
        }

        #region Properties
        public string BasePath
        {
            get
            {
                if (_properties != null && _properties.ContainsKey(PropertyString_BasePath))
                    return _properties[PropertyString_BasePath];

                // Fallback when no BasePath key exists, for example after building from a
                // dictionary that lacks it.
                return AppDomain.CurrentDomain.BaseDirectory;
            }
        }
        #endregion
    }
}
