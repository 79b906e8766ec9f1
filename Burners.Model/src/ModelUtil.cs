/*
 * Flattens, copies and builds hierarchical Kernel.Message models made of Composite, Collection and
 * Table frames. GetAll walks a model recursively through the GetChildren overloads and returns one
 * flat dictionary that maps dotted paths to leaf values. Copy uses that flat view to move values
 * between two models that may differ in shape. LoadModbusMapModels reads a Modbus map XML document
 * and creates each listed path in a root Composite through LoadPath, seeding it with a zero value
 * from GetDefaultValue, and UnloadPath removes a child frame again. All members are static and
 * share no state.
 */
using System;
using System.Collections.Generic;
using Kernel.Message;
using System.Xml;
using System.Xml.XPath;
using System.Globalization;

namespace Burners.Model
{
    public sealed class ModelUtil
    {
        #region Constructor

        /// <summary>
        /// The private constructor blocks instances, because every member is static.
        /// </summary>
        private ModelUtil() { }

        #endregion

        #region Methods

        /// <summary>
        /// Returns a copy of targetModel that keeps the target's structure and takes sourceModel's
        /// value wherever sourceModel has the same dotted path. Paths that sourceModel lacks keep
        /// the target's values, and paths found only in sourceModel are ignored.
        /// </summary>
        public static FrameBase Copy(FrameBase targetModel, FrameBase sourceModel)
        {
            FrameBase model = targetModel.Copy();
            // The path list is flattened from targetModel, so the result never gains a path the
            // target does not already have.
            Dictionary<string, object> sourceModelChildren = GetAll(null, ref targetModel);
            foreach (KeyValuePair<string, object> pair in sourceModelChildren)
            {
                if (KernelMessageUtils.PathExist(sourceModel, pair.Key))
                {
                    KernelMessageUtils.SetValue(model, pair.Key, KernelMessageUtils.GetValue(sourceModel, pair.Key));
                }
            }
            return model;
        }

        /// <summary>
        /// Recursively flattens a model into dotted path → value pairs. For example, a child frame
        /// "A" with property "B" under the root gives the key "A.B". Child frames are expanded in
        /// place rather than stored, so every value in the result is a leaf.
        /// </summary>
        public static Dictionary<string, object> GetAll(String basePath, ref FrameBase model)
        {
            Dictionary<string, object> allElements = new Dictionary<string, object>();

            // A null model throws, but a null child never reaches this point because only values
            // that are FrameBase instances are recursed into.
            if (model == null)
                throw new InvalidModelException("Model is empty");

            Type type = model.GetType();

            // These are exact type checks. A subclass of Composite, Collection or Table matches
            // none of the branches and ends in the InvalidCastException at the bottom.
            if (type == typeof(Composite))
            {
                Composite composite = model as Composite;

                Dictionary<string, object> modelElements = GetChildren(ref composite);

                foreach (KeyValuePair<string, object> pair in modelElements)
                {
                    // At the top level (basePath null or empty) keys are used bare, so the root's
                    // own properties appear without a prefix.
                    String path = String.IsNullOrEmpty(basePath) ? pair.Key : basePath + "." + pair.Key;

                    if (pair.Value is FrameBase)
                    {
                        FrameBase model1 = pair.Value as FrameBase;
                        // Nested results come back already fully prefixed and are added unchanged.
                        // A path produced twice makes Dictionary.Add throw ArgumentException.
                        Dictionary<string, object> values = GetAll(path, ref model1);
                        foreach (KeyValuePair<string, object> v in values)
                        {
                            allElements.Add(v.Key, v.Value);
                        }
                    }
                    else
                        allElements.Add(path, pair.Value);
                }
            }
            else if (type == typeof(Collection))
            {
                Collection collection = model as Collection;

                Dictionary<string, object> modelElements = GetChildren(ref collection);

                foreach (KeyValuePair<string, object> pair in modelElements)
                {
                    String path = String.IsNullOrEmpty(basePath) ? pair.Key : basePath + "." + pair.Key;

                    if (pair.Value is FrameBase)
                    {
                        FrameBase model1 = pair.Value as FrameBase;
                        Dictionary<string, object> values = GetAll(path, ref model1);
                        foreach (KeyValuePair<string, object> v in values)
                        {
                            allElements.Add(v.Key, v.Value);
                        }
                    }
                    else
                        allElements.Add(path, pair.Value);
                }
            }
            else if (type == typeof(Table))
            {
                Table table = model as Table;

                Dictionary<string, object> modelElements = GetChildren(ref table);

                foreach (KeyValuePair<string, object> pair in modelElements)
                {
                    String path = String.IsNullOrEmpty(basePath) ? pair.Key : basePath + "." + pair.Key;

                    if (pair.Value is FrameBase)
                    {
                        FrameBase model1 = pair.Value as FrameBase;
                        Dictionary<string, object> values = GetAll(path, ref model1);
                        foreach (KeyValuePair<string, object> v in values)
                        {
                            allElements.Add(v.Key, v.Value);
                        }
                    }
                    else if (pair.Value is DataLine)
                    {
                        // A table row is expanded one level by column. For example, row key "[0]"
                        // of a table at path "T" with a column "Label" gives "T.[0].Label".
                        DataLine line = pair.Value as DataLine;
                        Dictionary<string, object> values = GetChildren(ref line);
                        foreach (KeyValuePair<string, object> v in values)
                        {
                            allElements.Add(path + "." + v.Key, v.Value);
                        }
                    }
                    else
                        allElements.Add(path, pair.Value);
                }
            }
            else
                throw new InvalidCastException("Model not supported: [" + type.ToString() + "]");

            return allElements;
        }

        /// <summary>
        /// Child frames are keyed by their "Name" property, then the composite's own properties are
        /// added. Two children with the same name, or a property named like a child, make Add
        /// throw. A null model gives an empty dictionary.
        /// </summary>
        public static Dictionary<string, object> GetChildren(ref Composite model)
        {
            Dictionary<string, object> children = new Dictionary<string, object>();

            if (model != null)
            {
                foreach (FrameBase value in model)
                    children.Add(value.Properties["Name"] as String, value);

                foreach (String key in model.Properties.Keys)
                    children.Add(key, model.Properties[key]);
            }

            return children;
        }

        /// <summary>
        /// Keyed entries come first, then the collection's properties. A property whose key matches
        /// an entry key makes Add throw.
        /// </summary>
        public static Dictionary<string, object> GetChildren(ref Collection model)
        {
            Dictionary<string, object> children = new Dictionary<string, object>();

            if (model != null)
            {
                foreach (String key in model.Keys)
                    children.Add(key, model[key]);

                foreach (String key in model.Properties.Keys)
                    children.Add(key, model.Properties[key]);
            }

            return children;
        }

        /// <summary>
        /// Rows are keyed by position ("[0]", "[1]", …) unless the table has a PK_COLUMN property,
        /// in which case the key comes from the named column values of each row.
        /// </summary>
        public static Dictionary<string, object> GetChildren(ref Table model)
        {
            const string MAP_NAME = "PK_COLUMN";

            Dictionary<string, object> children = new Dictionary<string, object>();

            if (model != null)
            {
                int i = 0;

                foreach (DataLine dataLine in model)
                {
                    string key = "[" + i + "]";

                    if (model.Properties.ContainsKey(MAP_NAME))
                    {
                        string mapName = Convert.ToString(model.Properties[MAP_NAME]);

                        try
                        {
                            // Only the first two comma-separated names are used. For example,
                            // "Group,Name" on a row with Group=1 and Name=A gives
                            // "[Group=1&Name=A]". A single name such as "Id" with Id=7 gives
                            // "[Id=7]". Invariant culture keeps numbers formatted the same on
                            // every machine.
                            if (mapName.Contains(","))
                            {
                                String[] maps = mapName.Split(',');
                                String group = maps[0];
                                String name = maps[1];

                                key = string.Format(CultureInfo.InvariantCulture, "[{0}={1}&{2}={3}]", group, dataLine[group], name, dataLine[name]);
                            }
                            else
                                key = string.Format(CultureInfo.InvariantCulture, "[{0}={1}]", mapName, dataLine[mapName]);
                        }
                        catch (Exception ex)
                        {
                            // A failing column lookup is rethrown with the PK_COLUMN value
                            // prefixed to the message, and the original exception is kept as the
                            // inner exception.
                            Exception newEx = new Exception(mapName + ": " + ex.Message, ex);
                            throw newEx;
                        }
                    }

                    // Two rows with equal key-column values produce the same key and make Add
                    // throw.
                    children.Add(key, dataLine);

                    i++;
                }

                // Table properties, including PK_COLUMN itself, are listed after the rows.
                foreach (string key in model.Properties.Keys)
                    children.Add(key, model.Properties[key]);
            }

            return children;
        }

        /// <summary>
        /// Maps each column name to the row's value in that column, in column order.
        /// </summary>
        public static Dictionary<string, object> GetChildren(ref DataLine line)
        {
            Dictionary<string, object> children = new Dictionary<string, object>();

            if (line != null)
            {
                foreach (Column column in line.Columns)
                    children.Add(column.Name, line[column.Name]);
            }

            return children;
        }

        /// <summary>
        /// Returns a boxed zero of the named type, or false for "bool". Matching is case-sensitive,
        /// and any other name, including null, falls back to a ushort zero.
        /// </summary>
        public static object GetDefaultValue(string datatype)
        {
            switch (datatype)
            {
                case "short":
                    return default(short);

                case "ushort":
                    return default(ushort);

                case "int":
                    return default(int);

                case "uint":
                    return default(uint);

                case "float":
                    return default(float);

                case "double":
                    return default(double);

                case "bool":
                    return default(bool);

                default:
                    return default(ushort);
            }
        }

        /// <summary>
        /// An empty or null map leaves rootModel untouched. Otherwise every entry the map marks as
        /// displayable is added to rootModel as a path holding a typed zero value.
        /// </summary>
        public static void LoadModbusMapModels(string xmlMap, Composite rootModel)
        {
            if (!String.IsNullOrEmpty(xmlMap))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xmlMap);

                XPathNavigator nav = xmlDoc.CreateNavigator();
                nav = nav.SelectSingleNode("/BurnersModbusMap");

                // Only object elements with a non-empty startAddress attribute are read.
                XPathNodeIterator it = nav.Select("object[string-length(@startAddress)>0]");
                while (it.MoveNext())
                {
                    XPathNodeIterator itChild = it.Current.SelectChildren(XPathNodeType.Element);
                    while (itChild.MoveNext())
                    {
                        // A single entry is skipped only when display is "n", compared
                        // case-insensitively after trimming, so an entry with no display attribute
                        // is still loaded.
                        if (itChild.Current.GetAttribute("display", String.Empty).ToLower().Trim() != "n")
                        {
                            switch (itChild.Current.GetAttribute("type", String.Empty))
                            {
                                // Type "s" is a single value: the element text is the dotted path
                                // and the datatype attribute picks the default value. Entries with
                                // an empty path or datatype are skipped, as are child elements of
                                // any other type.
                                case "s":
                                    String path = itChild.Current.Value.Trim();
                                    String datatype = itChild.Current.GetAttribute("datatype", String.Empty);

                                    if ((path.Length > 0) && (datatype.Length > 0))
                                        LoadPath(rootModel, path, GetDefaultValue(datatype));
                                    break;

                                case "m":
                                    XPathNodeIterator itSub = itChild.Current.SelectChildren(XPathNodeType.Element);
                                    while (itSub.MoveNext())
                                    {
                                        // Sub-entries of a type "m" element are opt-in. Only those
                                        // whose display is exactly "y" (case-insensitive, trimmed)
                                        // are loaded, so a sub-entry with no display attribute is
                                        // skipped.
                                        if (itSub.Current.GetAttribute("display", String.Empty).ToLower().Trim() == "y")
                                        {
                                            String subPath = itSub.Current.Value.Trim();
                                            String subDatatype = itSub.Current.GetAttribute("datatype", String.Empty);

                                            if ((subPath.Length > 0) && (subDatatype.Length > 0))
                                                LoadPath(rootModel, subPath, GetDefaultValue(subDatatype));
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the frames named by a dotted path and stores value under its last segment. For
        /// example, "A.B.C" creates or reuses Composite "A" under rootModel, then recurses with
        /// "B.C" into it. There it creates or reuses Collection "B" and stores the value under "C".
        /// </summary>
        public static bool LoadPath(Composite rootModel, String path, object value)
        {
            String[] pathElements = path.Split('.');

            // With exactly two segments, the first names the frame and the second names the value
            // inside it.
            if (pathElements.Length == 2)
            {
                try
                {
                    // A missing frame is created as a Collection, so only intermediate segments
                    // become Composites.
                    if (!rootModel.ContainsKey(pathElements[0]))
                    {
                        Collection newCollection = new Collection(pathElements[0]);
                        rootModel.Add(newCollection.Name, newCollection);
                    }
                    FrameBase model = rootModel[pathElements[0]];
                    // A Composite receives the value as a property, while a Collection receives it
                    // as a keyed entry.
                    if (model.GetType() == typeof(Composite))
                    {
                        Composite cmodel = model as Composite;
                        cmodel.Properties.Add(pathElements[1], value);
                    }
                    else if (model.GetType() == typeof(Collection))
                    {
                        Collection cmodel = model as Collection;
                        cmodel.Add(pathElements[1], value);
                    }
                }
                catch
                {
                    // Any failure here, such as a key that already exists, is reported as false
                    // instead of being thrown.
                    return false;
                }
            }
            else
            {
                Composite cmodel = null;
                if (!rootModel.ContainsKey(pathElements[0]))
                {
                    cmodel = new Composite(pathElements[0]);
                    rootModel.Add(cmodel.Name, cmodel);
                }
                else
                    cmodel = rootModel[pathElements[0]] as Composite;

                // An existing entry that is not a Composite cannot be descended into, so the load
                // stops with false.
                if (cmodel != null)
                    return LoadPath(cmodel, path.Substring(pathElements[0].Length + 1), value);
                else
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Removes the child frame named by the last path segment from its parent. For example,
        /// "A.B.C" resolves parent "A.B" through KernelMessageUtils.GetValue and removes "C" from
        /// it. It returns true only when the parent is exactly a Composite; a single-segment path
        /// returns false.
        /// </summary>
        public static bool UnloadPath(Composite model, String path)
        {
            String[] pathElements = path.Split('.');

            if (pathElements.Length > 1)
            {
                String key = pathElements[pathElements.Length - 1];
                FrameBase fbModel = KernelMessageUtils.GetValue(model, path.Substring(0, path.Length - key.Length - 1)) as FrameBase;
                if (fbModel.GetType() == typeof(Composite))
                {
                    Composite composite = fbModel as Composite;
                    composite.Remove(composite[key]);

                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
