/*
 * Keeps per-variable settings keyed by id, each paired with a list of path strings, in two
 * dictionaries that Add, Remove and Clear keep in step, so each id in one is also in the other.
 * Settings load from a VarsConfig XML document with one var element per id and its path children,
 * and ToXML writes the same layout back. Lookups by path scan every id in turn. AttachVarsManager
 * merges two managers into a new one without changing either.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using System.Security;
using Burners.LogPackage;

namespace Burners.Data.Entities
{
    public class VarsManager : IVarsManager
    {
        #region Fields

        /// <summary>
        /// Path strings per variable id. It has the same keys as _vars, and ToXML relies on this
        /// when it looks up each variable's paths.
        /// </summary>
        private Dictionary<string, List<string>> _paths;
        private Dictionary<string, IVarConfigurable> _vars;

        #endregion

        #region Constructor

        public VarsManager()
        {
            _paths = new Dictionary<string, List<string>>();
            _vars = new Dictionary<string, IVarConfigurable>();
        }

        public VarsManager(string xml)
            : this()
        {
            var xdoc = new XmlDocument();
            // With no resolver, external resources named in the XML are not fetched.
            xdoc.XmlResolver = null;
            xdoc.LoadXml(xml);
            var navigator = xdoc.CreateNavigator();

            XmlNodeList nodes = xdoc.SelectNodes("/VarsConfig/var");

            foreach (XmlNode node in nodes)
            {
                try
                {
                    // Add ignores an id it already holds. For a repeated id, the first element's
                    // limits stay, while a later element's y2 value and its paths are still
                    // applied.
                    this.Add(node.Attributes["id"].Value,
                        Convert.ToDouble(node.Attributes["min"].Value),
                        Convert.ToDouble(node.Attributes["max"].Value),
                        Convert.ToDouble(node.Attributes["step"].Value),
                        node.Attributes["format"].Value,
                        (node.Attributes.Count > 5) ?
                            node.Attributes["units"].Value :
                            string.Empty);
                    // Files written before the axis was saved have no y2 and keep the primary axis.
                    if (node.Attributes["y2"] != null)
                        this[node.Attributes["id"].Value].IsY2Axis = bool.Parse(node.Attributes["y2"].Value);

                    // The inner text of every child becomes a path, whatever the child element's
                    // name.
                    if (node.HasChildNodes)
                    {
                        var pathsNodes = node.ChildNodes;
                        foreach (XmlNode path in pathsNodes)
                            AddPath(node.Attributes["id"].Value, path.InnerText);
                    }
                }
                catch { }
            }
        }

        #endregion

        #region IVarsManager Members

        /// <summary>
        /// An unknown id throws KeyNotFoundException, so check Contains first.
        /// </summary>
        public IVarConfigurable this[string id]
        {
            get { return _vars[id]; }
        }

        public IVarConfigurable[] Variables
        {
            get
            {
                // Builds a snapshot in dictionary order. Later adds and removes leave the array
                // unchanged, but its elements are the live configuration objects.
                IVarConfigurable[] vars = new VarConfig[_vars.Count];
                _vars.Values.CopyTo(vars, 0);

                return vars;
            }
        }

        public Dictionary<string, List<string>> Items
        {
            // Only the dictionary is copied. The lists are the same instances, so adding to one of
            // them changes this manager's paths.
            get { return new Dictionary<string, List<string>>(_paths); }
        }

        /// <summary>
        /// Flattens every id's paths into one array. A path listed under two ids appears twice.
        /// </summary>
        public string[] Paths
        {
            get
            {
                var paths = new List<string>();
                foreach (var list in _paths.Values)
                    paths.AddRange(list);
                return paths.ToArray();
            }
        }

        /// <summary>
        /// Returns the first id, in dictionary order, whose list holds the path, or null if none
        /// does. List.Contains compares strings ordinally.
        /// </summary>
        public string GetId(string path)
        {
            foreach (var kvp in _paths)
                if (kvp.Value.Contains(path))
                    return kvp.Key;

            return null;
        }

        /// <summary>
        /// Runs the same scan as GetId but returns the configuration, or null when no id has the
        /// path.
        /// </summary>
        public IVarConfigurable GetByPath(string path)
        {
            foreach (var kvp in _paths)
                if (kvp.Value.Contains(path))
                    return _vars[kvp.Key];

            return null;
        }

        public bool Contains(string id)
        {
            return _vars.ContainsKey(id);
        }

        /// <summary>
        /// An unknown id is ignored.
        /// </summary>
        public void SetValues(string id, double min, double max, double step, string format, bool isY2Axis, string units, bool auto, double freqFilter)
        {
            if (_vars.ContainsKey(id))
            {
                _vars[id].MinLimit = min;
                _vars[id].MaxLimit = max;
                _vars[id].StepValue = step;
                _vars[id].Format = format;
                _vars[id].IsY2Axis = isY2Axis;
                _vars[id].Units = units;
                _vars[id].Auto = auto;
                _vars[id].FreqFilter = freqFilter;
            }
        }

        /// <summary>
        /// Copies limits, step, format, axis and units only, so Auto and FreqFilter keep their
        /// current values. An unknown id is ignored.
        /// </summary>
        public void SetValues(string id, IVarConfigurable varConfig)
        {
            if (_vars.ContainsKey(id))
            {
                _vars[id].MinLimit = varConfig.MinLimit;
                _vars[id].MaxLimit = varConfig.MaxLimit;
                _vars[id].StepValue = varConfig.StepValue;
                _vars[id].Format = varConfig.Format;
                _vars[id].IsY2Axis = varConfig.IsY2Axis;
                _vars[id].Units = varConfig.Units;
            }
        }

        /// <summary>
        /// A duplicate id does nothing and leaves the existing settings and paths as they are.
        /// </summary>
        public void Add(string id)
        {
            if (!_vars.ContainsKey(id))
            {
                _vars.Add(id, new VarConfig(id));
                _paths.Add(id, new List<string>());
            }
        }

        /// <summary>
        /// lei and les default to zero and are set after construction.
        /// </summary>
        public void Add(string id, double min, double max, double step, string format, string units, double lei = 0, double les = 0)
        {
            if (!_vars.ContainsKey(id))
            {
                _vars.Add(id, new VarConfig(id, min, max, step, format, units) { LEI = lei, LES = les });
                _paths.Add(id, new List<string>());
            }
        }

        /// <summary>
        /// Passes true, 0 and 100 to VarConfig along with the given values. A duplicate id is
        /// ignored.
        /// </summary>
        public void Add(string id, double step, string format, string units, double lei, double les)
        {
            if (!_vars.ContainsKey(id))
            {
                _vars.Add(id, new VarConfig(id, true, 0, 100, step, format, units) { LEI = lei, LES = les });
                _paths.Add(id, new List<string>());
            }
        }

        /// <summary>
        /// There is no duplicate check, so Dictionary.Add throws ArgumentException for an existing
        /// id; remove it first, as AttachVarsManager does. The instance itself is stored, not a
        /// copy.
        /// </summary>
        public void Add(IVarConfigurable varConfig)
        {
            _vars.Add(varConfig.Id, varConfig);
            _paths.Add(varConfig.Id, new List<string>());
        }

        /// <summary>
        /// An unknown id is ignored. Duplicates are kept, so the same path can be listed twice.
        /// </summary>
        public void AddPath(string id, string path)
        {
            if (_paths.ContainsKey(id))
                _paths[id].Add(path);
        }

        public void AddPaths(string id, params string[] paths)
        {
            if (_paths.ContainsKey(id))
                _paths[id].AddRange(paths);
        }

        /// <summary>
        /// Removing a missing id does nothing.
        /// </summary>
        public void Remove(string id)
        {
            _vars.Remove(id);
            _paths.Remove(id);
        }

        public void Clear()
        {
            _vars.Clear();
            _paths.Clear();
        }

        /// <summary>
        /// Writes the layout the XML constructor parses. IsY2Axis comes out as True or False, which
        /// bool.Parse reads back.
        /// </summary>
        public string ToXML()
        {
            var sb = new StringBuilder(@"<?xml version=""1.0"" encoding=""utf-8""?>");
            sb.Append("<VarsConfig>");
            foreach (var kvp in _vars)
            {
                var var = kvp.Value;
                // Text values are XML-escaped; numbers are not culture-invariant and follow the
                // current culture.
                sb.AppendFormat(@"<var id=""{0}"" min=""{1}"" max=""{2}"" step=""{3}"" format=""{4}"" units=""{5}"" y2=""{6}"">",
                    SecurityElement.Escape(var.Id), var.MinLimit, var.MaxLimit, var.StepValue,
                    SecurityElement.Escape(var.Format), SecurityElement.Escape(var.Units), var.IsY2Axis);

                var paths = _paths[var.Id];
                foreach (string path in paths)
                    sb.AppendFormat("<path>{0}</path>", SecurityElement.Escape(path));

                sb.Append("</var>");
            }

            sb.Append("</VarsConfig>");

            return sb.ToString();
        }

        /// <summary>
        /// Neither manager changes: the result holds copies of the settings, those of this manager
        /// first, then the attached ones, which replace a variable of the same id.
        /// </summary>
        public IVarsManager AttachVarsManager(IVarsManager varsManager)
        {
            // Example: this manager has A with path p1, and the attached one has A with p2 plus B.
            // The result holds A from the attached manager with only p2, plus B, because Remove
            // also drops A's earlier paths. The Remove is also needed because Add throws on an
            // existing id.
            var result = new VarsManager();
            foreach (var source in new IVarsManager[] { this, varsManager })
                foreach (var kvp in source.Items)
                {
                    result.Remove(kvp.Key);
                    result.Add(source[kvp.Key].Copy());
                    result.AddPaths(kvp.Key, kvp.Value.ToArray());
                }

            return result;
        }
        #endregion
    }
}
