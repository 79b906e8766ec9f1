/*
 * Parses an XML package layout into two maps, one from each variable name to a slot position and
 * one from position to divisor, and answers per-variable lookups from that layout. Load runs once
 * from the constructors and again from the deserialization constructor, walking the fields chosen
 * by an XPath query. GetPosition, GetDivisor and Contains read those maps. GetVariable parses the
 * XML again on each cache miss and keeps the result per name. Convert combines a variable's units
 * from the XML with the units a vars manager reports for the same path. Only the XML text and the
 * field query are serialized, and the maps are rebuilt from them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Xml.XPath;
using CommonUtilities.UOM;
using Kernel.Message;

namespace Burners.LogPackage {
    [Serializable]
    public class PackageDefinition : IEnumerable, IDisposable, ISerializable, IPackageDefinition {
        #region Fields

        public const ushort Version = 2;

        /// <summary>
        /// XPath 1.0 compatible expression to query all fields that compound full package.
        /// </summary>
        public const string FullPackageFieldsQuery = "//object[string-length(@startAddress)>0]/field";

        /// <summary>
        /// XPath 1.0 compatible expression to query all fields that compound transmit package.
        /// </summary>
        public const string LogPackageFieldsQuery = "//object[@logged='y']/field";

        /// <summary>
        /// Equality, hashing, ToString and serialization all use this text, and GetVariable parses
        /// it again on each cache miss.
        /// </summary>
        string _xml;
        /// <summary>
        /// Maps each loaded name, made unique by a numeric suffix, to its slot: the node's 1-based
        /// index times 100 for a simple field, plus a 1-based bit index for a multi field.
        /// </summary>
        [NonSerialized]
        Dictionary<string, int> _namePosition = new Dictionary<string, int>();
        /// <summary>
        /// Holds divisors keyed by the positions of simple fields only, so GetDivisor gives 1 for a
        /// bit.
        /// </summary>
        [NonSerialized]
        Dictionary<int, double> _positionDiv = new Dictionary<int, double>();
        /// <summary>
        /// Caches GetVariable results, including names not found in the XML; Dispose leaves it
        /// untouched.
        /// </summary>
        [NonSerialized]
        Dictionary<string, VariableInfo> _cachedVariables = new Dictionary<string, VariableInfo>();
        /// <summary>
        /// Counts each node the query selected once, whatever its type, so a multi field counts as
        /// one and a field of an unknown type still counts; TimePackage reads it as two bytes per
        /// field per sample.
        /// </summary>
        [NonSerialized]
        int _fieldsCount;
        /// <summary>
        /// Kept so that deserialization can call Load with the same query.
        /// </summary>
        string _fieldsQuery;
        #endregion


        #region Constructors

        private PackageDefinition() {
        }

        /// <summary>
        /// XmlDefinition2 example:
        ///		<![CDATA[<lmapXmlInfo>
        ///				<version>6.00.05</version>
        ///				<object name="Object_1">
        ///					<field type="s" div="1000000.0">free table driver</field> <!-- int4 : direction: W -->
        ///				</object>
        ///				<object name="Object_3">
        ///					<field type="s" log="y" datatype="int2" div="100" units="C">temp table motor</field> <!-- int2 : direction: R -->
        ///				</object>
        ///			</lmapXmlInfo>]]>
        /// </summary>
        /// <param name="xml"></param>
        public PackageDefinition(string xml) : this(xml, FullPackageFieldsQuery) {
        }

        /// <summary>
        /// Load runs at once, so XML that cannot be parsed throws here rather than on first use.
        /// </summary>
        public PackageDefinition(string xml, string fieldsQuery) {
            _xml = xml;
            _fieldsQuery = fieldsQuery;
            Load(_xml, _fieldsQuery);
        }

        /// <summary>
        /// Shallow copy constructor.
        /// </summary>
        /// <param name="obj">obj to be copied.</param>
        public PackageDefinition(PackageDefinition obj) {
            // The copy does not carry the variable cache.
            _xml = obj._xml;
            _fieldsCount = obj._fieldsCount;
            _fieldsQuery = obj.FieldsQuery;
            // The maps are copied into new dictionaries, so later changes to one instance do not
            // reach the other.
            _namePosition = new Dictionary<string, int>(obj._namePosition);
            _positionDiv = new Dictionary<int, double>(obj._positionDiv);
        }

        #endregion


        #region Properties

        public string XmlDefinition {
            get { return _xml; }
        }

        /// <summary>
        /// Includes suffixed duplicate names and the name of each bit.
        /// </summary>
        public string[] VariablesName {
            get {
                List<string> names = new List<string>(_namePosition.Count);
                names.AddRange(_namePosition.Keys);
                return names.ToArray();
            }
        }

        /// <summary>
        /// Each name goes through GetVariable, so every uncached name costs one parse of the XML. A
        /// suffixed name such as temp1 matches only if some field has exactly that text; otherwise
        /// it comes back with empty attributes and just its position.
        /// </summary>
        public VariableInfo[] VariablesInfo {
            get {
                List<VariableInfo> infos = new List<VariableInfo>(_namePosition.Count);
                foreach (string varName in _namePosition.Keys) {
                    infos.Add(GetVariable(varName));
                }
                return infos.ToArray();
            }
        }

        /// <summary>
        /// Counts names, so a multi field adds one per bit and a field of another type adds none;
        /// compare FieldsCount.
        /// </summary>
        public int Count {
            get { return _namePosition.Count; }
        }

        public int FieldsCount {
            get { return _fieldsCount; }
        }

        public string FieldsQuery {
            get { return _fieldsQuery; }
        }

        #endregion


        #region Instance Methods

        public VariableInfo GetVariable(string name) {
            #region Try get from Cache

            // A hit returns the stored copy without touching the XML, even for a name that was not
            // found before.
            if (_cachedVariables.ContainsKey(name)) {
                return _cachedVariables[name];
            }

            #endregion
            var strReader = new StringReader(XmlDefinition);
            var xpath = new XPathDocument(strReader);
            var xNav = xpath.CreateNavigator();

            #region Search variable

            // The filter is always logged='y', whatever query Load used, and the element text is
            // compared as it stands, without trimming.
            string xpathstr = string.Format("//object[@logged='y']/field[text()={0}]", ToXPathLiteral(name));
            XPathNavigator fieldNav = xNav.SelectSingleNode(xpathstr);

            VariableInfo info = new VariableInfo(name);

            if (fieldNav != null) {
                // A missing attribute reads as an empty string, so Log and Display are false
                // unless the attribute is y in either case.
                info.DataType = fieldNav.GetAttribute("datatype", string.Empty);
                info.Units = fieldNav.GetAttribute("units", string.Empty).Trim();
                info.Log = ("y" == fieldNav.GetAttribute("log", string.Empty).ToLower());
                info.Div = fieldNav.GetAttribute("div", string.Empty);
                info.Display = ("y" == fieldNav.GetAttribute("display", string.Empty).ToLower());
                info.Position = GetPosition(name);
                // Add cannot collide, because the cache was checked for this name above.
                _cachedVariables.Add(info.Name, info);
                return info;
            }

            // In this branch Div stays empty and Units is not trimmed.
            xpathstr = string.Format("//object[@logged='y']/field/bit[text()={0}]", ToXPathLiteral(name));
            fieldNav = xNav.SelectSingleNode(xpathstr);
            if (fieldNav != null) {
                info.DataType = fieldNav.GetAttribute("datatype", string.Empty);
                info.Units = fieldNav.GetAttribute("units", string.Empty);
                info.Log = ("y" == fieldNav.GetAttribute("log", string.Empty).ToLower());
                info.Display = ("y" == fieldNav.GetAttribute("display", string.Empty).ToLower());
                info.Position = GetPosition(name);
                _cachedVariables.Add(info.Name, info);
                return info;
            }

            // A name not found here is cached with empty attributes and its loaded position, or -1 if unknown.
            info.Position = GetPosition(name);
            _cachedVariables.Add(info.Name, info);
            return info;

            #endregion
        }

        /// <summary>
        /// Retorna a posição do dado na sequência de tags.
        /// </summary>
        public int GetPosition(string name) {
            // A name not loaded gives -1, the same value VariableInfo starts with.
            if (_namePosition.ContainsKey(name)) {
                return _namePosition[name];
            }
            return -1;
        }

        /// <summary>
        /// Retorna o fator de conversão.
        /// </summary>
        public double GetDivisor(string name) {
            // For example, div="100" on the second selected field gives position 200 and divisor
            // 100; a bit or an unknown name gives 1.
            int pos = GetPosition(name);
            if (pos >= 0 && _positionDiv.ContainsKey(pos)) {
                return _positionDiv[pos];
            }
            return 1;
        }

        public bool Contains(string name) {
            return _namePosition.ContainsKey(name);
        }

        public bool Contains(VariableInfo var) {
            return Contains(var.Name);
        }

        /// <summary>
        /// Returns a tag of the package.
        /// </summary>
        public VariableInfo this[string name] {
            get { return GetVariable(name); }
        }

        #endregion


        #region Helper Methods

        /// <summary>
        /// XPath 1.0 literals have no escape character. So a value with both quote kinds is split
        /// around each apostrophe: a'b"c becomes concat('a',"'",'b"c').
        /// </summary>
        private static string ToXPathLiteral(string value) {
            if (value.IndexOf('\'') < 0) {
                return "'" + value + "'";
            }
            if (value.IndexOf('"') < 0) {
                return "\"" + value + "\"";
            }
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        protected virtual void Load(string xmlDefinition, string fieldsQuery) {
            var strReader = new StringReader(xmlDefinition);
            var xpath = new XPathDocument(strReader);
            var nav = xpath.CreateNavigator();

            XPathNodeIterator it;
            try {
                // If the query throws or selects nothing, every field of every object is taken
                // instead.
                it = nav.Select(fieldsQuery);
                if (it == null || it.Count <= 0) {
                    throw new Exception("Old version.");
                }
            } catch {
                it = nav.Select("//object/field");
            }

            // Set before the loop, so it counts nodes of any type, including ones the switch
            // ignores.
            _fieldsCount = it.Count;
            while (it.MoveNext()) {
                // If the tag is a simple field
                string dataType = it.Current.GetAttribute("type", string.Empty);
                switch (dataType) {

                    #region switch

                    case "s": {
                            string name = it.Current.Value.Trim();
                            // CurrentPosition is 1-based after MoveNext, so the third selected
                            // node gets 300.
                            int position = it.CurrentPosition * 100;

                            string divText = it.Current.GetAttribute("div", string.Empty);

                            double div;
                            // Only digits and a decimal point are accepted, in the invariant
                            // culture, so "1e3", "-5" or "1,5" fall back to 1; a parsed 0 also
                            // becomes 1.
                            if (!double.TryParse(divText, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out div)) {
                                div = 1;
                            } else if (div == 0) {
                                div = 1;
                            }

                            #region int k = 0;

                            int k = 0;
                            string ref_name = name;
                            // Duplicates get increasing suffixes: three fields named temp load as
                            // temp, temp1 and temp2.
                            while (_namePosition.ContainsKey(ref_name)) {
                                ref_name = name + (++k);
                            }

                            #endregion

                            // The position is unique for each simple field, so the divisor Add
                            // cannot collide.
                            _namePosition.Add(ref_name, position);
                            _positionDiv.Add(position, div);
                        }

                        break;
                    case "m": {
                            // Every child element is taken as a bit, whatever its name.
                            XPathNodeIterator bits = it.Current.SelectChildren(XPathNodeType.Element);
                            int subposition = 1;
                            while (bits.MoveNext()) {
                                string bitname = bits.Current.Value.Trim();
                                // Bits of the fourth selected node get 401, 402 and so on.
                                int position = it.CurrentPosition * 100 + subposition;

                                #region int k = 0;

                                int k = 0;
                                string ref_name = bitname;
                                while (_namePosition.ContainsKey(ref_name)) {
                                    ref_name = bitname + (++k);
                                }

                                #endregion

                                _namePosition.Add(ref_name, position);

                                subposition++;
                            }
                        }
                        break;

                    #endregion
                }
            }
        }

        public double Convert(double value, UOMManager uomManager, IVarsManager varsManager, string path) {
            if (string.IsNullOrEmpty(path)) {
                throw new ArgumentNullException("path");
            }
            if (uomManager == null) {
                throw new ArgumentNullException("converter");
            }
            if (varsManager == null) {
                throw new ArgumentNullException("varsManager");
            }

            // The path must be known to the vars manager even when no conversion will take place.
            IVarConfigurable v = varsManager.GetByPath(path);
            if (v == null) {
                throw new ArgumentException(path);
            }

            // The lookup goes through GetVariable, so a path is read from the XML only once.
            VariableInfo info = this[path];
            // A variable with no units in the XML is returned unchanged.
            if (string.IsNullOrEmpty(info.Units)) {
                return value;
            }

            // Converts from the package's units to the units the vars manager gives for this
            // variable.
            double convertedVar = uomManager.Convert(value, info.Units, v.Units);

            return convertedVar;
        }

        /// <summary>
        /// Builds a new dictionary and leaves the input alone. An unknown key throws partway
        /// through, so no partial result is returned.
        /// </summary>
        public Dictionary<string, double[]> Convert(Dictionary<string, double[]> values, UOMManager uomManager, IVarsManager varsManager) {
            Dictionary<string, double[]> convertedValues = new Dictionary<string, double[]>();
            foreach (KeyValuePair<string, double[]> entry in values) {
                double[] data = new double[entry.Value.Length];

                for (int i = 0; i < entry.Value.Length; i++) {
                    double convertedVar = Convert(entry.Value[i], uomManager, varsManager, entry.Key);
                    data.SetValue(convertedVar, i);
                }

                convertedValues.Add(entry.Key, data);
            }

            return convertedValues;
        }

        #endregion


        #region System.ICloneableSupport

        /// <summary>
        /// Only the XML text is compared, so two definitions loaded with different queries still
        /// count as equal.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }

            if (obj is PackageDefinition) {
                return _xml == ((PackageDefinition)obj)._xml;
            }

            return false;
        }

        /// <summary>
        /// Hashes the same text Equals compares, so equal objects share a hash.
        /// </summary>
        public override int GetHashCode() {
            return _xml == null ? 0 : _xml.GetHashCode();
        }

        public override string ToString() {
            return _xml;
        }

        // Implementation of IEnumerable must be here for WSCF.Blue support arrays.
        public IEnumerator GetEnumerator() {
            // Builds a new VariablesInfo array on each call.
            return VariablesInfo.GetEnumerator();
        }

        #endregion


        #region Implementação da Interface IDisposable

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        bool disposed = false;
        private void Dispose(bool disposing) {
            if (!disposed) {
                if (disposing) {
                    // Afterwards, members that read the XML or these two maps throw
                    // NullReferenceException, though names already in the variable cache still
                    // resolve.
                    _xml = null;
                    _namePosition = null;
                    _positionDiv = null;
                }
            }
        }

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Only the text and the query come back from the stream; Load rebuilds the name and
        /// divisor maps from them.
        /// </summary>
        protected PackageDefinition(SerializationInfo info, StreamingContext context) {
            _xml = info.GetString("xml");
            _fieldsQuery = info.GetString("fieldsQuery");
            Load(_xml, _fieldsQuery);
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            // The maps and the cache are not written, because Load can rebuild the maps from these
            // two values.
            info.AddValue("xml", _xml);
            info.AddValue("fieldsQuery", _fieldsQuery);
        }

        #endregion
    }
}
