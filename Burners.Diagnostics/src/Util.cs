/*
 * Looks up a localized string by replacing spaces with underscores and querying the
 * Burners.Diagnostics.Messages resources; GetString returns null when no entry matches.
 */
using System;

using System.Reflection;
using System.Resources;

namespace Burners.Diagnostics
{
    public sealed class Util
    {
        // Prevent construction
        private Util() { }

        public static string Translate(string message)
        {
            ResourceManager rm = new System.Resources.ResourceManager("Burners.Diagnostics.Messages", Assembly.GetExecutingAssembly());
            string codeStr = message.Replace(' ', '_');
            string trans = rm.GetString(codeStr);
            return trans;
        }
    }
}
