/*
 * Decodes fixed-size binary sample records, held back to back in one in-memory stream, into
 * per-variable arrays of doubles. Each sample is FieldsCount little-endian 16-bit words. A
 * variable's Position picks its word (Position / 100, 1-based) and optionally a bit (Position %
 * 100, 1-based, where 0 means the whole word). The static Load overloads read a word, then either
 * take one bit or sign-interpret the word and divide it by the divisor delegate. They convert
 * units when both managers are set and report each value to the compute delegate. The instance
 * GetValues, GetValue, Explode and enumerator members hand the shared stream, the virtual
 * GetDivisor and the managers to those overloads under _syncObj, because every overload moves the
 * stream position. Add appends another package's bytes, and CropRawData cuts out a sample range
 * for subclasses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using CommonUtilities.Misc;
using CommonUtilities.UOM;
using Kernel.Message;

namespace Burners.LogPackage
{
    public abstract class BasePackage : IPackage
    {
        /// <summary>
        /// Returns the number a raw word is divided by for the named variable at the given absolute
        /// sample index; a divisor of 10 turns raw 250 into 25.0.
        /// </summary>
        public delegate double GetDivisorDelegate(string name, long sample);

        /// <summary>
        /// Receives each decoded value after division and unit conversion; depending on the
        /// overload, idx is either the absolute sample index or the slot within the returned array.
        /// </summary>
        public delegate void ComputeValueDelegate(string name, long idx, object value);

        /// <summary>
        /// Guards _rawData: every decoding pass seeks the shared stream and reads from its
        /// position, so two unguarded readers would interleave seeks and read the wrong words.
        /// </summary>
        protected readonly object _syncObj = new object();

        protected int _version;

        protected PackageDefinition _definition;

        /// <summary>
        /// Holds all samples back to back, each 2 * FieldsCount bytes of little-endian 16-bit
        /// words, so sample n starts at byte n * 2 * FieldsCount.
        /// </summary>
        protected MemoryStream _rawData;

        /// <summary>
        /// Used together with _varsManager to convert values to a configured unit; no conversion
        /// happens unless both are set.
        /// </summary>
        protected UOMManager _uomManager;

        protected IVarsManager _varsManager;

        #region Constructors

        private BasePackage()
        {
        }

        /// <summary>
        /// rawData must be laid out as whole samples of FieldsCount words; the bytes are copied
        /// into a new stream whose position ends at the end, which is harmless because every read
        /// seeks first.
        /// </summary>
        public BasePackage(int version, PackageDefinition definition, byte[] rawData)
        {
            _version = version;
            _definition = definition;
            _rawData = new MemoryStream();

            _rawData.Write(rawData, 0, rawData.Length);
        }

        public BasePackage(int version, PackageDefinition definition, ushort[] data)
        {
            _version = version;
            _definition = definition;
            _rawData = new MemoryStream();

            // BinaryWriter writes each word little-endian in 2 bytes, the layout the readers
            // expect; the writer is not disposed, since disposing it would close _rawData.
            BinaryWriter bw = new BinaryWriter(_rawData);
            foreach (ushort var in data)
            {
                bw.Write(var);
            }
        }

        public BasePackage(Composite model)
        {
            // Every required entry is checked before any field is set, so a bad model throws
            // ArgumentNullException or ArgumentException and builds nothing.
            if (model == null)
            {
                throw new ArgumentNullException("model is null.");
            }
            if (!model.Properties.ContainsKey("Version"))
            {
                throw new ArgumentException("Version property did not found in model.");
            }
            if (!model.Properties.ContainsKey("Definition"))
            {
                throw new ArgumentException("Definition property did not found in model.");
            }
            if (!model.ContainsKey("RawData"))
            {
                throw new ArgumentException("RawData did not found in model.");
            }
            _version = (int)model.Properties["Version"];
            var xml = (string)model.Properties["Definition"];
            var data = model["RawData"] as Binary;
            // The definition is built from the stored XML, using the XPath that selects field
            // elements under objects whose logged attribute is 'y'.
            _definition = new PackageDefinition(xml, "//object[@logged='y']/field");
            _rawData = new MemoryStream();
            _rawData.Write(data.Memory, 0, data.Memory.Length);
        }

        /// <summary>
        /// Builds a new PackageDefinition from pack's definition and writes pack's RawData bytes
        /// into a new stream of its own.
        /// </summary>
        public BasePackage(IPackage pack)
        {
            _version = pack.Version;
            _definition = new PackageDefinition(pack.Definition);
            _rawData = new MemoryStream();
            _rawData.Write(pack.RawData, 0, pack.RawData.Length);
        }
        #endregion

        #region Load methods
        /// <summary>
        /// Decodes one whole sample by reading its words in order, without seeking per variable, so
        /// the definition's variable order must follow the word order. A word whose variable has a
        /// nonzero bit number fills 16 consecutive result slots, and any other word yields one
        /// value. Flag values are not passed to computeDelegate here; value slots are, together
        /// with the absolute sample index.
        /// </summary>
        public static double[] Load(PackageDefinition definition, MemoryStream stream, long idx,
            GetDivisorDelegate divisorDelegate, UOMManager uomManager, IVarsManager varsManager,
            ComputeValueDelegate computeDelegate = null)
        {
            BinaryReader br = new BinaryReader(stream);

            // One slot per variable, in definition.VariablesName order.
            double[] vals = new double[definition.Count];

            // Bytes per sample, two per 16-bit word: 5 fields give 10 bytes, so sample 3 starts at
            // byte 30.
            int fieldSize = 2;
            fieldSize *= definition.FieldsCount;

            long streamIndex = idx * fieldSize;
            stream.Position = streamIndex;

            string[] names = definition.VariablesName;
            // ixname advances inside the body, by 16 after a flag word and by 1 otherwise, because
            // one word can carry several variables.
            for (int ixname = 0; ixname < definition.Count; )
            {
                string varname = names[ixname];

                VariableInfo varInfo = definition[varname];

                // Position % 100 is the 1-based bit number: Position 305 gives bit 5, stored as 4
                // after the shift below, while Position 300 gives 0, a whole-word value.
                byte bitNum = Convert.ToByte(varInfo.Position % 100);
                bool isBitWise = bitNum > 0;
                bitNum = isBitWise ? Convert.ToByte(bitNum - 1) : bitNum; //Décalage 0-base

                double val = 0;
                ushort rawVal = 0;
                try
                {
                    // A read past the end throws EndOfStreamException; the catch logs it to the
                    // Windows event log and stores 0, so a short stream yields zeros rather than
                    // an exception.
                    rawVal = br.ReadUInt16();
                }
                catch (Exception ex)
                {
                    rawVal = 0;
                    Diagnostics.WriteEventToWindowsLog("Package Error reading var[" + varname + "] stream: " +
                                                       ex.StackTrace,
                        EventLogEntryType.Error);
                }

                if (isBitWise)
                {
                    // Bit x of the word goes to slot ixname + x, least significant bit first; raw
                    // 0x0005 sets the first and third flags to 1.
                    for (int x = 0; x < 16; x++)
                    {
                        val = ((rawVal >> x) & 1) == 1 ? 1 : 0;
                        vals[ixname] = val;
                        ixname++;
                    }
                }
                else
                {
                    // The divisor is requested per variable and absolute sample, so an override of
                    // GetDivisor can change scaling from one sample to the next.
                    double divisor = divisorDelegate(varname, idx);

                    // Any type other than ushort or uint is read as signed 16-bit: raw 65336
                    // becomes -200, which gives -20.0 with divisor 10, while an unsigned type
                    // keeps 65336 / 10 = 6533.6.
                    if (varInfo.DataType != "ushort" && varInfo.DataType != "uint")
                    {
                        // Si el valor era negativo, el valor ingresado tuvo overflow. Se le restan los
                        // 65536 del rango para obtener el valor original.
                        short tmp = unchecked((short)rawVal);
                        val = tmp / divisor;
                    }
                    else
                    {
                        val = rawVal / divisor;
                    }

                    // if the UOMManager was passed and the variable was on the variables configuration
                    // then we convert to the configuated unit
                    if (uomManager != null && varsManager != null)
                    {
                        IVarConfigurable varconfig = varsManager.GetByPath(varname);
                        // Conversion runs only when the variable is configured, both unit names
                        // are known to the manager and the two differ; otherwise the scaled value
                        // stays in the definition's unit.
                        if (varconfig != null
                            && uomManager.Exist(varInfo.Units)
                            && uomManager.Exist(varconfig.Units)
                            && varInfo.Units != varconfig.Units)
                        {
                            val = uomManager.Convert(val, varInfo.Units, varconfig.Units);
                        }
                    }
                    vals[ixname] = val;
                    if (computeDelegate != null)
                    {
                        computeDelegate(varname, idx, val);
                    }
                    ixname++;
                }
            }
            return vals;
        }

        /// <summary>
        /// Load data from stream. The stream must be a valid package. This method is thread-safe.
        /// </summary>
        /// <param name="definition">The definition of the package.</param>
        /// <param name="stream">Stream contains the data.</param>
        /// <param name="samples">Samples no load.</param>
        /// <returns>All readed values.</returns>
        public static Dictionary<string, double[]> Load(PackageDefinition definition,
            MemoryStream stream, string[] names,
            long[] samples,
            GetDivisorDelegate divisorDelegate,
            UOMManager uomManager, IVarsManager varsManager,
            ComputeValueDelegate computeDelegate = null)
        {
            BinaryReader br = new BinaryReader(stream);

            Dictionary<string, double[]> vals = new Dictionary<string, double[]>();
            VariableInfo[] varsInfo = new VariableInfo[names.Length];

            for (int x = 0; x < names.Length; x++)
            {
                // Dictionary.Add throws ArgumentException on a repeated name, so names must be
                // distinct here; each array has one slot per requested sample.
                vals.Add(names[x], new double[samples.Length]);
                varsInfo[x] = definition.GetVariable(names[x]);
            }

            int fieldSize = 2;
            fieldSize *= definition.FieldsCount;
            int currsample = 0;
            // Samples may come in any order and may repeat; result slot currsample follows the
            // order of samples, not the sample index.
            foreach (long index in samples)
            {
                long streamIndex = index * fieldSize;
                stream.Position = streamIndex;

                foreach (VariableInfo varInfo in varsInfo)
                {
                    int bitPos = varInfo.Position;
                    // A negative Position is treated as a name missing from the definition and
                    // aborts the whole call.
                    if (bitPos < 0)
                    {
                        throw new ArgumentException("Variable {" + varInfo.Name +
                                                    "} is not defined in package definition.");
                    }
                    // Position / 100 is the 1-based word number within the sample: Position 305 is
                    // word 3, at byte offset (3 - 1) * 2 = 4 from the sample start.
                    int bitsMod = (bitPos / 100);
                    bitsMod--;

                    byte bitNum = Convert.ToByte(bitPos % 100);
                    bool isBitWise = bitNum > 0;
                    bitNum = isBitWise ? Convert.ToByte(bitNum - 1) : bitNum; //Décalage 0-base

                    // Seeks separately for each variable, so names can be read in any order and
                    // flags need not come in groups of 16.
                    stream.Position = streamIndex + (bitsMod * 2);
                    double val = 0;
                    ushort rawVal = 0;
                    try
                    {
                        rawVal = br.ReadUInt16();
                    }
                    catch (Exception ex)
                    {
                        rawVal = 0;
                        Diagnostics.WriteEventToWindowsLog("Package Error reading " + varInfo.Name +
                                                           " on stream: " +
                                                           ex.StackTrace,
                            EventLogEntryType.Error);
                    }

                    if (isBitWise)
                    {
                        // Only the one bit is tested: raw 0x0010 with Position 305 (bit index 4)
                        // gives 1.
                        val = ((rawVal >> bitNum) & 1) == 1 ? 1 : 0;
                        vals[varInfo.Name][currsample] = val;
                        if (computeDelegate != null)
                        {
                            // Both flags and values reach computeDelegate here, indexed by their
                            // slot in samples, while the divisor delegate gets the absolute index.
                            computeDelegate(varInfo.Name, currsample, val);
                        }
                    }
                    else
                    {
                        double divisor = divisorDelegate(varInfo.Name, index);
                        if (varInfo.DataType != "ushort" && varInfo.DataType != "uint")
                        {
                            // Si el valor era negativo, el valor ingresado tuvo overflow. Se le restan los
                            // 65536 del rango para obtener el valor original.
                            short tmp = unchecked((short)rawVal);
                            val = tmp / divisor;
                        }
                        else
                        {
                            val = rawVal / divisor;
                        }

                        // if the UOMManager was passed and the variable was on the variables configuration
                        // then we convert to the configuated unit
                        if (uomManager != null && varsManager != null)
                        {
                            IVarConfigurable varconfig = varsManager.GetByPath(varInfo.Name);
                            if (varconfig != null
                                && uomManager.Exist(varInfo.Units)
                                && uomManager.Exist(varconfig.Units)
                                && varInfo.Units != varconfig.Units)
                            {
                                val = uomManager.Convert(val, varInfo.Units, varconfig.Units);
                            }
                        }
                        vals[varInfo.Name][currsample] = val;
                        if (computeDelegate != null)
                        {
                            computeDelegate(varInfo.Name, currsample, val);
                        }
                    }
                }
                currsample++;
            }
            return vals;
        }

        /// <summary>
        /// Reads one variable from sample from onward, stepping one sample size per read, until
        /// length values are filled or the next word starts at or past the stream end; unfilled
        /// slots stay 0. The divisor gets the absolute sample indexPos + from, and computeDelegate
        /// gets the slot indexPos.
        /// </summary>
        public static double[] Load(PackageDefinition definition, string name, MemoryStream stream, long from, long to,
            GetDivisorDelegate divisorDelegate, UOMManager uomManager, IVarsManager varsManager,
            ComputeValueDelegate computeDelegate = null)
        {
            VariableInfo varInfo = definition[name];
            BinaryReader br = new BinaryReader(stream);

            // length counts both ends: from 2 and to 4 give 3 slots.
            long length = GetLenght(from, to);

            int fieldSize = 2;
            fieldSize *= definition.FieldsCount;

            int bitPos = varInfo.Position;
            if (bitPos < 0)
            {
                throw new ArgumentException("Variable {" + name +
                                            "} is not defined in package definition.");
            }
            byte bitNum = Convert.ToByte(bitPos % 100);
            bool isBitWise = bitNum > 0;
            bitNum = isBitWise ? Convert.ToByte(bitNum - 1) : bitNum; //Décalage 0-base

            int bitsMod = (bitPos / 100);
            bitsMod--; //Décalage 0-base

            // With 5 fields, from 2 and Position 300, streamIndex is 20 and the first read is at
            // 20 + 4 = 24, then 34 and 44.
            long streamIndex = from * fieldSize;
            long varPosIndex = streamIndex + (bitsMod * 2);

            long indexPos = 0;
            double[] vals = new double[length];
            try
            {
                // Stops before a read that would start at or past the end; a sample cut short
                // mid-word still fails in ReadUInt16, which logs and stores 0.
                while (varPosIndex < stream.Length) //posible to read
                {
                    stream.Position = varPosIndex;

                    double val = 0;
                    ushort rawVal = 0;
                    try
                    {
                        rawVal = br.ReadUInt16();
                    }
                    catch (Exception ex)
                    {
                        rawVal = 0;
                        Diagnostics.WriteEventToWindowsLog("Package Error reading " + name + " on stream: " +
                                                           ex.StackTrace,
                            EventLogEntryType.Error);
                    }

                    if (isBitWise)
                    {
                        // Shift and mask leave 0 or 1; in this overload, flags also reach
                        // computeDelegate.
                        val = (rawVal >> bitNum) & 1;
                        val = val == 1 ? 1 : 0;
                    }
                    else
                    {
                        double divisor = divisorDelegate(name, indexPos + from);
                        if (varInfo.DataType != "ushort" && varInfo.DataType != "uint")
                        {
                            // Si el valor era negativo, el valor ingresado tuvo overflow. Se le restan los
                            // 65536 del rango para obtener el valor original.
                            short tmp = unchecked((short)rawVal);
                            val = tmp / divisor;
                        }
                        else
                        {
                            val = rawVal / divisor;
                        }

                        // if the UOMManager was passed and the variable was on the variables configuration
                        // then we convert to the configuated unit
                        if (uomManager != null && varsManager != null)
                        {
                            IVarConfigurable varconfig = varsManager.GetByPath(name);
                            if (varconfig != null
                                && uomManager.Exist(varInfo.Units)
                                && uomManager.Exist(varconfig.Units)
                                && varInfo.Units != varconfig.Units)
                            {
                                val = uomManager.Convert(val, varInfo.Units, varconfig.Units);
                            }
                        }
                    }

                    vals[indexPos] = val;
                    if (computeDelegate != null)
                    {
                        computeDelegate(name, indexPos, val);
                    }

                    // Moves to the same word in the next sample; the pre-incremented check ends
                    // the loop once length slots are written.
                    varPosIndex += fieldSize;
                    if (++indexPos >= length)
                    {
                        break;
                    }
                }
            }
            catch
            {
                throw;
            }
            return vals;
        }

        /// <summary>
        /// Reads the listed variables for every sample from from through to, seeking per variable
        /// as the sample-list overload does. If from exceeds to, the loop never runs and the arrays
        /// come back zero-filled. Flags are stored but not passed to computeDelegate; values are
        /// passed with their slot currsample.
        /// </summary>
        public static Dictionary<string, double[]> Load(PackageDefinition definition,
            MemoryStream stream, string[] names,
            long from, long to,
            GetDivisorDelegate divisorDelegate,
            UOMManager uomManager, IVarsManager varsManager,
            ComputeValueDelegate computeDelegate = null)
        {
            BinaryReader br = new BinaryReader(stream);

            long length = GetLenght(from, to);

            VariableInfo[] varsInfo = new VariableInfo[names.Length];
            Dictionary<string, double[]> vals = new Dictionary<string, double[]>();

            int fieldSize = 2;
            fieldSize *= definition.FieldsCount;

            for (int x = 0; x < names.Length; x++)
            {
                // A repeated name reuses one array and both passes write the same slots, so
                // duplicates do not throw here, unlike in the sample-list overload.
                if (!vals.ContainsKey(names[x]))
                {
                    vals.Add(names[x], new double[length]);
                }
                varsInfo[x] = definition.GetVariable(names[x]);
            }

            try
            {
                int currsample = 0;
                for (long index = from; index <= to; index++)
                {
                    // Words past the stream end are not skipped here; each such read logs an event
                    // and stores 0.
                    long streamIndex = index * fieldSize;
                    foreach (VariableInfo varInfo in varsInfo)
                    {
                        int bitPos = varInfo.Position;
                        if (bitPos < 0)
                        {
                            throw new ArgumentException("Variable {" + varInfo.Name + "} is not defined in package definition.");
                        }

                        int bitsMod = (bitPos / 100);
                        bitsMod--; //ciclos inician en cero
                        byte bitNum = Convert.ToByte(bitPos % 100);
                        bool isBitWise = bitNum > 0;
                        bitNum = isBitWise ? Convert.ToByte(bitNum - 1) : bitNum; //Décalage 0-base

                        stream.Position = streamIndex + (bitsMod * 2);

                        double val = 0;
                        ushort rawVal = 0;
                        try
                        {
                            rawVal = br.ReadUInt16();
                        }
                        catch (Exception ex)
                        {
                            rawVal = 0;
                            Diagnostics.WriteEventToWindowsLog("Package Error reading " + varInfo.Name +
                                                               " on stream: " +
                                                               ex.StackTrace,
                                EventLogEntryType.Error);
                        }
                        if (isBitWise)
                        {
                            val = (rawVal >> bitNum) & 1;
                            val = val == 1 ? 1 : 0;
                            vals[varInfo.Name][currsample] = val;
                        }
                        else
                        {
                            double divisor = divisorDelegate(varInfo.Name, index);
                            if (varInfo.DataType != "ushort" && varInfo.DataType != "uint")
                            {
                                // Si el valor era negativo, el valor ingresado tuvo overflow. Se le restan los
                                // 65536 del rango para obtener el valor original.
                                short tmp = unchecked((short)rawVal);
                                val = tmp / divisor;
                            }
                            else
                            {
                                val = rawVal / divisor;
                            }

                            // if the UOMManager was passed and the variable was on the variables configuration
                            // then we convert to the configuated unit
                            if (uomManager != null && varsManager != null)
                            {
                                IVarConfigurable varconfig = varsManager.GetByPath(varInfo.Name);
                                if (varconfig != null
                                    && uomManager.Exist(varInfo.Units)
                                    && uomManager.Exist(varconfig.Units)
                                    && varInfo.Units != varconfig.Units)
                                {
                                    val = uomManager.Convert(val, varInfo.Units, varconfig.Units);
                                }
                            }
                            vals[varInfo.Name][currsample] = val;
                            if (computeDelegate != null)
                            {
                                computeDelegate(varInfo.Name, currsample, val);
                            }
                        }
                    }
                    currsample++;
                }
            }
            catch
            {
                throw;
            }
            return vals;
        }

        /// <summary>
        /// Decodes every variable over a sample range by reading words strictly in order from the
        /// first sample, as the single-sample sequential overload does. varIndex walks definition
        /// order and wraps to the next sample when it reaches definition.Count. The words consumed
        /// per sample (one per value, one per 16 flags) must therefore equal FieldsCount for later
        /// samples to line up. Reading stops at the stream end or once length samples are complete.
        /// </summary>
        public static Dictionary<string, double[]> Load(PackageDefinition definition, MemoryStream stream, long from,
            long to,
            GetDivisorDelegate divisorDelegate, UOMManager uomManager, IVarsManager varsManager,
            ComputeValueDelegate computeDelegate = null)
        {
            BinaryReader br = new BinaryReader(stream);

            long length = GetLenght(from, to);

            Dictionary<string, double[]> vals = new Dictionary<string, double[]>();

            int fieldSize = 2;
            fieldSize *= definition.FieldsCount;

            long streamIndex = from * fieldSize;

            long varPosIndex = streamIndex;
            int varIndex = 0;
            int sampleIndex = 0;
            // Dictionary.Add below throws on a repeated variable name in the definition.
            VariableInfo[] varsInfo = new VariableInfo[definition.Count];
            int i = -1;
            foreach (string varName in definition.VariablesName)
            {
                varsInfo[++i] = definition[varName];
                vals.Add(varName, new double[length]);
            }

            try
            {
                stream.Position = varPosIndex;

                while (stream.Position < stream.Length) //posible to read
                {
                    double val = 0;
                    ushort rawVal = 0;

                    VariableInfo varInfo = varsInfo[varIndex];

                    try
                    {
                        rawVal = br.ReadUInt16();
                    }
                    catch (Exception ex)
                    {
                        rawVal = 0;
                        Diagnostics.WriteEventToWindowsLog(
                            "Package Error reading var[" + varIndex + "] on stream: " + ex.StackTrace,
                            EventLogEntryType.Error);
                    }

                    int bitPos = varInfo.Position;
                    // Only the bit part of Position matters here; the word part is ignored because
                    // words are read in sequence.
                    byte bitNum = Convert.ToByte(bitPos % 100);
                    bool isBitWise = bitNum > 0;
                    if (isBitWise)
                    {
                        for (int x = 0; x < 16; x++)
                        {
                            val = ((rawVal >> x) & 1) == 1 ? 1 : 0;
                            // Bit x goes to the x-th flag variable of this word, in definition
                            // order.
                            vals[varsInfo[varIndex].Name][sampleIndex] = val;
                            varIndex++;
                        }
                    }
                    else
                    {
                        // sampleIndex + from is the absolute sample passed to the divisor;
                        // computeDelegate gets sampleIndex.
                        double divisor = divisorDelegate(varInfo.Name, sampleIndex + from);
                        if (varInfo.DataType != "ushort" && varInfo.DataType != "uint")
                        {
                            // Si el valor era negativo, el valor ingresado tuvo overflow. Se le restan los
                            // 65536 del rango para obtener el valor original.
                            short tmp = unchecked((short)rawVal);
                            val = tmp / divisor;
                        }
                        else
                        {
                            val = rawVal / divisor;
                        }

                        // if the UOMManager was passed and the variable was on the variables configuration
                        // then we convert to the configuated unit
                        if (uomManager != null && varsManager != null)
                        {
                            IVarConfigurable varconfig = varsManager.GetByPath(varInfo.Name);
                            if (varconfig != null
                                && uomManager.Exist(varInfo.Units)
                                && uomManager.Exist(varconfig.Units)
                                && varInfo.Units != varconfig.Units)
                            {
                                val = uomManager.Convert(val, varInfo.Units, varconfig.Units);
                            }
                        }
                        vals[varInfo.Name][sampleIndex] = val;
                        if (computeDelegate != null)
                        {
                            computeDelegate(varInfo.Name, sampleIndex, val);
                        }
                        varIndex++;
                    }

                    // With two value variables and one flag word, definition.Count is 18; three
                    // reads bring varIndex from 0 to 18, which starts the next sample.
                    if (varIndex == definition.Count)
                    {
                        sampleIndex++;
                        varIndex = 0;
                    }
                    // Checked after the wrap, so the loop ends right after the last requested
                    // sample is complete.
                    if (sampleIndex >= length)
                    {
                        break;
                    }
                }
            }
            catch
            {
                throw;
            }
            return vals;
        }

        protected Dictionary<string, double[]> Load(PackageDefinition definition, MemoryStream stream, long[] samples,
            ComputeValueDelegate computeDelegate = null)
        {
            lock (_syncObj)
            {
                // names come from definition.VariablesName, so the per-variable seeking overload
                // decodes every variable at each listed index; an index past the end gives logged
                // zeros.
                return Load(definition, stream, definition.VariablesName, samples, new GetDivisorDelegate(GetDivisor), UOMManager, VarsManager,
                    computeDelegate);
            }
        }

        protected double[] Load(PackageDefinition definition, string name, MemoryStream stream,
            ComputeValueDelegate computeDelegate = null)
        {
            // Checked before locking, so an unknown name fails with ArgumentException instead of
            // reaching the static overload.
            if (!definition.Contains(name))
            {
                throw new ArgumentException(name + " is not defined in the given Package Definition.");
            }
            lock (_syncObj)
            {
                // Covers every stored sample, 0 through TotalSamples - 1; with no samples this is
                // GetLenght(0, -1), which is 1, so a single zero slot comes back.
                return Load(definition, name, stream, 0, TotalSamples - 1, new GetDivisorDelegate(GetDivisor),
                    UOMManager, VarsManager, computeDelegate);
            }
        }

        protected Dictionary<string, double[]> Load(PackageDefinition definition, MemoryStream stream, string[] names,
            ComputeValueDelegate computeDelegate = null)
        {
            lock (_syncObj)
            {
                return Load(definition, stream, names, 0, TotalSamples - 1, new GetDivisorDelegate(GetDivisor),
                    UOMManager, VarsManager, computeDelegate);
            }
        }

        protected Dictionary<string, double[]> Load(PackageDefinition definition, MemoryStream stream,
            ComputeValueDelegate computeDelegate = null)
        {
            lock (_syncObj)
            {
                return Load(definition, stream, 0, TotalSamples - 1, new GetDivisorDelegate(GetDivisor), UOMManager,
                    VarsManager,
                    computeDelegate);
            }
        }
        #endregion

        #region Protected

        /// <summary>
        /// Default scaling is one divisor per variable from the definition, the same for every
        /// sample; being virtual, it can be overridden to vary by sample.
        /// </summary>
        protected virtual double GetDivisor(string name, long sample)
        {
            return _definition.GetDivisor(name);
        }

        /// <summary>
        /// Counts samples in an inclusive range: (2, 4) gives 3 and (3, 3) gives 1. When from &gt;
        /// to, to takes from's value while from is unchanged, so len is 0 and the result is 1.
        /// </summary>
        protected static long GetLenght(long from, long to)
        {
            long temp = from;
            if (from > to)
            {
                temp = to;
                to = from;
            }
            else
            {
                from = temp;
            }
            long len = to - from;

            len = len == 0 ? 1 : len + 1;

            return len;
        }

        /// <summary>
        /// Returns a copy of the bytes for samples from through to: 5 fields and range (2, 4) read
        /// 30 bytes starting at byte 20. ReadBytes returns fewer bytes when the range runs past the
        /// end.
        /// </summary>
        protected virtual byte[] CropRawData(long from, long to)
        {
            long length = GetLenght(from, to);

            int fieldsize = 2 * Definition.FieldsCount;
            long streamIndex = fieldsize * from;
            long newLength = fieldsize * length;

            byte[] res = null;

            BinaryReader br = new BinaryReader(_rawData);
            // Antes de hacer el seek, guardar la posición actual
            long currentReadStreamPosition;

            // The save, seek, read and restore run under _syncObj, so a concurrent decode cannot
            // move the position in between.
            lock (_syncObj)
            {
                currentReadStreamPosition = _rawData.Position;

                _rawData.Position = streamIndex;
                res = br.ReadBytes((int)newLength);

                // Restoring the readed position
                _rawData.Position = currentReadStreamPosition;
            }

            return res;
        }
        #endregion

        /// <summary>
        /// Accepts only a definition whose XML text equals the current one, so callers can swap in
        /// another instance with the same layout; when none is set yet, any definition is accepted.
        /// </summary>
        public virtual void SetDefinition(PackageDefinition def)
        {
            if (_definition != null && !def.XmlDefinition.Equals(_definition.XmlDefinition))
            {
                throw new InvalidOperationException("The given package definition and self definition are not equal");
            }
            _definition = def;
        }

        #region Public properties

        public int Version
        {
            get { return _version; }
        }

        public PackageDefinition Definition
        {
            get { return _definition; }
        }

        public long TotalSamples
        {
            get
            {
                // A definition without fields gives 0 instead of dividing by zero.
                if (_definition.FieldsCount == 0)
                {
                    return 0;
                }
                // Integer division drops a trailing partial sample: 25 bytes with 5 fields give 2
                // samples.
                return _rawData.Length / (_definition.FieldsCount * 2);
            }
        }

        public byte[] RawData
        {
            get
            {
                // ToArray returns a copy taken under the lock, so changes to the returned array do
                // not reach the stored samples.
                lock (_syncObj)
                {
                    return _rawData.ToArray();
                }
            }
        }

        public UOMManager UOMManager
        {
            get { return _uomManager; }
            set { _uomManager = value; }
        }

        public IVarsManager VarsManager
        {
            get { return _varsManager; }
            set { _varsManager = value; }
        }

        #endregion

        public bool Contains(string name)
        {
            return _definition.Contains(name);
        }

        /// <summary>
        /// A one-sample range through the single-variable overload; an index past the stored
        /// samples leaves 0 in value[0].
        /// </summary>
        public double GetValue(string name, long idx)
        {
            lock (_syncObj)
            {
                var value = Load(_definition, name, _rawData, idx, idx, new GetDivisorDelegate(GetDivisor),
                    UOMManager, VarsManager);
                return value[0];
            }
        }

        /// <summary>
        /// Sequential decode of one sample, with slots in definition.VariablesName order.
        /// </summary>
        public double[] GetValues(long idx, ComputeValueDelegate computeDelegate = null)
        {
            lock (_syncObj)
            {
                return Load(_definition, _rawData, idx, new GetDivisorDelegate(GetDivisor), UOMManager, VarsManager,
                    computeDelegate);
            }
        }

        /// <summary>
        /// The lock is taken inside the protected Load overload, here and in the next overloads
        /// that call it.
        /// </summary>
        public double[] GetValues(string name, ComputeValueDelegate computeDelegate = null)
        {
            return Load(_definition, name, _rawData, computeDelegate);
        }

        /// <summary>
        /// from and to are absolute sample indexes, both included.
        /// </summary>
        public double[] GetValues(string name, long from, long to, ComputeValueDelegate computeDelegate = null)
        {
            lock (_syncObj)
            {
                return Load(_definition, name, _rawData, from, to, new GetDivisorDelegate(GetDivisor), UOMManager,
                    VarsManager, computeDelegate);
            }
        }

        public Dictionary<string, double[]> GetValues(long from, long to, ComputeValueDelegate computeDelegate = null)
        {
            lock (_syncObj)
            {
                return Load(_definition, _rawData, from, to, new GetDivisorDelegate(GetDivisor), UOMManager, VarsManager,
                    computeDelegate);
            }
        }

        public Dictionary<string, double[]> GetValues(string[] names, long from, long to,
            ComputeValueDelegate computeDelegate = null)
        {
            lock (_syncObj)
            {
                return Load(_definition, _rawData, names, from, to, new GetDivisorDelegate(GetDivisor), UOMManager,
                    VarsManager, computeDelegate);
            }
        }

        public Dictionary<string, double[]> GetValues(string[] names, ComputeValueDelegate computeDelegate = null)
        {
            return Load(_definition, _rawData, names, computeDelegate);
        }

        public Dictionary<string, double[]> GetValues(long[] indexes, ComputeValueDelegate computeDelegate = null)
        {
            return Load(_definition, _rawData, indexes, computeDelegate);
        }

        public Dictionary<string, double[]> GetValues(string[] names, long[] indexes,
            ComputeValueDelegate computeDelegate = null)
        {
            lock (_syncObj)
            {
                return Load(_definition, _rawData, names, indexes, new GetDivisorDelegate(GetDivisor), UOMManager,
                    VarsManager,
                    computeDelegate);
            }
        }

        /// <summary>
        /// The cast selects the all-variables overload; a bare null would match several Load
        /// overloads.
        /// </summary>
        public Dictionary<string, double[]> Explode()
        {
            return Load(_definition, _rawData, (ComputeValueDelegate)null);
        }

        /// <summary>
        /// Version and Definition.Equals are checked before locking, so a mismatched package leaves
        /// this one unchanged.
        /// </summary>
        public void Add(IPackage package)
        {
            if (package.Version != Version)
            {
                throw new ArgumentException("Could not add a package from a diferent version.");
            }
            if (!package.Definition.Equals(Definition))
            {
                throw new ArgumentException("Could not add a package with a diferent xml definition.");
            }

            lock (_syncObj)
            {
                // Position and length are saved so that a failed write can be rolled back and
                // readers see the same position afterwards.
                long oldPos = _rawData.Position;
                long oldLength = _rawData.Length;
                try
                {
                    byte[] data = package.RawData;
                    _rawData.Seek(0, SeekOrigin.End);
                    _rawData.Write(data, 0, data.Length);
                }
                catch (Exception ex)
                {
                    // A partial write is cut back by rebuilding the stream over the first
                    // oldLength bytes; a stream that became shorter is reported as corrupted with
                    // ApplicationException.
                    if (_rawData.Length > oldLength)
                    {
                        var buffer = _rawData.ToArray();
                        _rawData.Close();
                        _rawData.Dispose();
                        _rawData = new MemoryStream(buffer, 0, (int)oldLength);
                        throw new Exception("Add package operation fail.", ex);
                    }
                    if (_rawData.Length < oldLength)
                    {
                        throw new ApplicationException("Add package operation fail. Destination package corrupted.",
                            ex);
                    }
                    throw new Exception("Add package operation fail.", ex);
                }
                finally
                {
                    // Runs after success or rollback, on whichever stream _rawData then refers to.
                    _rawData.Position = oldPos;
                }
            }
        }

        /// <summary>
        /// The model is parsed into a temporary Package, whose RawData copy is appended through
        /// Add(IPackage) before the temporary is disposed.
        /// </summary>
        public void Add(Composite model)
        {
            using (Package pack = new Package(model))
            {
                Add(pack);
            }
        }

        bool disposed = false;

        public void Dispose()
        {
            // Dispose of the managed and unmanaged resources
            Dispose(true);

            // Tell the garbage collector that the object doesn't require any
            // cleanup when collected since Dispose was called explicitly.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the definition and the stream; later decoding seeks a closed stream and throws
        /// ObjectDisposedException.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    _definition.Dispose(); //definición del burner
                    _rawData.Close();
                    _rawData.Dispose();
                }
            }
        }

        /// <summary>
        /// Lazily yields one fully decoded column per variable, in definition order; each step
        /// locks separately and recomputes TotalSamples, so samples appended between steps appear
        /// in later columns.
        /// </summary>
        public IEnumerator<KeyValuePair<string, double[]>> GetEnumerator()
        {
            foreach (string varName in _definition.VariablesName)
            {
                yield return
                    new KeyValuePair<string, double[]>(varName,
                        Load(_definition, varName, _rawData, null));
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        /// <summary>
        /// Implementations return a new package holding samples from through to.
        /// </summary>
        public abstract IPackage GetPackage(long from, long to);

        public abstract object Clone();
    }
}
