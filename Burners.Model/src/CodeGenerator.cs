/*
 * Turns a message model tree of composites, tables and collections into C++ source for a
 * kernel-side class. It writes three files: a header of nested structs and size macros, a
 * C-prefixed class header, and a .cpp with constructors, defaults and conversion back to a
 * Composite. GenerateCode is the only entry point, and it walks the model several times with
 * recursive builders that each emit one piece of text. BuildStruct runs first and records every
 * size macro in the static _defines list, which BuildDefaultValues, BuildCreateObj and
 * BuildStructConstructor later read. BuildDefaultValues also collects counter fields that become
 * constructor parameters and private members, so the order of calls inside GenerateCode matters.
 * Same-shaped sibling frames are detected by comparing shape strings and share one struct type
 * with several variables.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Burners.Model
{
	/// <summary>
	/// The CodeGenerator class provides to use a model generate a set of functions 
	/// to interchange data with the real-time kernel. Using this tools ensures
	/// that the model on all the platforms is fully compatible.
	/// </summary>
	public sealed class CodeGenerator
    {
        /// <summary>
        /// The constructor is private and empty because every member is static, so the class is
        /// used only through GenerateCode.
        /// </summary>
        private CodeGenerator() { }

		/// <summary>
		/// Method to generate source-code (C++) to serialize the model to efficient 
		/// communication channels and provide default values for all the fields. 
		/// Use this method to generate C++ data structures that can be sent to the real-time kernel.
		/// </summary>
		/// <param name="model">
		/// The protocol model that will be used to perform the transformations
		/// </param>
		/// <param name="outputDir">
		/// The pathname to the directory where you want to put the generated files.
		/// This method creates all necessary subdirectories.
		/// </param>
		/// <param name="genStruct">
		/// Determines to generate struct data types to express the model as Structure-of-Array
		/// </param>
		/// <param name="genHeader">
		/// Determines to generate Class header to make the translation between C++ and .NET Data Types
		/// </param>
		/// <param name="genClass">
		/// Determines to generate Class to make the translation between C++ and .NET Data Types
		/// </param>
        public static void GenerateCode(Kernel.Message.Composite model, string outputDir, bool genStruct, bool genHeader, bool genClass)
        {
            // _defines is static and outlives a call, so it is emptied first. Otherwise macro
            // names from an earlier model would satisfy the prefix searches made later for this
            // model.
            _defines.Clear();
            // This is the upper-case model name, used in include guards and as the prefix of every
            // size macro; for example, model Burners gives BURNERS_MAX_LANCE.
            string name = model.Name.ToUpperInvariant();

            // Output goes into include and src subfolders. Paths are joined with backslashes, so
            // the layout assumes Windows separators.
            if (!Directory.Exists(outputDir + "\\include\\"))
            {
                Directory.CreateDirectory(outputDir + "\\include\\");
            }

            if (!Directory.Exists(outputDir + "\\src\\"))
            {
                Directory.CreateDirectory(outputDir + "\\src\\");
            }

            // The first output is {Name}.h, which holds only the plain data structs and their size
            // macros.
            string file = string.Format(CultureInfo.InvariantCulture, "{0}\\include\\{1}.h", outputDir, model.Name);
            StringBuilder builder = new StringBuilder();
            // During the walk, paramsAux collects the struct definitions while builder receives
            // the #define lines. The two are joined below so every macro comes before the struct
            // that uses it.
            StringBuilder paramsAux = new StringBuilder();

            builder.AppendLine("#ifndef COMMLIBRARY_" + name + "_H");
            builder.AppendLine("#define COMMLIBRARY_" + name + "_H" + Environment.NewLine);
            builder.AppendLine("#include \"Poco/DateTime.h\"");
            builder.AppendLine("#include <stdint.h>");
            builder.AppendLine("#include \"Defines.h\"" + Environment.NewLine);
            builder.AppendLine("namespace CommLibrary");
            builder.AppendLine("{");
            builder.AppendLine("\tconst std::string " + model.Name + "_Name(\"" + model.Name + "\");");
            builder.AppendLine("\tconst std::string " + model.Name + "_Path (\"/dev/daKernel/" + model.Name + "\");");
            // The version constant is written as the text of the model's ModelVersion property.
            builder.AppendLine("\tstatic const int16_t " + model.Name + "_version(" + model.Properties["ModelVersion"] + ");");

            // Depth 1 marks the root struct, which BuildStruct closes with a bare brace instead of
            // declaring a variable. This call also fills _defines for all later steps.
            BuildStruct(name, builder, paramsAux, model, 1);

            builder.Append(paramsAux.ToString());
            builder.AppendLine("}");
            builder.AppendLine("#endif /*COMMLIBRARY_" + name + "_H*/");

            if (genStruct)
            {
                // The file is written only when asked, but its text is always built because the
                // macros registered while building it are needed by the class output below.
                File.WriteAllText(file, builder.ToString(), Encoding.ASCII);
            }

            // The second output is C{Name}.cpp, the class implementation.
            file = string.Format(CultureInfo.InvariantCulture, "{0}\\src\\C{1}.cpp", outputDir, model.Name);

            builder = new StringBuilder();
            paramsAux = new StringBuilder();
            // prevParamsAux starts empty. BuildStructConstructor fills it with the counter
            // parameters plus their default values, which the class header declaration uses later.
            StringBuilder prevParamsAux = new StringBuilder();

            builder.AppendLine("#include \"C" + model.Name + ".h\"" + Environment.NewLine);
            builder.AppendLine("namespace CommLibrary");
            builder.AppendLine("{");
            // The default constructor only calls initialize(), whose body is built further below.
            string func = string.Format(CultureInfo.InvariantCulture, "\tC{0}::C{0}()", model.Name);
            builder.AppendLine(func);
            builder.AppendLine("\t{");
            builder.AppendLine("\t\tinitialize();");
            builder.AppendLine("\t}" + Environment.NewLine);

            // initialize() is built in its own buffer because it must be generated before the
            // raw-memory constructor, whose counter parameters it produces, yet it appears later
            // in the file.
            StringBuilder buildDefaultValues = new StringBuilder();
            func = string.Format(CultureInfo.InvariantCulture, "\tvoid C{0}::initialize()", model.Name);
            buildDefaultValues.AppendLine(func);
            buildDefaultValues.AppendLine("\t{");
            // Besides the body, this call appends one size_t field declaration to paramsAux for
            // each repeatable frame and each table. Every later generated method reads these
            // counters.
            BuildDefaultValues(name, "data", buildDefaultValues, model, 2, paramsAux);
            buildDefaultValues.AppendLine("\t}" + Environment.NewLine);

            // This consumes the counter declarations just gathered. It emits the constructor that
            // copies the struct from raw memory and takes one parameter per counter, and it leaves
            // the defaulted parameter list in prevParamsAux.
            BuildStructConstructor(model.Name, paramsAux, builder, prevParamsAux);
            
            // The constructor from a kernel Composite first sets defaults through initialize(),
            // then overwrites whichever fields the composite actually holds.
            func = string.Format("\tC{0}::C{0}(const Composite& model)", model.Name);
            builder.AppendLine(func);
            builder.AppendLine("\t{");
            builder.AppendLine("\t\tinitialize();");
            // This declares the reference that BuildCreateObj addresses as the camel-cased frame
            // name plus "Ref", so the two spellings must stay in step.
            builder.AppendLine("\t\tComposite& " + ToCamelCase(model.Name) + "Ref = const_cast<Composite&>(model);");
            BuildCreateObj(name, "data", builder, model, 2);
            builder.AppendLine("\t}" + Environment.NewLine);

            // initialize() is placed after the constructors. The class header declares it, so its
            // position in the .cpp does not matter to C++.
            builder.Append(buildDefaultValues.ToString());

            func = string.Format("\tint16_t C{0}::getModelVersion() const", model.Name);
            builder.AppendLine(func);
            builder.AppendLine("\t{");
            builder.AppendLine("\t\treturn " + model.Name + "_version;");
            builder.AppendLine("\t}" + Environment.NewLine);

            func = string.Format("\tvoid C{0}::UpdateKernel()", model.Name);
            builder.AppendLine(func);
            builder.AppendLine("\t{");
            // UpdateKernel publishes the whole data struct as raw bytes under the model's name
            // constant, so the struct layout is what the kernel receives.
            builder.AppendLine("\t\tIHmiClass::Publish(" + model.Name + "_Name, &data, sizeof(data));");
            builder.AppendLine("\t}" + Environment.NewLine);

            // FrameBaseFactory rebuilds a Composite from the struct and reads the counters to know
            // how many repeats and data lines to emit.
            func = string.Format("\tComposite* C{0}::FrameBaseFactory() const", model.Name);
            builder.AppendLine(func);
            builder.AppendLine("\t{");
            // BuildFrameBaseFactory addresses this local for the root frame, because it names a
            // frame's variable by the camel-cased Name.
            builder.AppendLine("\t\tComposite* " + ToCamelCase(model.Name) + " = new Composite(\"" + model.Name + "\");");
            BuildFrameBaseFactory("data", builder, model, 2);
            builder.AppendLine("\t\treturn " + ToCamelCase(model.Name) + ";");
            builder.AppendLine("\t}" + Environment.NewLine);

            func = string.Format(CultureInfo.InvariantCulture, "\tComposite* C{0}::MakeComposite()", model.Name);
            builder.AppendLine(func);
            builder.AppendLine("\t{");
            // MakeComposite creates a temporary default-initialized instance, asks it for its
            // composite, and deletes it. The composite itself is not deleted and is handed to the
            // caller.
            func = string.Format(CultureInfo.InvariantCulture, "\t\tC{0}* {1} = new C{0}();", model.Name, ToCamelCase(model.Name));
            builder.AppendLine(func);
            builder.AppendLine("\t\tComposite* c = " + ToCamelCase(model.Name) + "->FrameBaseFactory();");
            builder.AppendLine("\t\tdelete " + ToCamelCase(model.Name) + ";");                        
            builder.AppendLine("\t\treturn c;");
            builder.AppendLine("\t}");
            builder.AppendLine("}" + Environment.NewLine);

            if (genClass)
            {
                // This file is written with the platform default encoding, unlike the ASCII struct
                // header.
                File.WriteAllText(file, builder.ToString(), Encoding.Default);
            }

            // The third output is C{Name}.h, the class declaration, which includes {Name}.h for
            // the struct.
            file = string.Format("{0}\\include\\C{1}.h", outputDir, model.Name);

            builder = new StringBuilder();
            builder.AppendLine("#ifndef COMMLIBRARY_C" + name + "_H");
            builder.AppendLine("#define COMMLIBRARY_C" + name + "_H");
            builder.AppendLine("#include <Composite.h>");
            builder.AppendLine("#include \"IHmiClass.h\"");
            builder.AppendLine("#include <string.h>");
            builder.AppendLine("#include \"" + model.Name + ".h\"" + Environment.NewLine);
            builder.AppendLine("using namespace SYNOLIO::Burners::Kernel::Message;" + Environment.NewLine);
            builder.AppendLine("namespace CommLibrary");
            builder.AppendLine("{");

            // BuildHeader opens the class and its public section without closing it. The private
            // section and the closing brace are appended here.
            BuildHeader(builder, prevParamsAux, model);
            builder.AppendLine("\tprivate:");
            builder.AppendLine("\t\tvoid initialize();");
            // The counter fields collected by BuildDefaultValues become private members, matching
            // the initializer list written by BuildStructConstructor.
            if (paramsAux.Length > 0)
            {
                builder.AppendLine(paramsAux.ToString());
            }
            builder.AppendLine("\t};");
            builder.AppendLine("}");
            builder.AppendLine("#endif /*COMMLIBRARY_C" + name + "_H*/");

            if (genHeader)
            {
                File.WriteAllText(file, builder.ToString());
            }
        }

        /// <summary>
        /// Writes one C++ field declaration. value is either a Type (for table and collection
        /// columns) or a sample value (for frame properties), in which case its runtime type is
        /// used. Strings become char arrays; for example, a string field Description gives "char
        /// Description[MAX_DESCRIPTION_LENGTH];".
        /// </summary>
        private static void VarFactory(StringBuilder builder, string name, object value, int depth)
        {
            Type type = value as Type;
            if (type == null)
            {
                type = value.GetType();
            }

            string typeName = GetTypeName(type);

            if(type.Equals(typeof(string)))
            {
                // The array bound depends on the field name. Names containing Description use
                // MAX_DESCRIPTION_LENGTH, names containing CoeffsPolynomial use
                // MAX_STRING_LENGTH_500, and every other string uses MAX_NAME_LENGTH.
                // BuildDefaultValues repeats this rule for its memset sizes, so the two must
                // agree.
                name += (name.Contains("Description") ? "[MAX_DESCRIPTION_LENGTH]" : (name.Contains("CoeffsPolynomial") ? "[MAX_STRING_LENGTH_500]" : "[MAX_NAME_LENGTH]"));
            }

            // One tab is added per nesting level.
            string padding = string.Empty.PadLeft(depth, '\t');
            string varFactory = string.Format(CultureInfo.InvariantCulture, "{0}{1} {2};", padding, typeName, name);
            builder.AppendLine(varFactory);
        }

        /// <summary>
        /// Maps a .NET type to the C++ type name used in generated declarations and casts. Both
        /// string and char map to char; callers handling strings add the array bound themselves.
        /// </summary>
        private static string GetTypeName(Type type)
        {
            if (type.Equals(typeof(string)))
                return "char";
            else if (type.Equals(typeof(float)))
                return "float";
            else if (type.Equals(typeof(double)))
                return "double";
            else if (type.Equals(typeof(long)))
                return "int64_t";
            else if (type.Equals(typeof(int)))
                return "int32_t";
            else if (type.Equals(typeof(short)))
                return "int16_t";
            else if (type.Equals(typeof(ulong)))
                return "uint64_t";
            else if (type.Equals(typeof(uint)))
                return "uint32_t";
            else if (type.Equals(typeof(ushort)))
                return "uint16_t";
            else if (type.Equals(typeof(char)))
                return "char";
            else if (type.Equals(typeof(byte)))
                return "byte";
            else if (type.Equals(typeof(bool)))
                return "bool";
            else if (type.Equals(typeof(DateTime)))
                return "Poco::DateTime";
			else if (type.Equals(typeof(decimal)))
				return "DecimalType";
            else if (type.Equals(typeof(sbyte)))
                return "signed char";
            else if (type.Equals(typeof(Guid)))
                return "Poco::UUID";
			else if (type.Equals(typeof(Kernel.Message.Binary)))
				return "byteArray";

			// Any type not listed above yields an empty string.
			return string.Empty;
        }

        /// <summary>
        /// Recursively writes the struct for frame. Member structs go to cont, and each size macro
        /// goes to root as a #define and into _defines. depth is both the nesting level and the
        /// indent. Composites recurse into their children, tables get a nested DataLine struct
        /// array, and collections list their columns as plain fields.
        /// </summary>
        private static void BuildStruct(string rootName, StringBuilder root, StringBuilder cont, Kernel.Message.FrameBase frame, int depth)
        {
            string padding = string.Empty.PadLeft(depth, '\t');
            // Name may hold the grouped form "Type%var1, var2", which the grouping step below
            // writes in temporarily.
            string name = frame.Properties["Name"].ToString();
			string varName = String.Empty;

            if (frame.Properties.ContainsKey("REPEATABLE"))
            {
                // A repeatable frame becomes a fixed-size array whose bound is a generated macro.
                // For example, root BURNERS with child Lance gives lance[BURNERS_MAX_LANCE].
                // A grouped name "Common%memberA, memberB" gives one array per member.
                string[] members = new string[] { name };
                // For a grouped frame, the part before % becomes the struct type and only the
                // listed members get arrays.
                if (name.Contains("%"))
                {
                    string[] splitted = name.Split(new char[] { '%' });
                    name = splitted[0];
                    members = splitted[1].Split(new string[] { ", " }, StringSplitOptions.None);
                }
                foreach (string member in members)
                {
                    // Root BURNERS and member boreIn give BURNERS_MAX_BOREIN. ToUpperInvariant
                    // makes camel-cased members and original names produce the same macro.
                    string paramAux = rootName + "_MAX_" + member.ToUpperInvariant();
                    varName += (varName.Length > 0 ? ", " : string.Empty) + ToCamelCase(member) + "[" + paramAux + "]";
                    // The #define line is written every time, but the _defines list is kept free
                    // of duplicates.
                    root.AppendLine("\t#define " + paramAux + " " + frame.Properties["REPEATABLE"]);
                    if (!_defines.Contains(paramAux))
                    {
                        _defines.Add(paramAux);
                    }
                }
            }
            else if (name.Contains("%"))
            {
                string[] splitted = name.Split(new char[] { '%' });
                name = splitted[0];
                varName = splitted[1];
            }
            else
            {
                // A plain frame's variable is the camel-cased name; for example, Lance gives
                // lance.
                varName = ToCamelCase(name);
            }

            cont.AppendLine();
            cont.AppendLine(padding + "struct " + name);
            cont.AppendLine(padding + "{");

            // ModelVersion, if present, is written first so it leads the struct. The loop below
            // skips it.
            if (frame.Properties.ContainsKey("ModelVersion"))
            {
                VarFactory(cont, "ModelVersion", frame.Properties["ModelVersion"], depth + 1);
            }

            foreach (string key in frame.Properties.Keys)
            {
                // Name and the marker keys REPEATABLE and DYNAMIC describe the frame rather than
                // hold data, so they produce no field.
                if (key != "Name" && key != "ModelVersion" && key != "REPEATABLE" && key != "DYNAMIC")
                {
                    VarFactory(cont, key, frame.Properties[key], depth + 1);
                }
            }

            Kernel.Message.Composite cps = frame as Kernel.Message.Composite;
            if (cps != null)
            {
                // Each group of same-shaped siblings is emitted once as a shared struct type, with
                // its first member standing for the whole group.
                List<List<string>> listNames = GetSimilarFrames(cps);
                foreach (List<string> names in listNames)
                {
                    StringBuilder buff = new StringBuilder();
                    foreach (string n in names)
                    {
                        buff.Append(ToCamelCase(n) + ", ");
                    }
                    // Drops the trailing ", " left by the loop. Groups always hold at least two
                    // names, so the buffer is never too short.
                    buff.Remove(buff.Length - 2, 2);
                    // Temporarily rewrites the first member's Name into the grouped form so the
                    // recursive call emits one struct for all members. For example, BoreIn,
                    // MeltDown and Refine give "Stage%boreIn, meltDown, refine".
                    cps[names[0]].Properties["Name"] = GetCommonName(names) + "%" + buff.ToString();
                    BuildStruct(rootName, root, cont, cps[names[0]], depth + 1);
                    // Restores the real name, because the later passes for defaults, constructors
                    // and the factory read child names from the same model.
                    cps[names[0]].Properties["Name"] = names[0];
                }

                // A child is built on its own only when no group lists it. Grouped children were
                // already emitted above.
                foreach (Kernel.Message.FrameBase fb in cps)
                {
                    bool isSimilar = true;
                    string fbName = fb.Properties["Name"].ToString();
                    foreach (List<string> names in listNames)
                    {
                        if (names.Contains(fbName))
                        {
                            isSimilar = false;
                        }
                    }
                    if (isSimilar)
                    {
                        BuildStruct(rootName, root, cont, fb, depth + 1);
                    }
                }
            }
            else
            {
                Kernel.Message.Table table = frame as Kernel.Message.Table;
                if (table != null)
                {
                    // A table gets a nested <Name>DataLine struct with one field per column,
                    // declared as the array dataLine.
                    cont.AppendLine(padding + "\tstruct " + name + "DataLine");
                    cont.AppendLine(padding + "\t{");

                    foreach (Kernel.Message.Column col in table.Columns)
                    {
                        VarFactory(cont, col.Name, col.Type, depth + 2);
                    }
                    // This is the bound macro for the table; for example, root BURNERS and table
                    // Gas give BURNERS_GAS_MAX_DATALINES. A grouped table uses the common name
                    // instead.
                    string aux = rootName + "_" + name.ToUpper() + "_MAX_DATALINES";
                    cont.AppendLine(padding + "\t} dataLine[" + aux + "];");
                    // The bound is the model's row count unless DYNAMIC is present, in which case
                    // its value sets the capacity. A table with no rows and no DYNAMIC gets a
                    // bound of 0.
                    int dl = table.Count;

                    if (table.Properties.ContainsKey("DYNAMIC"))
                    {
                        // The unboxing cast requires DYNAMIC to hold an int; any other boxed type
                        // throws InvalidCastException.
                        dl = ((int)table.Properties["DYNAMIC"]);
                    }
                    root.AppendLine("\t#define " + aux + " " + dl);
                    if (!_defines.Contains(aux))
                    {
                        _defines.Add(aux);
                    }
                }
                else
                {
                    // Collections have no nested struct; each column is a field of this frame's
                    // own struct.
                    Kernel.Message.Collection collection = frame as Kernel.Message.Collection;
                    if (collection != null)
                    {
                        foreach (Kernel.Message.Column col in collection.Columns)
                        {
                            VarFactory(cont, col.Name, col.Type, depth + 1);
                        }
                    }
                }
            }

            // Nested structs declare their variables after the closing brace. The root is only a
            // type, used as the class member data.
            if (depth > 1)
            {
                cont.AppendLine(padding + "} " + varName + ";");
            }
            else
            {
                cont.AppendLine("\t};");
            }
        }

        /// <summary>
        /// Writes the class head and its public members. paramsAux here is the defaulted counter
        /// parameter list from BuildStructConstructor, so the void* constructor can be called with
        /// only the pointer.
        /// </summary>
        private static void BuildHeader(StringBuilder builder, StringBuilder paramsAux, Kernel.Message.Composite model)
        {
            builder.AppendLine("\tclass C" + model.Name + " : public IHmiClass");
            builder.AppendLine("\t{");
            builder.AppendLine("\tpublic:");
            // data is the struct from {Name}.h that every generated method reads or fills.
            builder.AppendLine("\t\tstruct " + model.Name + " data;");
            builder.AppendLine("\t\tC" + model.Name + "();");
            builder.AppendLine("\t\tC" + model.Name + "(const void * model" + paramsAux.ToString() + ");");
            builder.AppendLine("\t\tC" + model.Name + "(const Composite& model);");
            builder.AppendLine("\t\tComposite* FrameBaseFactory() const;");
            builder.AppendLine("\t\tvoid UpdateKernel();");
            builder.AppendLine("\t\tint16_t getModelVersion() const;");
            builder.AppendLine("\t\tstatic Composite* MakeComposite();");
        }

        /// <summary>
        /// Writes the body of the Composite constructor for frame. It copies each property and
        /// column present in the composite into the struct field at path, recursing through the
        /// children. The frame is read through a C++ reference named camelName plus "Ref", which
        /// the caller has already declared. depth drives indentation: it is raised for each emitted
        /// block and lowered when the block closes.
        /// </summary>
        private static void BuildCreateObj(string rootName, string path, StringBuilder builder, Kernel.Message.FrameBase frame, int depth)
        {
            string name = ToCamelCase(frame.Properties["Name"].ToString()) + "Ref";
            string padding = string.Empty.PadLeft(depth, '\t');

            foreach (string key in frame.Properties.Keys)
            {
                if (key == "ModelVersion")
                {
                    // ModelVersion is emitted commented out, so the struct keeps the value set by
                    // initialize().
                    builder.AppendLine(padding + "//" + path + "." + key + " = Poco::AnyCast<" + GetTypeName(frame.Properties[key].GetType()) + ">(" + name + ".getProperties(\"" + key + "\"));");
                    continue;
                }
                if (key != "Name" && key != "REPEATABLE" && key != "DYNAMIC")
                {
                    // Each property is copied only if the incoming composite has it; missing ones
                    // keep their initialize() defaults.
                    builder.AppendLine(padding + "if(" + name + ".getProperties().ContainsKey(\"" + key + "\"))");

                    Type objType = frame.Properties[key].GetType();
                    if (objType.Equals(typeof(string)))
                    {
                        // strncpy never writes the last byte of the array, so that byte keeps the
                        // zero initialize() wrote with memset, and the text stays terminated even
                        // for long input.
                        builder.AppendLine(padding + "\tstrncpy(" + path + "." + key + ", (Poco::AnyCast<string>(" + name + ".getProperties(\"" + key + "\"))).c_str(), sizeof(" + path + "." + key + ")-1);");
                    }
                    else
                    {
                        // Other types are read with Poco::AnyCast to the mapped C++ type, so the
                        // composite value must hold exactly that type.
                        builder.AppendLine(padding + "\t" + path + "." + key + " = Poco::AnyCast<" + GetTypeName(objType) + ">(" + name + ".getProperties(\"" + key + "\"));");
                    }
                }
            }

            Kernel.Message.Composite c = frame as Kernel.Message.Composite;
            if (c != null)
            {
                foreach (Kernel.Message.FrameBase f in c)
                {
                    string fName = f.Properties["Name"].ToString();
                    string camelName = ToCamelCase(fName);
                    // subPath is the child's struct path, for example data.lance. Repeatable
                    // children get an index appended to it below.
                    string subPath = path + "." + camelName;

                    builder.AppendLine();

                    if (f.Properties.ContainsKey("REPEATABLE"))
                    {
                        // The buffer holds the child's key: the name, up to three digits and the
                        // terminator. snprintf cuts anything longer, so for Lance it holds Lance1,
                        // Lance2 and so on.
                        builder.AppendLine(padding + "char " + camelName + "NameBuff[" + (camelName.Length + 4) + "];");
                        // The counter found here replaces the starting value that initialize()
                        // set, and FrameBaseFactory later uses it as its loop bound.
                        builder.AppendLine(padding + "_" + CounterName(subPath) + "RepCount = 0;");
                        // Instances are searched only up to the array bound, so keys past it are
                        // ignored. The macro name is rebuilt here from fName and must match the
                        // one BuildStruct registered.
                        builder.AppendLine(padding + "for(size_t " + camelName + "Idx = 0; " + camelName + "Idx < " + rootName + "_MAX_" + fName.ToUpperInvariant() + ";  " + camelName + "Idx++)");
                        builder.AppendLine(padding + "{");
                        padding = string.Empty.PadLeft(++depth, '\t');
                        // Keys are 1-based, so index 0 looks up Lance1.
                        builder.AppendLine(padding + "snprintf(" + camelName + "NameBuff, " + (camelName.Length + 4) + ", \"" + fName + "%d\", " + camelName + "Idx+1);");
                        fName = camelName + "NameBuff";
                        builder.AppendLine(padding + "if(" + name + ".ContainsKey(" + fName + "))");
                        builder.AppendLine(padding + "{");
                        // The count is reset to 0 before the loop and is incremented for every
                        // instance found.
                        builder.AppendLine(padding + "\t_" + CounterName(subPath) + "RepCount++;");
                        subPath = subPath + "[" + camelName + "Idx]";
                    }
                    else
                    {
                        fName = "\"" + fName + "\"";
                        builder.AppendLine(padding + "if(" + name + ".ContainsKey(" + fName + "))");
                        builder.AppendLine(padding + "{");
                    }

                    padding = string.Empty.PadLeft(++depth, '\t');
                    // The child is cast to the C++ class spelled as the .NET runtime class name of
                    // the model frame, so both sides must share these class names.
                    string func = string.Format(CultureInfo.InvariantCulture, "{0}* {1} = dynamic_cast<{0}*>({2}[{3}]);", f.GetType().Name, camelName, name, fName);
                    builder.AppendLine(padding + func);
                    // A child of another class makes dynamic_cast return NULL, and its block is
                    // skipped.
                    builder.AppendLine(padding + "if(" + camelName + " != NULL)");
                    builder.AppendLine(padding + "{");
                    padding = string.Empty.PadLeft(++depth, '\t');
                    func = string.Format(CultureInfo.InvariantCulture, "{0}& {1}Ref = ({0}&)*{1};", f.GetType().Name, camelName);
                    builder.AppendLine(padding + func);

                    // The recursion runs at the raised depth and writes the child's own fields
                    // inside the nested block, reading through the reference just declared.
                    BuildCreateObj(rootName, subPath, builder, f, depth);

                    // The closing braces mirror the openings in reverse: the null check, then the
                    // key check, then the repeat loop if one was opened.
                    padding = string.Empty.PadLeft(--depth, '\t');
                    builder.AppendLine(padding + "}");

                    padding = string.Empty.PadLeft(--depth, '\t');
                    builder.AppendLine(padding + "}");

                    if (f.Properties.ContainsKey("REPEATABLE"))
                    {
                        padding = string.Empty.PadLeft(--depth, '\t');
                        builder.AppendLine(padding + "}");
                    }
                }
            }
            else
            {
                Kernel.Message.Table t = frame as Kernel.Message.Table;
                if (t != null)
                {
                    // Finds the bound macro by trimming the table name from the end until a
                    // registered macro matches, so a grouped table reuses the common name's macro.
                    // For example, table Gas2 with only BURNERS_GAS_MAX_DATALINES defined tries
                    // GAS2, then GAS. If no prefix matches, the full name is used.
                    string rootMax = t.Name.ToUpperInvariant();
                    string maxName = rootName.ToUpperInvariant() + "_" + rootMax + "_MAX_DATALINES";
                    while (!_defines.Contains(maxName))
                    {
                        if (rootMax.Length > 1)
                        {
                            rootMax = rootMax.Remove(rootMax.Length - 1, 1);
                            maxName = rootName.ToUpperInvariant() + "_" + rootMax + "_MAX_DATALINES";
                        }
                        else
                        {
                            rootMax = t.Name.ToUpperInvariant();
                            maxName = rootName.ToUpperInvariant() + "_" + rootMax + "_MAX_DATALINES";
                            break;
                        }
                    }

                    if (t.Properties.ContainsKey("DYNAMIC"))
                    {
                        // A dynamic table records how many lines arrived, clamped to the array
                        // bound; for example, 12 lines with a bound of 10 gives 10.
                        // FrameBaseFactory later emits only that many lines.
                        builder.AppendLine(padding + "_" + CounterName(path) + "DataLineCount = " + name + ".getDataLineCount();");
                        builder.AppendLine(padding + "if(_" + CounterName(path) + "DataLineCount > " + maxName + ")");
                        builder.AppendLine(padding + "\t_" + CounterName(path) + "DataLineCount = " + maxName + ";");
                        builder.AppendLine(padding + "for(size_t i = 0; i < _" + CounterName(path) + "DataLineCount && i < " + maxName + "; i++)");
                    }
                    else
                    {
                        // A fixed table copies up to the smaller of the incoming count and the
                        // bound, and leaves the rest at their defaults. Its line counter keeps the
                        // value initialize() set.
                        builder.AppendLine(padding + "for(size_t i = 0; i < " + name + ".getDataLineCount() && i < " + maxName + "; i++)");
                    }
                    builder.AppendLine(padding + "{");

                    foreach (Kernel.Message.Column col in t.Columns)
                    {
                        // A column is copied only if the incoming table defines it.
                        builder.AppendLine(padding + "\tif(" + name + ".getColumnSet().IsColumn(\"" + col.Name + "\"))");
                        if (col.Type.Equals(typeof(string)))
                        {
                            builder.AppendLine(padding + "\t\tstrncpy(" + path + ".dataLine[i]." + col.Name + ", (Poco::AnyCast<string>(" + name + "[i][\"" + col.Name + "\"])).c_str(), sizeof(" + path + ".dataLine[i]." + col.Name + ")-1);");
                        }
                        else
                        {
                            builder.AppendLine(padding + "\t\t" + path + ".dataLine[i]." + col.Name + " = Poco::AnyCast<" + GetTypeName(col.Type) + ">(" + name + "[i][\"" + col.Name + "\"]);");
                        }
                    }

                    builder.AppendLine(padding + "}");
                }
                else
                {                    
                    Kernel.Message.Collection coll = frame as Kernel.Message.Collection;
                    if (coll != null)
                    {
                        foreach (Kernel.Message.Column col in coll.Columns)
                        {
                            // Collection values are looked up by column name and copied only when
                            // present.
                            builder.AppendLine(padding + "if(" + name + ".ContainsKey(\"" + col.Name + "\"))");
                            if (col.Type.Equals(typeof(string)))
                            {
                                builder.AppendLine(padding + "\tstrncpy(" + path + "." + col.Name + ", (Poco::AnyCast<string>(" + name + "[\"" + col.Name + "\"])).c_str(), sizeof(" + path + "." + col.Name + ")-1);");
                            }
                            else
                            {
                                builder.AppendLine(padding + "\t" + path + "." + col.Name + " = Poco::AnyCast<" + GetTypeName(col.Type) + ">(" + name + "[\"" + col.Name + "\"]);");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Emits statements that set every field to the model's values. Repeatable frames are
        /// wrapped in a loop over their macro bound. Each repeat or table count field is declared
        /// once into header, named by CounterName after its path.
        /// </summary>
        private static void BuildDefaultValues(string rootName, string path, StringBuilder builder, Kernel.Message.FrameBase frame, int depth, StringBuilder header)
        {
            string padding = string.Empty.PadLeft(depth, '\t');
            string name = ToCamelCase(frame.Properties["Name"].ToString());
            // rootMax is the upper-cased frame name, trimmed below to match a registered macro.
            // The table branch reuses whatever value it holds at that point.
            string rootMax = name.ToUpperInvariant();     
            
            if (frame.Properties.ContainsKey("REPEATABLE"))
            {                
                // This is the same prefix search as in BuildCreateObj, against the ROOT_MAX_NAME
                // macros; for example, lance finds BURNERS_MAX_LANCE at once.
                string maxName = rootName + "_MAX_" + rootMax;
                while (!_defines.Contains(maxName))
                {
                    if (rootMax.Length > 1)
                    {
                        rootMax = rootMax.Remove(rootMax.Length - 1, 1);
                        maxName = rootName + "_MAX_" + rootMax;
                    }
                    else
                    {
                        rootMax = name.ToUpperInvariant();
                        maxName = rootName + "_MAX_" + rootMax;
                        break;
                    }
                }
                // The counter is declared once per repeatable frame path. BuildStructConstructor
                // later parses these declarations, so the "size_t _name;" form must be kept.
                header.AppendLine("\t\tsize_t _" + CounterName(path) + "RepCount;");
                // The repeat count starts at 1, so FrameBaseFactory serializes only the first
                // instance unless the Composite constructor recounts them.
                builder.AppendLine(padding + "_" + CounterName(path) + "RepCount = 1;");
                // The loop covers every slot of the array, so all repeats start with the same
                // defaults.
                builder.AppendLine(padding + "for(size_t " + name + "Idx = 0; " + name + "Idx < " + maxName + ";  " + name + "Idx++)");
                builder.AppendLine(padding + "{");
                // Fields inside the loop address the current slot, for example
                // data.lance[lanceIdx].
                path = path + "[" + name + "Idx]";
                depth++;
                padding = string.Empty.PadLeft(depth, '\t');
            }

            foreach (string key in frame.Properties.Keys)
            {
                if (key != "Name" && key != "REPEATABLE" && key != "DYNAMIC")
                {
                    Type objType = frame.Properties[key].GetType();
                    if (objType.Equals(typeof(string)))
                    {
                        // memset clears the whole array using the same size macro VarFactory
                        // chose. strncpy then copies the model value, which is inserted verbatim
                        // between quotes as a C++ string literal.
                        string maxValue = (key.Contains("Description") ? "MAX_DESCRIPTION_LENGTH" : (key.Contains("CoeffsPolynomial") ? "MAX_STRING_LENGTH_500" : "MAX_NAME_LENGTH"));
                        builder.AppendLine(padding + "memset(" + path + "." + key + ", '\\0', " + maxValue + ");");
                        builder.AppendLine(padding + "strncpy(" + path + "." + key + ", \"" + frame.Properties[key] + "\", sizeof(" + path + "." + key + ")-1);");
                    }
                    else if (objType != typeof(DateTime))
                    {
                        // A Number property in a repeatable frame is set to the 1-based slot index
                        // instead of the model value, so slot 0 gets 1.
                        if (key == "Number" && frame.Properties.ContainsKey("REPEATABLE"))
                        {
                            builder.AppendLine(padding + path + "." + key + " = " + name + "Idx + 1;");
                        }
                        else
                        {
                            // The value is inserted as C++ source text. Lower-casing turns .NET
                            // "True"/"False" into C++ true/false, and numbers use invariant
                            // formatting.
                            builder.AppendLine(padding + path + "." + key + " = " + Convert.ToString(frame.Properties[key], CultureInfo.InvariantCulture).ToLowerInvariant() + ";");
                        }
                    }
                }
            }

            Kernel.Message.Composite c = frame as Kernel.Message.Composite;
            if (c != null)
            {
                foreach (Kernel.Message.FrameBase f in c)
                {
                    string fName = f.Properties["Name"].ToString();
                    builder.AppendLine();
                    // Children recurse with their path extended. A repeatable parent's path
                    // already holds its index, so the child's statements end up inside the
                    // parent's loop.
                    BuildDefaultValues(rootName, path + "." + ToCamelCase(fName), builder, f, depth, header);
                }
            }
            else
            {
                Kernel.Message.Table t = frame as Kernel.Message.Table;
                if (t != null)
                {
                    // Each table gets one line counter, which starts at the model's row count; for
                    // example, 3 rows give 3.
                    header.AppendLine("\t\tsize_t _" + CounterName(path) + "DataLineCount;");
                    builder.AppendLine(padding + "_" + CounterName(path) + "DataLineCount = " + t.Count + ";");
                    if (t.Properties.ContainsKey("DYNAMIC"))
                    {
                        // A dynamic table finds its bound macro with the same prefix search, then
                        // fills every line up to that bound.
                        string maxName = rootName + "_" + rootMax + "_MAX_DATALINES";
                        while (!_defines.Contains(maxName))
                        {
                            if (rootMax.Length > 1)
                            {
                                rootMax = rootMax.Remove(rootMax.Length - 1, 1);
                                maxName = rootName + "_" + rootMax + "_MAX_DATALINES";
                            }
                            else
                            {
                                rootMax = name.ToUpperInvariant();
                                maxName = rootName + "_" + rootMax + "_MAX_DATALINES";
                                break;
                            }
                        }

                        builder.AppendLine(padding + "for(size_t i = 0; i < " + maxName + "; i++)");
                        builder.AppendLine(padding + "{");
                        // PadRight on an empty string gives the same tabs as PadLeft.
                        padding = string.Empty.PadRight(++depth, '\t');
                        foreach (Kernel.Message.Column col in t.Columns)
                        {
                            if (col.Type == typeof(string))
                            {
                                string maxValue = (col.Name.Contains("Description") ? "MAX_DESCRIPTION_LENGTH" : (col.Name.Contains("CoeffsPolynomial") ? "MAX_STRING_LENGTH_500" : "MAX_NAME_LENGTH"));
                                builder.AppendLine(padding + "memset(" + path + ".dataLine[i]." + col.Name + ", '\\0', " + maxValue + ");");
                                // Every line takes the first model row's value, and a table
                                // without rows gives an empty string.
                                builder.AppendLine(padding + "strncpy(" + path + ".dataLine[i]." + col.Name + ", \"" + (t.Count > 0 ? t[0][col.Name] : "") + "\", sizeof(" + path + ".dataLine[i]." + col.Name + ")-1);");
                            }
                            else if (col.Name == "Number")
                            {
                                // A Number column is numbered 1, 2, 3 by line instead.
                                builder.AppendLine(padding + path + ".dataLine[i]." + col.Name + " = i+1;");
                            }
                            else
                            {
                                // Other columns take the first row's value as lower-cased
                                // invariant text, or 0 when the table has no rows.
                                builder.AppendLine(padding + path + ".dataLine[i]." + col.Name + " = " + (t.Count > 0 ? Convert.ToString(t[0][col.Name], CultureInfo.InvariantCulture).ToLowerInvariant() : "0") + ";");
                            }
                        }
                        padding = string.Empty.PadLeft(--depth, '\t');
                        builder.AppendLine(padding + "}");
                    }
                    else
                    {
                        // A fixed table gets one set of statements per model row, unrolled with
                        // literal indexes; for example, row 1 writes data.gas.dataLine[1].Flow.
                        for (int i = 0; i < t.Count; i++)
                        {
                            foreach (Kernel.Message.Column col in t.Columns)
                            {
                                if (col.Type == typeof(string))
                                {
                                    string maxValue = (col.Name.Contains("Description") ? "MAX_DESCRIPTION_LENGTH" : (col.Name.Contains("CoeffsPolynomial") ? "MAX_STRING_LENGTH_500" : "MAX_NAME_LENGTH"));
                                    builder.AppendLine(padding + "memset(" + path + ".dataLine[" + i + "]." + col.Name + ", '\\0', " + maxValue + ");");
                                    builder.AppendLine(padding + "strncpy(" + path + ".dataLine[" + i + "]." + col.Name + ", \"" + t[i][col.Name] + "\", sizeof(" + path + ".dataLine[" + i + "]." + col.Name + ")-1);");
                                }
                                else
                                {
                                    builder.AppendLine(padding + path + ".dataLine[" + i + "]." + col.Name + " = " + Convert.ToString(t[i][col.Name], CultureInfo.InvariantCulture).ToLowerInvariant() + ";");
                                }
                            }
                        }
                    }
                }
                else
                {
                    Kernel.Message.Collection coll = frame as Kernel.Message.Collection;
                    if (coll != null)
                    {
                        foreach (Kernel.Message.Column col in coll.Columns)
                        {
                            if (col.Type.Equals(typeof(string)))
                            {
                                string maxValue = (col.Name.Contains("Description") ? "MAX_DESCRIPTION_LENGTH" : (col.Name.Contains("CoeffsPolynomial") ? "MAX_STRING_LENGTH_500" : "MAX_NAME_LENGTH"));
                                builder.AppendLine(padding + "memset(" + path + "." + col.Name + ", '\\0', " + maxValue + ");");
                                builder.AppendLine(padding + "strncpy(" + path + "." + col.Name + ", \"" + coll[col.Name] + "\", sizeof(" + path + "." + col.Name + ")-1);");
                            }
                            else if (col.Type.Equals(typeof(DateTime)))
                            {
                                // DateTime columns get only a commented-out statement, with the //
                                // placed before the indentation, so they receive no default.
                                builder.AppendLine("//" + padding + path + "." + col.Name + " = " + coll[col.Name].ToString().ToLower() + ";");
                            }
                            else
                            {
                                builder.AppendLine(padding + path + "." + col.Name + " = " + Convert.ToString(coll[col.Name], CultureInfo.InvariantCulture).ToLowerInvariant() + ";");
                            }
                        }
                    }
                }
            }

            // Closes the repeat loop. depth was raised when the loop opened, so the brace uses
            // depth - 1.
            if (frame.Properties.ContainsKey("REPEATABLE"))
            {
                padding = string.Empty.PadLeft(depth - 1, '\t');
                builder.AppendLine(padding + "}");
            }
        }

        /// <summary>
        /// Writes the body that turns the struct at path back into Composite objects. It sets each
        /// property on the frame's C++ object, which is named by the camel-cased frame name and
        /// declared by the caller. It then creates and adds child objects, table lines and
        /// collection values. Each frame's statements sit in their own brace block, so the same
        /// child name at different levels gets a separate scope.
        /// </summary>
        private static void BuildFrameBaseFactory(string path, StringBuilder builder, Kernel.Message.FrameBase frame, int depth)
        {
            string name = ToCamelCase(frame.Properties["Name"].ToString());
            string padding = string.Empty.PadLeft(depth, '\t');

            builder.AppendLine(padding + "{");
            depth++;
            padding = string.Empty.PadLeft(depth, '\t');
            // Unlike BuildCreateObj, this copies ModelVersion too, because only Name and the
            // marker keys are skipped.
            foreach (string key in frame.Properties.Keys)
            {
                if (key != "Name" && key != "REPEATABLE" && key != "DYNAMIC")
                {
                    Type objType = frame.Properties[key].GetType();
                    if (objType.Equals(typeof(string)))
                    {
                        // char arrays are wrapped in std::string so the property stores a string
                        // value.
                        builder.AppendLine(padding + name + "->setProperties(\"" + key + "\", std::string(" + path + "." + key + "));");
                    }
                    else
                    {
                        builder.AppendLine(padding + name + "->setProperties(\"" + key + "\", " + path + "." + key + ");");
                    }
                }
            }

            Kernel.Message.Composite c = frame as Kernel.Message.Composite;
            if (c != null)
            {
                foreach (Kernel.Message.FrameBase f in c)
                {
                    string fName = f.Properties["Name"].ToString();
                    string camelName = ToCamelCase(fName);
                    string subPath = path + "." + camelName;

                    builder.AppendLine();

                    if (f.Properties.ContainsKey("REPEATABLE"))
                    {
                        builder.AppendLine(padding + "char " + camelName + "NameBuff[" + (camelName.Length + 4) + "];");
                        // The loop runs to the stored counter rather than the array bound, and
                        // names each child by its 1-based key; for example, a count of 2 gives
                        // Lance1 and Lance2 from slots 0 and 1.
                        builder.AppendLine(padding + "for(size_t " + camelName + "Idx = 0; " + camelName + "Idx < _" + CounterName(subPath) + "RepCount;  " + camelName + "Idx++)");
                        builder.AppendLine(padding + "{");
                        padding = string.Empty.PadLeft(++depth, '\t');
                        builder.AppendLine(padding + "snprintf(" + camelName + "NameBuff, " + (camelName.Length + 4) + ", \"" + fName + "%d\", " + camelName + "Idx+1);");
                        fName = camelName + "NameBuff";
                        subPath = subPath + "[" + camelName + "Idx]";
                    }
                    else
                    {
                        fName = "\"" + fName + "\"";
                    }
                    // Each new child is created with its key and the same runtime class name as
                    // the model frame. The recursive call fills it before it is added.
                    string func = string.Format(CultureInfo.InvariantCulture, "{0}* {1} = new {0}({2});", f.GetType().Name, camelName, fName);
                    builder.AppendLine(padding + func);

                    BuildFrameBaseFactory(subPath, builder, f, depth);

                    // The child is added under the same key it was named with.
                    builder.AppendLine(padding + name + "->Add(" + fName + ", " + camelName + ");");

                    if (f.Properties.ContainsKey("REPEATABLE"))
                    {
                        padding = string.Empty.PadLeft(-- depth, '\t');
                        builder.AppendLine(padding + "}");
                    }
                }
            }
            else
            {
                Kernel.Message.Table t = frame as Kernel.Message.Table;
                if (t != null)
                {
                    // The ColumnSet variable is named after the table, for example colSetGas. Each
                    // DataType is spelled from the .NET type name, such as Double or Int32, which
                    // must exist in the kernel message namespace.
                    string colSet = "colSet" + t.Name;
                    builder.AppendLine(padding + "ColumnSet " + colSet + ";");
                    foreach(Kernel.Message.Column col in t.Columns) 
                    {
                        builder.AppendLine(padding + colSet + ".Add(\"" + col.Name + "\", DataType(SYNOLIO::Burners::Kernel::Message::" + col.Type.Name + "));");
                    }
                    builder.AppendLine(padding + name + "->setColumnSet(" + colSet + ");");
                    // Exactly the counted lines are emitted, using the value set by initialize()
                    // or by the Composite constructor.
                    builder.AppendLine(padding + "for(size_t i = 0; i < _" + CounterName(path) + "DataLineCount;  i++)");
                    builder.AppendLine(padding + "{");
                    builder.AppendLine(padding + "\tDataLine dl = " + name + "->NewDataLine();");
                    foreach (Kernel.Message.Column col in t.Columns)
                    {
                        if (col.Type.Equals(typeof(string)))
                        {
                            builder.AppendLine(padding + "\tdl.setValueAt(\"" + col.Name + "\", std::string(" + path + ".dataLine[i]." + col.Name + "));");
                        }
                        else
                        {
                            builder.AppendLine(padding + "\tdl.setValueAt(\"" + col.Name + "\", " + path + ".dataLine[i]." + col.Name + ");");
                        }
                    }
                    builder.AppendLine(padding + "\t" + name + "->Add(dl);");
                    builder.AppendLine(padding + "}");
                }
                else
                {
                    Kernel.Message.Collection coll = frame as Kernel.Message.Collection;
                    if (coll != null)
                    {
                        foreach (Kernel.Message.Column col in coll.Columns)
                        {
                            if (col.Type.Equals(typeof(string)))
                            {
                                // String columns use the String data type and std::string; other
                                // columns use their .NET type name.
                                builder.AppendLine(padding + name + "->Add(\"" + col.Name + "\", DataType(SYNOLIO::Burners::Kernel::Message::String), std::string(" + path + "." + col.Name + "));");
                            }
                            else
                            {
                                builder.AppendLine(padding + name + "->Add(\"" + col.Name + "\", DataType(SYNOLIO::Burners::Kernel::Message::" + col.Type.Name + "), " + path + "." + col.Name + ");");
                            }
                        }
                    }
                }
            }

            // Undoes the depth raised at entry so the closing brace lines up with the opening one.
            depth--;
            padding = string.Empty.PadLeft(depth, '\t');
            builder.AppendLine(padding + "}");
        }

        /// <summary>
        /// Turns the counter declarations gathered by BuildDefaultValues into the raw-memory
        /// constructor. A declaration of the field _lanceRepCount yields the parameter "size_t
        /// lanceRepCount", the initializer "_lanceRepCount(lanceRepCount)" and, for the header, a
        /// defaulted parameter. On return, paramsAux holds the defaulted list instead of the plain
        /// one used in the definition.
        /// </summary>
        private static void BuildStructConstructor(string name, StringBuilder headerFields, StringBuilder root, StringBuilder paramsAux)
        {
            StringBuilder buff = new StringBuilder();
            StringBuilder buff1 = new StringBuilder();
            string func;

            if (headerFields.Length > 0)
            {
                // With newlines removed and the final ';' trimmed, splitting on ';' gives one
                // entry per declaration and no empty last entry.
                string auxHeader = headerFields.ToString().Replace(Environment.NewLine, string.Empty);
                string[] splitted = auxHeader.TrimEnd(new char[] { ';' }).Split(new char[] { ';' });

                int i = 0;
                foreach (string s in splitted)
                {
                    // Trim removes the tabs, and Replace drops the field's leading underscore; for
                    // example, "size_t _gasDataLineCount" becomes "size_t gasDataLineCount".
                    paramsAux.Append(", " + s.Trim().Replace(" _", " "));
                    // Default values come from the registered macros. When there are as many
                    // macros as counters, the i-th counter gets the i-th macro; otherwise every
                    // counter gets the first macro.
                    buff1.Append(", " + s.Trim().Replace(" _", " ") + " = " + (_defines.Count != splitted.Length ? _defines[0] : _defines[i]));
                    i++;
                }

                foreach (string s in splitted)
                {
                    // Removing size_t leaves the indented field name, which becomes an initializer
                    // taking the parameter of the same name without its underscore.
                    string aux = s.Replace("size_t", string.Empty);
                    if (!string.IsNullOrEmpty(aux))
                    {
                        buff.AppendLine(",");
                        buff.Append(aux + "(" + aux.Trim().Trim(new char[]{'_'}) + ")");
                    }
                }
            }
            func = string.Format(CultureInfo.InvariantCulture, "\tC{0}::C{0}(const void * model{1}) :", name, paramsAux.ToString());
            root.AppendLine(func);
            // data is copy-initialized from the memory model points to, reinterpreted as the
            // struct, so model must point at a complete struct of this layout.
            func = string.Format(CultureInfo.InvariantCulture, "\t\tdata(*reinterpret_cast<const struct {0} *>(model))", name);
            root.Append(func);
            root.Append(buff.ToString());
            root.AppendLine();
            root.AppendLine("\t{");
            root.AppendLine("\t}" + Environment.NewLine);

            // paramsAux is replaced rather than appended to, so the plain parameter list used
            // above does not stay in front of the defaulted one.
            paramsAux.Remove(0, paramsAux.Length);
            paramsAux.Append(buff1.ToString());            
        }

        /// <summary>
        /// Names the repeat or data-line counter of the frame at path after the frames it lies in,
        /// so same-named frames under different parents ("data.boreIn.steps", "data.refine.steps")
        /// get their own counters ("boreIn_steps", "refine_steps"). Repeat indexes are left out.
        /// </summary>
        private static string CounterName(string path)
        {
            // For example, "data.boreIn[boreInIdx].steps" keeps the text after the first dot,
            // "boreIn[boreInIdx].steps". Dropping the bracketed index gives "boreIn.steps", and
            // turning dots into underscores gives "boreIn_steps", so all outer repeats share one
            // counter.
            return Regex.Replace(path.Substring(path.IndexOf('.') + 1), @"\[\w+\]", string.Empty).Replace('.', '_');
        }

        /// <summary>
        /// Lower-cases only the first character; for example, BoreIn gives boreIn. An empty string
        /// makes Substring throw.
        /// </summary>
        private static string ToCamelCase(string str)
        {
            string rst = str.Substring(0, 1).ToLowerInvariant();
            return rst + str.Remove(0, 1);
        }

        /// <summary>
        /// Returns groups of sibling names whose frames have identical shape strings. Each list
        /// starts with the first-seen member, and children with no match appear in no group.
        /// </summary>
        private static List<List<string>> GetSimilarFrames(Kernel.Message.Composite model)
        {
            Dictionary<string, List<string>> notOrdered = new Dictionary<string, List<string>>();

            // Every later sibling is grouped under the first earlier sibling of the same shape, so
            // with siblings A, B, C of one shape the result is a single group [A, B, C]. Siblings
            // of different kinds, fields or children are never grouped.
            for (int i = 0; i < model.Count; i++)
            {
                for (int j = i + 1; j < model.Count; j++)
                {
                    string iName = model[i].Properties["Name"].ToString();
                    string jName = model[j].Properties["Name"].ToString();

                    // Shapes compare kind, property keys and value types, repeat count, children
                    // and columns, so only interchangeable frames are merged.
                    if (GetShape(model[i]) != GetShape(model[j]))
                    {
                        continue;
                    }

                    try 
                    {
                        // If jName already sits in some group, the throw jumps to the empty catch
                        // and the pair is skipped, so a name joins at most one group.
                        foreach (string key in notOrdered.Keys)
                        {
                            if (notOrdered[key].Contains(jName))
                            {
                                throw new InvalidModelException();
                            }
                        }

                        // A group keyed by iName is created only on its first match.
                        if (!notOrdered.ContainsKey(iName))
                        {
                            notOrdered.Add(iName, new List<string>());
                        }
                        notOrdered[iName].Add(jName);
                    }
                    catch { }
                }
            }

            // Flattens each entry into a list headed by its key; for example, key BoreIn with
            // MeltDown and Refine gives [BoreIn, MeltDown, Refine].
            List<List<string>> listNames = new List<List<string>>();
            foreach (string key in notOrdered.Keys)
            {
                List<string> tmp = new List<string>();
                tmp.Add(key);
                foreach (string nameItem in notOrdered[key])
                {
                    tmp.Add(nameItem);
                }
                listNames.Add(tmp);
            }

            return listNames;
        }

        /// <summary>
        /// Builds a structural signature of a frame that leaves out its own Name but includes its
        /// children's names. For example, a Collection whose only property is Name and which has
        /// one double column Flow gives "Collection(Flow:Double;)".
        /// </summary>
        private static string GetShape(Kernel.Message.FrameBase frame)
        {
            StringBuilder shape = new StringBuilder(frame.GetType().Name + "(");
            foreach (string key in frame.Properties.Keys)
            {
                if (key != "Name")
                {
                    // Property values contribute only their type, so frames with different default
                    // values still match.
                    shape.Append(key + ":" + frame.Properties[key].GetType().Name + ";");
                }
            }
            if (frame.Properties.ContainsKey("REPEATABLE"))
            {
                // REPEATABLE already appears as a key with its type. Its value is added here so
                // frames repeated a different number of times do not match.
                shape.Append("#" + frame.Properties["REPEATABLE"] + ";");
            }
            Kernel.Message.Composite c = frame as Kernel.Message.Composite;
            if (c != null)
            {
                foreach (Kernel.Message.FrameBase f in c)
                {
                    // Children contribute their names as well as their shapes, so grouped frames
                    // must have children with the same names.
                    shape.Append(f.Properties["Name"] + "=" + GetShape(f) + ";");
                }
            }
            Kernel.Message.Table t = frame as Kernel.Message.Table;
            if (t != null)
            {
                foreach (Kernel.Message.Column col in t.Columns)
                {
                    shape.Append(col.Name + ":" + col.Type.Name + ";");
                }
            }
            Kernel.Message.Collection coll = frame as Kernel.Message.Collection;
            if (coll != null)
            {
                foreach (Kernel.Message.Column col in coll.Columns)
                {
                    shape.Append(col.Name + ":" + col.Type.Name + ";");
                }
            }
            return shape.Append(")").ToString();
        }

        /// <summary>
        /// Names the struct type shared by a group. Two fixed sets of names map to fixed type
        /// names; otherwise the longest common substring of all names is used, so Lance1, Lance2
        /// and Lance3 give Lance. A result shorter than two characters gives Generic. The group
        /// must hold at least two names, which GetSimilarFrames ensures.
        /// </summary>
        private static string GetCommonName(List<string> names)
        {
            // A fixed set matches when the group contains all three of its names, even if the
            // group holds other names too.
            if (names.Contains("BoreIn") && names.Contains("MeltDown") && names.Contains("Refine"))
            {
                return "Stage";
            }
            if (names.Contains("Furnace") && names.Contains("Reactor") && names.Contains("Substation"))
            {
                return "Transformer";
            }

            // The running common substring is compared with each later name in turn, so the result
            // occurs in every name.
            string substr = GetCommonSubstring(names[0], names[1]);
            for (int i = 2; i < names.Count; i++)
            {
                substr = GetCommonSubstring(substr, names[i]);
            }
            if (substr.Length < 2)
            {
                return "Generic";
            }
            return substr;
        }

        // Given two strings str1 and str2 of size m and n respectively, the function returns the common substring of maximum length
        private static string GetCommonSubstring(string str1, string str2)
        {
            if (string.IsNullOrEmpty(str1) || string.IsNullOrEmpty(str2))
            {
                return string.Empty;
            }

            // length[i, j] is the length of the common run ending at str1[i] and str2[j].
            int[,] length = new int[str1.Length, str2.Length];
            int max = 0;                       
            int substringStart = 0;                 
           
            StringBuilder builder = new StringBuilder();

            for (int i = 0; i < str1.Length; i++)
            {
                for (int j = 0; j < str2.Length; j++)
                {
                    if (str1[i] != str2[j])
                    {
                        length[i, j] = 0;
                    }
                    else
                    {
                        if (i == 0 || j == 0)
                        {
                            length[i, j] = 1;
                        }
                        else
                        {
                            // This extends the diagonal run; for example, for FlowA and FlowB the
                            // cells (0,0) to (3,3) hold 1 to 4, giving Flow.
                            length[i, j] = 1 + length[i - 1, j - 1];
                        }

                        // Only a strictly longer run replaces the result, so among runs of equal
                        // length the first one found wins.
                        if (length[i, j] > max)
                        {
                            max = length[i, j];
                            int start = i - length[i, j] + 1;
                            // If the new longest run starts where the stored one does, it equals
                            // the stored text plus this character; otherwise the text is rebuilt
                            // from str1. substringStart begins at 0, so a first run starting at
                            // index 0 is appended directly.
                            if (substringStart == start)
                            {
                                builder.Append(str1[i]);
                            }
                            else
                            {
                                substringStart = start;
                                builder.Remove(0, builder.Length);
                                builder.Append(str1.Substring(substringStart, i + 1 - substringStart));
                            }
                        }
                    }
                }
            }

            return builder.ToString();
        }

		/// <summary>
		/// Holds the size macro names registered by BuildStruct, which the later passes search and
		/// BuildStructConstructor reads by position. It is static, so it is shared by all calls and
		/// cleared at the start of each GenerateCode.
		/// </summary>
		static List<string> _defines = new List<string>();
	}
}
