namespace LogProcessor
{
    using System;
    using System.Collections.Specialized;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Arguments class
    /// </summary>
    public class Arguments
    {
        /// <summary>
        /// Variable to save string dictionary parameters
        /// </summary>
        private StringDictionary Parameters;

        /// <summary>
        /// Constructor that receives a string of parameters and save this parameters in parameters array
        /// </summary>
        /// <param name="args">string of parameters</param>
        public Arguments(string[] args)
        {
            this.Parameters = new StringDictionary();
            // Splits off a leading "-", "--" or "/" and the first "=" or ":". A ":" followed by a
            // backslash is not a separator, so "/out:C:\Logs" keeps "C:\Logs" whole.
            var spliter = new Regex(@"^-{1,2}|^/|=|:(?!\\)", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            // Strips one optional quote from each end of a value, so "'--=nice=--'" becomes
            // "--=nice=--".
            var remover = new Regex(@"^['""]?(.*?)['""]?$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            string Parameter = null;

            // Valid parameters forms:
            // {-,/,--}param{ ,=,:}((",')value(",'))
            // Examples: 
            // -param1 value1 --param2 /param3:"Test-:-work" 
            //   /param4=happy -param5 '--=nice=--'
            string[] Parts;
            foreach (string Txt in args)
            {
                // With a limit of 3 parts, separators after the first name/value split stay inside
                // the value. "/p3:Test-:-work" gives "", "p3" and "Test-:-work".
                // A token without a leading "-" or "/" is kept whole as the value of a pending name.
                Parts = Parameter != null && !Txt.StartsWith("-", StringComparison.Ordinal) && !Txt.StartsWith("/", StringComparison.Ordinal)
                    ? new[] { Txt }
                    : spliter.Split(Txt, 3);
                switch (Parts.Length)
                {
                    // Found a value (for the last parameter found (space separator))
                    case 1:
                        // A bare token is a value only when a name is pending. Otherwise it is
                        // dropped, which is how plain paths pass through without being stored.
                        if (Parameter != null)
                        {
                            // The first occurrence of a name wins; later duplicates are ignored
                            // here and in every other branch.
                            if (!this.Parameters.ContainsKey(Parameter))
                            {
                                Parts[0] =
                                    remover.Replace(Parts[0], "$1");
                                this.Parameters.Add(Parameter, Parts[0]);
                            }

                            Parameter = null;
                        }

                        // else Error: no parameter waiting for a value (skipped)
                        continue;

                    // Found just a parameter
                    case 2:
                        // The last parameter is still waiting.
                        // Setting is value to true
                        if (Parameter != null)
                        {
                            // A pending name followed by another name had no value, so it is
                            // stored as a "true" flag.
                            if (!this.Parameters.ContainsKey(Parameter))
                                this.Parameters.Add(Parameter, "true");
                            Parameter = null;
                        }

                        if (Txt.StartsWith("--", StringComparison.Ordinal))
                        {
                            // A "--" name is a flag at once and never waits for a value, so
                            // "--verify C:\Logs" leaves the path as a positional token.
                            if (this.Parameters.ContainsKey(Parts[1]))
                                continue;
                            else
                            {
                                this.Parameters.Add(Parts[1], "true");
                                continue;
                            }
                        }

                        // A single-dash or slash name waits for the next token as its value.
                        Parameter = Parts[1];

                        continue;

                    // Parameter with value
                    case 3:
                        // Parameter not still waiting
                        // Setting its value to true
                        if (Parameter != null)
                        {
                            if (!this.Parameters.ContainsKey(Parameter))
                                this.Parameters.Add(Parameter, "true");
                        }

                        // The pending name was flagged above, so it can be replaced by this name,
                        // which carries its own value.
                        Parameter = Parts[1];

                        // Remove possible enclosing characters (",')
                        if (!this.Parameters.ContainsKey(Parameter))
                        {
                            Parts[2] = remover.Replace(Parts[2], "$1");
                            this.Parameters.Add(Parameter, Parts[2]);
                        }

                        Parameter = null;
                        continue;
                }
            }

            // Last parameter still waiting, variable tested true.
            if (Parameter != null)
            {
                // A name left at the end of the arguments has no value and becomes a "true" flag.
                if (!this.Parameters.ContainsKey(Parameter))
                    this.Parameters.Add(Parameter, "true");
            }
        }

        /// <summary>
        /// Gets parameters value
        /// </summary>
        /// <param name="param">Parameter to extract value</param>
        /// <returns>Parameter value</returns>
        public string this[string param]
        {
            get
            {
                // StringDictionary lowercases keys, so lookups ignore case. A missing name returns
                // null.
                return this.Parameters[param];
            }
        }
    }
}
