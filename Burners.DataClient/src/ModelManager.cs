/*
 * Acts as the single access point between the WinForms UI and the HMI data model, which is a
 * Composite tree addressed by dotted paths. Displays register under their DataSourcePath in a
 * subject map and receive the current value at once. SetValue writes through KernelMessageUtils
 * and then pushes the value to that path's observers. Edits made in input controls flow back
 * through a preview handler that writes without notifying. Package loading copies package
 * variables into model paths. A dictionary of NCalc expressions, keyed by target path, is built
 * once, added to the chart series collections, and evaluated against package and model values so
 * its results can be written back into the model.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Burners.Data.Entities;
using Burners.Diagnostics;
using Burners.LogPackage;
using Burners.Model;
using Burners.Widgets.Data;

using Kernel.Message;

using LogProcessor.Core.Configuration;
using Burners.Data;

using NCalc;

using ZedGraph;


namespace Burners.DataClient
{
    /// <summary>
    /// Singleton: the constructor is private, and the only instance is the static one created at
    /// type initialisation.
    /// </summary>
    public sealed class ModelManager
    {
        /// <summary>
        /// Created eagerly with the class, so every caller shares one subject map, model reference
        /// and expression dictionary.
        /// </summary>
        public static ModelManager Instance { get { return _instance; } }

        /// <summary>
        /// Static and shared across the application; ReloadSeries fills it from the package
        /// definition, and expression paths are added to it by LoadExpressionSeries.
        /// </summary>
        public static SerieCollection Series { get { return _series; } }

        /// <summary>
        /// Filled the same way as Series but kept as a separate collection; the expression reload
        /// removes and re-adds expression series in both.
        /// </summary>
        public static SerieCollection CurrentHeatSeries { get { return _currentHeatSeries; } }

        /// <summary>
        /// Key: element path; Value: expression
        /// </summary>
        public Dictionary<string, Expression> Expressions { get { return _expressions; } }

        /// <summary>
        ///     Es el nombre con que se carga el MODELO del HMI.
        /// </summary>
        public Composite HmiModel
        {
            get { return _hmiModel; }
        }

        /// <summary>
        /// Read at each call by every getter and setter, so once ReplaceModel swaps the root, all
        /// later reads and writes go to the new Composite.
        /// </summary>
        private Composite _hmiModel = DataModel.HmiModel;
        /// <summary>
        /// Maps a DataSourcePath to the displays bound to it. An entry is created on the first
        /// subscription to a path and removed when its last observer unsubscribes, so a present key
        /// always has at least one observer.
        /// </summary>
        private Dictionary<string, ObserverCollection> _subjects = new Dictionary<string, ObserverCollection>();
        private List<string> _selectedPaths = new List<string>();
        private static ModelManager _instance = new ModelManager();

        private static SerieCollection _series = new SerieCollection();
        private static SerieCollection _currentHeatSeries = new SerieCollection();
        /// <summary>
        /// Key is the model path that receives the result. Built-in entries use
        /// "ExpressionVariables." or "OperationCosts." prefixes, and custom log-processor columns
        /// use "ExpressionVariables." plus the column name.
        /// </summary>
        private Dictionary<string, Expression> _expressions = new Dictionary<string, Expression>();

        #region Constructor
        private ModelManager()
        {

        }
        #endregion


        #region -- Métodos relacionados con bindings --

        /// <summary>
        /// Walks the control tree depth-first. The first IDataDisplay found on each branch is
        /// bound, and its own children are not visited. Controls that are neither displays nor
        /// parents are ignored.
        /// </summary>
        public void Subscribe(Control ctrl)
        {
            IDataDisplay display = ctrl as IDataDisplay;
            if (display != null)
            {
                Subscribe(display);
            }
            else if (ctrl.HasChildren)
            {
                foreach (Control c in ctrl.Controls)
                {
                    Subscribe(c);
                }
            }
        }

        /// <summary>
        /// A control that is also a display (an input, a LED, a ModelToolBar) is bound as a display,
        /// as Subscribe(Control) does; Unsubscribe<T> unbinds it the same way, even when it has children.
        /// </summary>
        public void Subscribe<T>(T ctrl) where T : Control, IDataDisplay
        {
            Subscribe((IDataDisplay)ctrl);
        }

        /// <summary>
        /// Each component is cast with "as", so non-display components become null, which
        /// Subscribe(IDataDisplay) ignores.
        /// </summary>
        public void Subscribe(IContainer  components)
        {
            if (components != null)
            {
                foreach (Component c in components.Components)
                {
                    Subscribe(c as IDataDisplay);
                }
            }
        }

        /// <summary>
        /// Registers the display, pushes the current model value into it, and for inputs hooks the
        /// edit event and picks a numeric type. Displays with a null or empty DataSourcePath are
        /// ignored. Subscribing the same display twice sets value_exists, so the value is refreshed
        /// but the handler is not attached a second time.
        /// </summary>
        public void Subscribe(IDataDisplay display)
        {
            if (display != null && !string.IsNullOrEmpty(display.DataSourcePath))
            {
                bool value_exists = false;

                lock (_subjects)
                {
                    if (!_subjects.ContainsKey(display.DataSourcePath))
                    {
                        _subjects.Add(display.DataSourcePath, new ObserverCollection());
                    }

                    // IMPORTANTE: Agregar el control para recibir notificaciones de cambio de valor desde el Kernel
                    if (!_subjects[display.DataSourcePath].Contains(display))
                    {
                        _subjects[display.DataSourcePath].Add(display);
                    }
                    else
                    {
                        value_exists = true;
                    }
                }


                // Stays as the boxed int 0 when GetValue throws. The failure is only logged, so a
                // NumericInput on a missing path still goes through the type detection below with
                // an Int32 value.
                object bindingValue = 0;
                try
                {
                    bindingValue = GetValue(display.DataSourcePath);

                    // NOTA: Si el display es nuevo, anulamos temporalmente
                    // la propiedad Smooth en NumericDisplay para mostrar
                    // el valor de inmediato
                    NumericDisplay numDisplay = display as NumericDisplay;
                    if (!value_exists && numDisplay != null && numDisplay.Smooth)
                    {
                        numDisplay.Smooth = false;
                        display.Value = bindingValue;
                        // Smooth is switched back on right after the first assignment, so only
                        // this initial value skips the smoothing.
                        numDisplay.Smooth = true;
                    }
                    else
                    {
                        display.Value = bindingValue;
                    }
                }
                catch (Exception ex)
                {
                    Burners.Diagnostics.Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.ModelManager", ex, false, true);
                }

                IDataInput input = display as IDataInput;
                if (input != null)
                {
                    // Cleared after the initial value is pushed, so binding never leaves an input
                    // marked as edited.
                    input.HasChange = false;

                    if (!value_exists)
                    {
                        // Attached only on the first subscription of this display;
                        // Unsubscribe(IDataDisplay) detaches the same handler.
                        input.PreviewInputValueUI += input_PreviewInputValueUI;

                        NumericInput numericInput = input as NumericInput;
                        if (numericInput != null)
                        {
                            // A null value gives a null type, and types not listed below (decimal,
                            // byte and others) match no branch, so in both cases NumericType keeps
                            // whatever the control already had.
                            Type bindingType = bindingValue == null ? null : bindingValue.GetType();



                            if (bindingType == typeof(double))
                            {
                                numericInput.NumericType = NumericType.Double;
                            }
                            else if (bindingType == typeof(int))
                            {
                                numericInput.NumericType = NumericType.Int32;
                            }
                            else if (bindingType == typeof(uint))
                            {
                                numericInput.NumericType = NumericType.UInt32;
                            }
                            else if (bindingType == typeof(short))
                            {
                                numericInput.NumericType = NumericType.Int16;
                            }
                            else if (bindingType == typeof(ushort))
                            {
                                numericInput.NumericType = NumericType.UInt16;
                            }
                            else if (bindingType == typeof(float))
                            {
                                numericInput.NumericType = NumericType.Single;
                            }
                            else if (bindingType == typeof(long))
                            {
                                numericInput.NumericType = NumericType.Int64;
                            }
                            else if (bindingType == typeof(ulong))
                            {
                                numericInput.NumericType = NumericType.UInt64;
                            }
                        }
                    }
                }

            }//if
        }

        /// <summary>
        /// Runs when the user commits a value in a bound input. It writes the value into the model
        /// with notifyObservers false, so bound displays are not pushed the new value. It then
        /// tells the path's observer collection whether the value read after the write differs from
        /// the one read before.
        /// </summary>
        void input_PreviewInputValueUI(IDataInput sender, PreviewInputValueUIEventArgs e)
        {
            try
            {
                object value = GetValue(sender.DataSourcePath);
                SetValue(sender.DataSourcePath, e.Value, false);
                object new_value = GetValue(sender.DataSourcePath);

                if (_subjects.ContainsKey(sender.DataSourcePath))
                {
                    _subjects[sender.DataSourcePath].NotifyHasChange(new_value != value);
                }
            }
            catch (PathNotFoundException ex)
            {
                Burners.Diagnostics.Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.ModelManager", ex, false, true);
            }
        }

        /// <summary>
        /// Binds displays through path templates: pathManager maps a display to a format string,
        /// and args fill its placeholders with the invariant culture. For example, the template
        /// "Burners.B{0}.GasCons" with args {1} becomes "Burners.B1.GasCons". Displays with no
        /// template are left unbound, and recursion follows the same rules as Subscribe(Control).
        /// </summary>
        public void Subscribe(Control ctrl, Dictionary<IDataDisplay, string> pathManager, params object[] args)
        {
            IDataDisplay display = ctrl as IDataDisplay;

            if (display != null)
            {
                // Se valida antes de mandar llamar al Subscribe original,
                // ya que si existe, se hará una sobrecarga y no sabremos cuál
                // llamar
                if (pathManager.ContainsKey(display))
                {
                    display.DataSourcePath =
                        string.Format(CultureInfo.InvariantCulture, pathManager[display], args);

                    Subscribe(display);
                }
            }
            else if (ctrl.HasChildren)
            {
                foreach (Control c in ctrl.Controls)
                {
                    Subscribe(c, pathManager, args);
                }
            }
        }

        /// <summary>
        /// Recurses through child controls and unbinds every data display it reaches, matching
        /// Subscribe(Control). The children of a data display are not visited.
        /// </summary>
        public void Unsubscribe(Control ctrl)
        {
            if (ctrl.HasChildren && !(ctrl is IDataDisplay))
            {
                foreach (Control c in ctrl.Controls)
                {
                    Unsubscribe(c);
                }
            }
            else
            {
                // A leaf control that is not a display arrives here as null and is ignored by
                // Unsubscribe(IDataDisplay).
                Unsubscribe(ctrl as IDataDisplay);
            }
        }

        public void Unsubscribe<T>(T ctrl) where T : Control, IDataDisplay
        {
            Unsubscribe((IDataDisplay)ctrl);
        }

        public void Unsubscribe(IContainer components)
        {
            if (components != null)
            {
                foreach (Component c in components.Components)
                {
                    Unsubscribe(c as IDataDisplay);
                }
            }
        }

        public void Unsubscribe(IDataDisplay display)
        {
            // A display whose path was never registered is ignored, so unsubscribing twice does
            // nothing.
            if (display != null && _subjects.ContainsKey(display.DataSourcePath))
            {
                lock (_subjects)
                {
                    _subjects[display.DataSourcePath].Remove(display);

                    // Dropping the empty entry keeps the rule that every key has observers, so
                    // NotifyObservers and ForceNotifyChilds skip the path afterwards.
                    if (_subjects[display.DataSourcePath].Count == 0)
                    {
                        _subjects.Remove(display.DataSourcePath);
                    }
                }

                IDataInput input = display as IDataInput;
                if (input != null)
                {
                    // Removing a handler that was never attached is a no-op for C# events, so
                    // non-subscribed inputs pass through harmlessly.
                    input.PreviewInputValueUI -= input_PreviewInputValueUI;
                }

            }//if
        }

        #endregion


        #region -- Getters & Setters --


        public void SetValue(string path, object value)
        {
            SetValue(path, value, true);
        }

        /// <summary>
        /// Write failures are logged, never thrown: a missing path is logged with its own message,
        /// and any other exception with a message that shows null explicitly. The notification step
        /// runs after the try whatever its outcome, so observers receive the requested value even
        /// when the model write failed.
        /// </summary>
        public void SetValue(string path, object value, bool notifyObservers)
        {
            try
            {
                KernelMessageUtils.SetValue(
                    _hmiModel,
                    path,
                    value);
            }
            catch (PathNotFoundException ex)
            {
                //_Built-in model path not found
                string message = ex.Message + " (" + path + ") when setting value '" + value + "' at ModelManager.SetValue(...)";
                Logger.Instance.Publish(Priority.Medium, DateTime.UtcNow, "UI.ModelManager", message, ex.StackTrace, true, true, 1, true); 
            }
            catch (Exception ex)
            {
                string message = ex.Message + " (" + path + ") when setting value '" + (value == null ? "null" : value) + "' at ModelManager.SetValue(...)";
                Logger.Instance.Publish(Priority.Medium, DateTime.UtcNow, "UI.ModelManager", message, ex.StackTrace, true, true, 1, true); 
            }

            if (notifyObservers)
            {
                NotifyObservers(path, value);
            }
        }

        /// <summary>
        /// Observers of the target are notified. A missing source path raises PathNotFoundException
        /// from GetValue before anything is written.
        /// </summary>
        public void CopyValue(string sourcePath, string targetPath)
        {
            SetValue(
                targetPath,
                GetValue(sourcePath));
        }

        /// <summary>
        /// Notifica a los observadores
        /// </summary>        
        private void NotifyObservers(string path, object value)
        {
            // Exceptions thrown while notifying are logged here, so a failing display does not
            // surface to the SetValue caller.
            try
            {
                // Verificamos la existencia del observador en la ruta
                if (_subjects.ContainsKey(path))
                {
                    // Si existe notificamos los objetos relacionados
                    _subjects[path].Notify(value);
                }
            }
            catch (Exception ex)
            {
                string msg = "ModelManager.NotifyObservers() [Notify]  " + path + " = " + value + '\n' + ex.Message;
                Burners.Diagnostics.Logger.Instance.Publish(Priority.Medium, DateTime.UtcNow, "UI.ModelManager", msg, ex, false, true);
            }
        }


        /// <summary>
        /// Any exception from the lookup reads as false, whereas PathExistInHMIModel lets
        /// exceptions propagate.
        /// </summary>
        public bool Contains(string path)
        {
            try
            {
                return KernelMessageUtils.PathExist(_hmiModel, path);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Typed getters share one pattern: a null model value maps to the type's default (0, empty
        /// string or false), and anything else goes through Convert with the invariant culture.
        /// Missing paths and failed conversions still throw. Convert.ToInt32 rounds a double to the
        /// nearest even integer, so 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        public int GetIntValue(string path)
        {
            object ret = GetValue(path);

            if (ret == null)
            {
                return 0;
            }

            return Convert.ToInt32(ret, CultureInfo.InvariantCulture);
        }


        public short GetShortValue(string path)
        {
            object ret = GetValue(path);

            if (ret == null)
            {
                return 0;
            }

            return Convert.ToInt16(ret, CultureInfo.InvariantCulture);
        }

        public string GetStringValue(string path)
        {
            object ret = GetValue(path);

            if (ret == null)
            {
                return string.Empty;
            }

            // Unlike the numeric getters, no culture is passed, so numbers are formatted with the
            // current culture.
            return ret.ToString();
        }

        public float GetSingleValue(string path)
        {
            object ret = GetValue(path);

            if (ret == null)
            {
                return 0F;
            }

            return Convert.ToSingle(ret, CultureInfo.InvariantCulture);
        }

        public double GetDoubleValue(string path)
        {
            object ret = GetValue(path);

            if (ret == null)
            {
                return 0;
            }

            return Convert.ToDouble(ret, CultureInfo.InvariantCulture);
        }

        public bool GetBoolValue(string path)
        {
            object ret = GetValue(path);

            if (ret == null)
            {
                return false;
            }

            // Non-zero numbers give true. Strings must be "True" or "False" (case-insensitive),
            // otherwise FormatException.
            return Convert.ToBoolean(ret, CultureInfo.InvariantCulture);
        }

        public object GetValue(string path)
        {
            // Both "." and the root's own name return the root Composite itself without a kernel
            // lookup; ReplaceModel relies on "." to address the root.
            if (path == "." || path == _hmiModel.Name)
            {
                return _hmiModel;
            }

            try
            {
                return KernelMessageUtils.GetValue(
                    _hmiModel,
                    path);
            }
            catch (PathNotFoundException)
            {
                // Rethrown unchanged so callers can catch PathNotFoundException on its own, as the
                // input handler and SetValue do.
                throw;
            }
            catch (Exception ex)
            {
                // Every other failure is wrapped with the path appended to the message, keeping
                // the original as the inner exception.
                throw new ModelManagerException(ex.Message + " (Path = " + path + ")", ex);
            }
        }

        public bool TryGetValue(string path, out object value)
        {
            // Goes straight to the kernel lookup, so unlike GetValue there is no special case for
            // "." or the root name.
            return KernelMessageUtils.TryGetValue(_hmiModel, path, out value);
        }

        public Composite GetComposite(string path)
        {
            // The cast throws InvalidCastException when the node at the path is not a Composite;
            // GetCollection, GetTable and GetBinary behave the same for their types.
            return (Composite)GetValue(path);
        }

        public bool TryGetComposte(string path, out Composite cpst)
        {
            cpst = null;
            object value;
            bool ret = KernelMessageUtils.TryGetValue(_hmiModel, path, out value);
            if (ret)
            {
                // A path that exists but holds a non-Composite value makes this cast throw instead
                // of returning false.
                cpst = (Composite)value;
            }
            return ret;
        }

        public Collection GetCollection(string path)
        {
            return (Collection)GetValue(path);
        }

        public Table GetTable(string path)
        {
            return (Table)GetValue(path);
        }

        public Binary GetBinary(string path)
        {
            return (Binary)GetValue(path);
        }

        #endregion

        /// <summary>
        ///     Este método fue creado para agregar variables para
        ///     implementar Subscribe. Se debe mantener y usar
        ///     solo cuando se agreguen variables al modelo.
        /// </summary>
        /// <param name="path">Ruta del elemento</param>
        /// <returns>Verdadero si fue exitoso.</returns>
        public bool PathExistInHMIModel(string path)
        {
            return KernelMessageUtils.PathExist(_hmiModel, path);
        }

        /// <summary>
        /// Este método fue creado para borrar variables para
        /// implementar Unsubscribe. Se debe mantener y usar
        /// solo cuando se borren variables del modelo.
        /// </summary>
        /// <param name="path">Ruta del elemento</param>
        /// <returns>Verdadero si fue exitoso.</returns>
        public bool UnloadPathInHMIModel(string path)
        {
            return ModelUtil.UnloadPath(_hmiModel, path);
        }

        /// <summary>
        ///     Este método fue creado para agregar variables para
        ///     implementar Subscribe. Se debe mantener y usar
        ///     solo cuando se agreguen variables compuestas
        ///     al modelo.
        /// </summary>
        /// <param name="path">Ruta del elemento</param>
        /// <param name="value">Modelo para crear los datos</param>
        /// <returns>Verdadero si fue exitoso.</returns>
        public bool LoadPathInHMIModel(string path, object value)
        {
            return ModelUtil.LoadPath(_hmiModel, path, value);
        }

        /// <summary>
        /// Hands the XML map to ModelUtil, which builds its models inside the current HMI root.
        /// </summary>
        public void LoadModbusMap(string xmlMap)
        {
            ModelUtil.LoadModbusMapModels(xmlMap, _hmiModel);
        }

        /// <summary>
        /// Carries the prefix, package and manager so its SetValue can be passed to
        /// IPackage.GetValues as the per-variable callback.
        /// </summary>
        private class PackageLoader
        {
            public string Prefix { get; private set; }
            public ModelManager ModelManager { get; private set; }
            public IPackage Pakcage { get; private set; }

            public PackageLoader(string prefix, IPackage pack, ModelManager modelManager)
            {
                Prefix = prefix;
                this.ModelManager = modelManager;
                this.Pakcage = pack;
            }

            /// <summary>
            /// Builds the model path by concatenation, so prefix "Heat." and name "GasCons" give
            /// "Heat.GasCons". A missing path is first created with the default for the variable's
            /// declared data type, and the value is then converted to match that type.
            /// </summary>
            internal void SetValue(string name, long idx, object value)
            {
                string path = Prefix + name;
                string dt = Pakcage.Definition[name].DataType;

                try
                {
                    // Verificar si la ruta existe, en caso contrario refrescar 
                    if (!this.ModelManager.Contains(path))
                    {
                        // A failed load is logged at the highest priority but does not stop the
                        // write below, which logs its own failure if the path is still missing.
                        if (!this.ModelManager.LoadPathInHMIModel(path, ModelUtil.GetDefaultValue(dt)))
                        {
                            Burners.Diagnostics.Logger.Instance.Publish(
                                Priority.Highest,
                                DateTime.UtcNow,
                                "UI.ModbusClient",
                                "Path " + path + " could not be loaded in ModelManager.");
                        }
                    }
                    // Only "bool" and "ushort" are kept as their own types; every other declared
                    // data type is stored as a double. The conversions use the current culture.
                    switch (dt)
                    {
                        case "bool":
                            this.ModelManager.SetValue(
                                path,
                                Convert.ToBoolean(value));
                            break;

                        case "ushort":
                            this.ModelManager.SetValue(
                                path,
                                Convert.ToUInt16(value));
                            break;

                        default:
                            this.ModelManager.SetValue(
                                path,
                                Convert.ToDouble(value));
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Conversion errors are logged per variable, so one bad value does not stop
                    // the remaining callbacks.
                    Burners.Diagnostics.Logger.Instance.Publish(Priority.Medium, DateTime.UtcNow, "ModelManager", "Error loading package for variable: " + path, ex);

                }

            }
        }

        public Dictionary<string, double[]> LoadPackage(string prefix, IPackage pack, long idx)
        {
            // Normalises the prefix to end with a dot: null or "" stays "", "Heat" becomes
            // "Heat.", and "Heat." is kept as is.
            prefix = string.IsNullOrEmpty(prefix) ? string.Empty : (prefix.EndsWith(".") ? prefix : prefix + ".");

            PackageLoader loader = new PackageLoader(prefix, pack, this);
            // Requests every variable named in the package definition at the single index idx;
            // each value reaches the model through loader.SetValue, and whatever GetValues returns
            // is passed back to the caller.
            return pack.GetValues(((IPackage)pack).Definition.VariablesName, new long[] { idx }, loader.SetValue);
        }

        /// <summary>
        /// Fuerza la notificación de hijos de un elemento padre, principalmente 
        /// necesario para la actualización de componentes relacionados con los
        /// datos del paquete de heat.
        /// </summary>
        public void ForceNotifyChilds(string parentPath)
        {
            lock (_subjects)
            {
                foreach (KeyValuePair<string, ObserverCollection> subject in _subjects)
                {
                    if (subject.Key.StartsWith(parentPath, StringComparison.Ordinal))
                    {
                        try
                        {
                            _subjects[subject.Key].Notify();
                        }
                        catch { } // Si el elemento ya no está, se ignora la excepción
                    }
                }
            }
        }

        /// <summary>
        /// Replaces a subtree of the HMI model. When the path is the root's name, the root
        /// reference itself is swapped, and a model that is not a Composite is ignored. Otherwise
        /// the model's "Name" property identifies the child to replace under its parent path.
        /// </summary>
        public void ReplaceModel(string path, FrameBase model)
        {
            // Si es el modelo del HMI el que debe ser reemplazado,
            // sustituimos la referencia hacia el nuevo modelo.
            if (path == _hmiModel.Name)
            {
                Composite cps = model as Composite;

                if (cps != null)
                {
                    _hmiModel = cps;
                }

                return;
            }

            // De lo contrario, ubicamos la ruta en el modelo del HMI
            string name = (string)model.Properties["Name"];

            // Reduces the path to the parent. For example, "Heat.Burners" with name "Burners"
            // becomes "Heat". A path equal to the name becomes ".", which GetValue resolves to the
            // root.
            if (path == name)
            {
                path = ".";
            }
            else if (path.EndsWith(name, StringComparison.Ordinal))
            {
                path = path.Replace("." + name, "");
            }

            Composite cp = GetValue(path) as Composite;

            // Con el bloqueo bloqueado reemplazamos el objeto
            lock (cp.SyncRoot)
            {
                if (cp.ContainsKey(name))
                {
                    cp.Remove(cp[name]);
                    cp.Add(name, model);
                }
                else
                {
                    cp.Add(name, model);
                }
            }
        }

        /// <summary>
        /// Both collections are loaded from the same package definition, using the same timestamp
        /// and local-timestamp names.
        /// </summary>
        public static void ReloadSeries()
        {
            ModelManager.Series.LoadMapSeries(UIClient.Instance.PackageDefinition,"Timestamp", "LocalTimestamp");
            ModelManager.CurrentHeatSeries.LoadMapSeries(UIClient.Instance.PackageDefinition, "Timestamp", "LocalTimestamp");
        }

        /// <summary>
        /// Order matters here. Old expression series are removed from both collections while
        /// _expressions still holds their keys. Clearing the dictionary then makes
        /// LoadExpressionSeries rebuild it, because it only builds when empty. Finally each
        /// expression path is created in the model with a double default.
        /// </summary>
        public void ReloadBuiltInExpressionSeries()
        {
            ClearExpression(_expressions, Series);
            ClearExpression(_expressions, CurrentHeatSeries);
            _expressions.Clear();
            LoadExpressionSeries(Series);
            LoadExpressionSeries(CurrentHeatSeries);

            foreach (string path in _expressions.Keys)
            {
                ModelUtil.LoadPath(HmiModel, path, ModelUtil.GetDefaultValue("double"));
            }
        }

        /// <summary>
        /// Removes from the collection each series whose name is an expression key; null or empty
        /// inputs leave it untouched.
        /// </summary>
        private void ClearExpression(Dictionary<string, Expression> expressions, SerieCollection series)
        {
            if (series != null)
            {              
                if (expressions != null)
                {
                    if (expressions.Count > 0)
                    {
                        foreach (string path in expressions.Keys)
                        {
                            if(series.Contains(path))
                            {
                                series.RemoveSerie(path);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Instancia los expressions con la ruta del elemento, donde requieren ser  
        /// integrados los valores para los calculos y carga de variables de expressions
        /// para los calculos.
        /// </summary>
        public void LoadExpressionSeries(SerieCollection series)
        {
            if (_expressions == null)
            {
                _expressions = new Dictionary<string, Expression>();
            }

            if (_expressions.Count == 0)
            {
                // Built-ins are added first so that custom column expressions can find them by key
                // while their parameters are being filled.
                LoadBuiltInExpressions(_expressions);
                LoadCustomExpressionSeries(_expressions);
            }

            foreach (string path in _expressions.Keys)
            {
                if (series.Contains(path) == false)
                {
                    series.Add(path);
                }
            }
        }

        public void LoadCustomExpressionSeries(Dictionary<string, Expression> expressions)
        {
            // A null or empty configuration adds no custom expressions.
            string config = WebClient.Instance.GetLogProcessorConfiguration();

            if (!string.IsNullOrEmpty(config))
            {
                LogProcessorConfiguration logProcessorConfiguration = LogProcessorConfiguration.LoadXML(config);
                LogProcessor.Core.Configuration.ColumnsCollection columnList = logProcessorConfiguration.AppendColumns;

                foreach (LogProcessor.Core.Configuration.Column column in columnList)
                {
                    string ncalcExpression = Burners.Data.ColumnExtensions.ParseToNcalExpression(column.Expression);
                    NCalc.Expression expression = new Expression(ncalcExpression, EvaluateOptions.None);

                    // The non-greedy pattern takes each bracketed name separately, so "[A.B]*[C]"
                    // yields "[A.B]" and then "[C]".
                    string pattern = "\\[(.*?)\\]";

                    Match match = Regex.Match(ncalcExpression, pattern);
                    while (match.Success)
                    {
                    
                        // Removes the brackets by turning them into spaces and trimming, so
                        // "[A.B]" gives "A.B"; spaces inside the name are kept.
                        string pathNcalc = match.Value.Replace('[', ' ').Replace(']', ' ').Trim();

                        if (expressions.ContainsKey(pathNcalc))
                        {
                            // When the name is an existing expression key, the Expression object
                            // itself is stored as the parameter rather than a number.
                            expression.Parameters[pathNcalc] = expressions[pathNcalc];
                        }
                        else
                        {
                            expression.Parameters[pathNcalc] = 0.0;
                        }

                        match = match.NextMatch();
                    }

                    // Dictionary.Add throws on a repeated column name, which aborts the rest of
                    // the custom load.
                    expressions.Add("ExpressionVariables." + column.Name, expression);
                }
            }
        }

        /// <summary>
        /// Every parameter is seeded with 0.0 so its key already exists. LoadExpressionsFromPackage
        /// only fills parameters it finds in this key set, so an unseeded variable would never be
        /// filled.
        /// </summary>
        private void LoadBuiltInExpressions(Dictionary<string, Expression> expressions)
        {

            string pathExp = "ExpressionVariables.Energy.TotalGas";

            Expression exp = new Expression("[Energy.GasPreheat]+[Energy.GasMelting]");
            exp.Parameters["Energy.GasPreheat"] = 0.0;
            exp.Parameters["Energy.GasMelting"] = 0.0;

            expressions.Add(pathExp, exp);

            string path;
            // Each burner row's Path ("Burners.B1") names its registers with a dot
            // ("Burners.B1.O2mainCons") and its expression variables without one
            // ("ExpressionVariables.Burners.B1FreeO2").
            foreach (DataLine row in BurnersModel.Burners)
            {
                // The burner's Path column, such as "Burners.B1", is substituted for {0} in the
                // templates.
                path = Convert.ToString(row["Path"]);

                pathExp = "ExpressionVariables." + path + "FreeO2";
                // The template is picked by UIClient.Instance.PackageDefinitionIdx; the arrays
                // hold two entries, so only indices 0 and 1 resolve.
                exp = new Expression(
                        string.Format(
                            _FreeO2ExpressionStrings[UIClient.Instance.PackageDefinitionIdx],
                            path));

                exp.Parameters[path + ".O2mainCons"] = 0.0;
                exp.Parameters[path + ".O2shroudCons"] = 0.0;
                exp.Parameters[path + ".GasCons"] = 0.0;
                exp.Parameters[path + ".CarbonCons"] = 0.0;
                exp.Parameters["HeatStatus.HeatWt"] = 0.0;

                expressions.Add(pathExp, exp);

                pathExp = "ExpressionVariables." + path + "MWh";
                exp = new Expression(
                        string.Format(
                            _MWExpressionStrings[UIClient.Instance.PackageDefinitionIdx],
                            path));

                exp.Parameters[path + ".GasCons"] = 0.0;

                expressions.Add(pathExp, exp);
            }

            pathExp = "ExpressionVariables.HeatNumber";
            // Packs four values into one number. For example, 1, 2, 3 and 4 give
            // ((1*10000+2)*10000+3)*10000+4 = 1000200030004.
            exp = new Expression("((((([HeatStatus.HeatNumber1]*10000)+[HeatStatus.HeatNumber2])*10000)+[HeatStatus.HeatNumber3])*10000)+[HeatStatus.HeatNumber4]");
            exp.Parameters["HeatStatus.HeatNumber1"] = 0.0;
            exp.Parameters["HeatStatus.HeatNumber2"] = 0.0;
            exp.Parameters["HeatStatus.HeatNumber3"] = 0.0;
            exp.Parameters["HeatStatus.HeatNumber4"] = 0.0;

            expressions.Add(pathExp, exp);

            // Cost keys carry no "ExpressionVariables." prefix. Each multiplies a consumption
            // value by its cost factor from the model.
            pathExp = "OperationCosts.MWh";
            exp = new Expression("[HeatStatus.MWh] * [OperationCostsModel.CostFactors.MWh]");
            exp.Parameters["HeatStatus.MWh"] = 0.0;
            exp.Parameters["OperationCostsModel.CostFactors.MWh"] = 0.0;

            expressions.Add(pathExp, exp);

            pathExp = "OperationCosts.O2";
            exp = new Expression("[Burners.ConsTotO2] * [OperationCostsModel.CostFactors.O2]");
            exp.Parameters["Burners.ConsTotO2"] = 0.0;
            exp.Parameters["OperationCostsModel.CostFactors.O2"] = 0.0;

            expressions.Add(pathExp, exp);

            pathExp = "OperationCosts.Gas";
            exp = new Expression("[Burners.ConsTotGas] * [OperationCostsModel.CostFactors.Gas]");
            exp.Parameters["Burners.ConsTotGas"] = 0.0;
            exp.Parameters["OperationCostsModel.CostFactors.Gas"] = 0.0;

            expressions.Add(pathExp, exp);

            pathExp = "OperationCosts.ChargeCarb";
            exp = new Expression("[Additions.ChargeCarb] * [OperationCostsModel.CostFactors.ChargeCarb]");
            exp.Parameters["Additions.ChargeCarb"] = 0.0;
            exp.Parameters["OperationCostsModel.CostFactors.ChargeCarb"] = 0.0;

            expressions.Add(pathExp, exp);

            pathExp = "OperationCosts.TopFeedCarb";
            exp = new Expression("[Additions.TopFeedCarb] * [OperationCostsModel.CostFactors.TopFeedCarb]");
            exp.Parameters["Additions.TopFeedCarb"] = 0.0;
            exp.Parameters["OperationCostsModel.CostFactors.TopFeedCarb"] = 0.0;

            expressions.Add(pathExp, exp);

            pathExp = "OperationCosts.CarbInj";
            exp = new Expression("[Additions.CarbInj] * [OperationCostsModel.CostFactors.CarbInj]");
            exp.Parameters["Additions.CarbInj"] = 0.0;
            exp.Parameters["OperationCostsModel.CostFactors.CarbInj"] = 0.0;

            expressions.Add(pathExp, exp);

            pathExp = "OperationCosts.LimeCharge";
            exp = new Expression("[Additions.LimeCharge] * [OperationCostsModel.CostFactors.LimeCharge]");
            exp.Parameters["Additions.LimeCharge"] = 0.0;
            exp.Parameters["OperationCostsModel.CostFactors.LimeCharge"] = 0.0;

            expressions.Add(pathExp, exp);

            pathExp = "OperationCosts.TopFeedLime";
            exp = new Expression("[Additions.TopFeedLime] * [OperationCostsModel.CostFactors.TopFeedLime]");
            exp.Parameters["Additions.TopFeedLime"] = 0.0;
            exp.Parameters["OperationCostsModel.CostFactors.TopFeedLime"] = 0.0;

            expressions.Add(pathExp, exp);

            pathExp = "OperationCosts.LimeInj";
            exp = new Expression("[Additions.LimeInj] * [OperationCostsModel.CostFactors.LimeInj]");
            exp.Parameters["Additions.LimeInj"] = 0.0;
            exp.Parameters["OperationCostsModel.CostFactors.LimeInj"] = 0.0;

            expressions.Add(pathExp, exp);

            pathExp = "OperationCosts.DoloCharge";
            exp = new Expression("[Additions.DoloCharge] * [OperationCostsModel.CostFactors.DoloCharge]");
            exp.Parameters["Additions.DoloCharge"] = 0.0;
            exp.Parameters["OperationCostsModel.CostFactors.DoloCharge"] = 0.0;

            expressions.Add(pathExp, exp);

            pathExp = "OperationCosts.TopFeedDolo";
            exp = new Expression("[Additions.TopFeedDolo] * [OperationCostsModel.CostFactors.TopFeedDolo]");
            exp.Parameters["Additions.TopFeedDolo"] = 0.0;
            exp.Parameters["OperationCostsModel.CostFactors.TopFeedDolo"] = 0.0;

            expressions.Add(pathExp, exp);

            pathExp = "OperationCosts.DoloInj";
            exp = new Expression("[Additions.DoloInj] * [OperationCostsModel.CostFactors.DoloInj]");
            exp.Parameters["Additions.DoloInj"] = 0.0;
            exp.Parameters["OperationCostsModel.CostFactors.DoloInj"] = 0.0;

            expressions.Add(pathExp, exp);
        }

        /// <summary>
        /// Obtiene el número del heat actual.
        /// </summary>
        public long CurrentHeatNumber
        {
            // Reads the four parts as ints; a missing path throws. Combining them is left to
            // Misc.GetHeatNumber.
            get
            {
                int v1 = GetIntValue("HeatStatus.HeatNumber1");
                int v2 = GetIntValue("HeatStatus.HeatNumber2");
                int v3 = GetIntValue("HeatStatus.HeatNumber3");
                int v4 = GetIntValue("HeatStatus.HeatNumber4");

                return Misc.GetHeatNumber(v1, v2, v3, v4);
            }
        }

        public DateTime CurrentHeatStartTime
        {
            get
            {
                DateTime value = (DateTime)GetValue("CurrentHeat.StartTime");
                // SpecifyKind only relabels the stored value as UTC; the clock time itself is not
                // converted.
                value = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                return value;
            }
        }

        public AccessPrivilege CurrentAccessPrivilege
        {
            get
            {
                // Read through the static Instance, which is the same object as this.
                return (AccessPrivilege)Instance.GetIntValue("Access.Privilege");
            }
        }

        /// <summary>
        /// One formula per package definition index, with {0} replaced by the burner path. Each
        /// template reads the burner's O2, gas and carbon registers and divides by
        /// HeatStatus.HeatWt.
        /// </summary>
        public static string[] _FreeO2ExpressionStrings = new string[] {
                        "([{0}.O2mainCons]*1000)"
                        + "+([{0}.O2shroudCons]*1000)-([{0}.GasCons]*2*1000)"
                        + "-(([{0}.CarbonCons]*32.20223/2)*0.92"
                        + "+([{0}.CarbonCons]*32.20223*0.08))"
                        + "/[HeatStatus.HeatWt]",
                    "[{0}.O2mainCons]+[{0}.O2shroudCons]" +
                        "-([{0}.GasCons]*2)"
                        + "-(([{0}.CarbonCons]*1.9/2)*0.92"
                        + "+([{0}.CarbonCons]*1.9*0.08))"
                        + " / [HeatStatus.HeatWt]"
        };

        // Energy.MWh =(Energy.GasTotal*0.294117)
        // Energy.MWh =(Energy.GasTotal*10.94)
        public static string[] _MWExpressionStrings = new string[] {         
                        "[{0}.GasCons]*0.294117",
                     "[{0}.GasCons]*10.94"
        };

        /// <summary>
        /// Evaluates each expression and writes the result into the model. Parameters without the
        /// "ExpressionVariables." prefix are filled only when a matching prefixed expression
        /// exists, and otherwise keep their current value. Prefixed parameters come from the
        /// package at index 0, or else from the model. A prefixed parameter found in neither source
        /// skips that expression, so its model path keeps its previous value.
        /// </summary>
        public void LoadExpressionsFromPackage(Dictionary<string, Expression> expressions, IPackage pack)
        {
            foreach (string path in expressions.Keys)
            {
                object value = null;

                try
                {
                    Expression exp = expressions[path];
                    string[] parameterKeys = new string[exp.Parameters.Keys.Count];
                    // The keys are copied to an array first because the loop assigns into
                    // Parameters, and changing a dictionary while enumerating its keys throws.
                    exp.Parameters.Keys.CopyTo(parameterKeys, 0);

                    bool skip = false;
                    
                    foreach (string var in parameterKeys)
                    {
                        if (!var.StartsWith("ExpressionVariables."))
                        {
                            string prefixedVar = "ExpressionVariables." + var;
                            // comparando la ruta de los valores que podria requerir el addedColumn para ser calculado y esta almacenado en el build in expression 
                            if (Expressions.ContainsKey(prefixedVar))
                            {
                                // Evaluates the referenced expression with whatever parameter
                                // values it currently holds, so the result depends on whether that
                                // expression was refreshed earlier in this pass.
                                exp.Parameters[var] = Expressions[prefixedVar].Evaluate();
                            }
                            
                        }
                        else if (!pack.Contains(var))
                        {
                            if (!this.Contains(var))
                            {
                                skip = true;
                                break;
                            }

                            exp.Parameters[var] = this.GetValue(var);
                        }
                        else
                        {
                            exp.Parameters[var] = pack.GetValue(var, 0);
                        }
                    }

                    if (skip)
                    {
                        continue;
                    }

                    value = exp.Evaluate();
                    double dblValue = Convert.ToDouble(value);

                    if (double.IsInfinity(dblValue) || double.IsNaN(dblValue))
                    {
                        // A division by zero, for example a FreeO2 expression with HeatWt at 0.0,
                        // is stored as 0.0 instead of infinity or NaN.
                        dblValue = 0.0;
                    }

                    if (!PathExistInHMIModel(path))
                    {
                        LoadPathInHMIModel(path, 0.0);
                    }

                    // Uses the notifying SetValue, so displays bound to the expression path update
                    // right away.
                    SetValue(path, dblValue);
                }
                catch (Exception ex)
                {
                    // Failures are logged per expression, and the loop moves on to the next path.
                    Burners.Diagnostics.Logger.Instance.Publish(Priority.Medium, DateTime.UtcNow, "ModelManager", "Problem updating expression: " + path, ex);
                }
            }
        }

    }
}
