/*
 * Holds the display settings of one variable: limits, step, format, units, axis choice and
 * specification limits. Every setter raises ConfigurationChange, and a nesting counter lets
 * SetConfiguration or a caller change many settings and raise the event once, when the last
 * suspension ends. ToString and Parse turn the settings into one ';' separated line and back,
 * which PencilSet uses to store them.
 */
using System;
using System.Globalization;
using Burners.LogPackage;

namespace Burners.Data.Entities
{
    /// <summary>
    /// Display settings of one variable. ToString writes the settings as one ';' separated line
    /// that Parse reads back.
    /// </summary>
    public class VarConfig : IVarConfigurable
    {
        /// <summary>
        /// Returned by Version; neither ToString nor Parse writes or checks it.
        /// </summary>
        public const int VarConfigVersion = 1;

        private string _id;
        private bool _auto;
        private double _minLimit;
        /// <summary>
        /// A VarConfig built from the id alone shows 0 to 100 in steps of 10 with two decimals, and
        /// is shown in its axis.
        /// </summary>
        private double _maxLimit = 100;
        private double _stepValue = 10;
        private string _format = "0.00";
        private string _units = string.Empty;
        private double _freqFilter;
        private bool _isY2Axis;
        private bool _showInAxis = true;
        private double _les;
        private double _lei;
        private bool _showLimits;
        private double _l2sl;
        private double _u2sl;
        /// <summary>
        /// Nesting depth of SuspendNotifications calls; events fire only at zero.
        /// </summary>
        private int _suspended;

        public VarConfig(string id)
        {
            _id = id;
        }

        public VarConfig(string id, double min, double max, double step, string format, string units)
            : this(id, false, min, max, step, format, units)
        {
        }

        public VarConfig(string id, bool auto, double min, double max, double step, string format, string units)
        {
            _id = id;
            _auto = auto;
            _minLimit = min;
            _maxLimit = max;
            _stepValue = step;
            _format = format;
            _units = units;
        }

        public VarConfig(string id, IVarConfigurable varConfig)
            : this(id)
        {
            // Copies the settings while nothing can be subscribed yet, so the event raised at the
            // end reaches nobody.
            if (varConfig != null)
                SetConfiguration(varConfig);
        }

        public event EventHandler ConfigurationChange;

        public string Id { get { return _id; } }
        public int Version { get { return VarConfigVersion; } }
        /// <summary>
        /// Each setter notifies even when the new value equals the old one.
        /// </summary>
        public bool Auto { get { return _auto; } set { _auto = value; Changed(); } }
        public double MinLimit { get { return _minLimit; } set { _minLimit = value; Changed(); } }
        public double MaxLimit { get { return _maxLimit; } set { _maxLimit = value; Changed(); } }
        public double StepValue { get { return _stepValue; } set { _stepValue = value; Changed(); } }
        public string Format { get { return _format; } set { _format = value; Changed(); } }
        public string Units { get { return _units; } set { _units = value; Changed(); } }
        public double FreqFilter { get { return _freqFilter; } set { _freqFilter = value; Changed(); } }
        public bool IsY2Axis { get { return _isY2Axis; } set { _isY2Axis = value; Changed(); } }
        public bool ShowInAxis { get { return _showInAxis; } set { _showInAxis = value; Changed(); } }
        public double LES { get { return _les; } set { _les = value; Changed(); } }
        public double LEI { get { return _lei; } set { _lei = value; Changed(); } }
        public bool ShowLimits { get { return _showLimits; } set { _showLimits = value; Changed(); } }
        public double L2SL { get { return _l2sl; } set { _l2sl = value; Changed(); } }
        public double U2SL { get { return _u2sl; } set { _u2sl = value; Changed(); } }

        /// <summary>
        /// Copies every setting but the id, raising ConfigurationChange once.
        /// </summary>
        public void SetConfiguration(IVarConfigurable varConfig)
        {
            // With the counter raised, the fourteen setters stay quiet and ResumeNotifications
            // then raises one event. Inside an outer suspension the count goes from 1 to 2 and
            // back to 1, so the event waits for the outer resume.
            SuspendNotifications();
            Auto = varConfig.Auto;
            MinLimit = varConfig.MinLimit;
            MaxLimit = varConfig.MaxLimit;
            StepValue = varConfig.StepValue;
            Format = varConfig.Format;
            Units = varConfig.Units;
            FreqFilter = varConfig.FreqFilter;
            IsY2Axis = varConfig.IsY2Axis;
            ShowInAxis = varConfig.ShowInAxis;
            LES = varConfig.LES;
            LEI = varConfig.LEI;
            ShowLimits = varConfig.ShowLimits;
            L2SL = varConfig.L2SL;
            U2SL = varConfig.U2SL;
            ResumeNotifications();
        }

        public IVarConfigurable SetConfiguration(string name, object value)
        {
            var property = typeof(VarConfig).GetProperty(name);
            // The property is found by its exact public name and the value converted with the
            // invariant culture, so the string 12.5 sets MinLimit to 12.5; an unknown name leaves
            // property null and the call throws.
            property.SetValue(this, Convert.ChangeType(value, property.PropertyType, CultureInfo.InvariantCulture), null);
            return this;
        }

        public void SuspendNotifications()
        {
            _suspended++;
        }

        public void ResumeNotifications()
        {
            // An unmatched resume at zero does nothing, keeping the counter from going negative.
            if (_suspended > 0 && --_suspended == 0)
                Changed();
        }

        private void Changed()
        {
            if (_suspended == 0 && ConfigurationChange != null)
                ConfigurationChange(this, EventArgs.Empty);
        }

        public IVarConfigurable Copy()
        {
            return new VarConfig(_id, this);
        }

        public override string ToString()
        {
            // Thirteen fields in this order: id, Auto, MinLimit, MaxLimit, StepValue, Format,
            // Units, FreqFilter, IsY2Axis, ShowInAxis, LES, LEI, ShowLimits; L2SL and U2SL are not
            // written. Doubles use the round-trip R format, and bools are written as True or
            // False, the text bool.Parse reads.
            return string.Join(";", new string[] {
                _id, _auto.ToString(), _minLimit.ToString("R", CultureInfo.InvariantCulture), _maxLimit.ToString("R", CultureInfo.InvariantCulture),
                _stepValue.ToString("R", CultureInfo.InvariantCulture), _format, _units, _freqFilter.ToString("R", CultureInfo.InvariantCulture),
                _isY2Axis.ToString(), _showInAxis.ToString(), _les.ToString("R", CultureInfo.InvariantCulture), _lei.ToString("R", CultureInfo.InvariantCulture),
                _showLimits.ToString() });
        }

        /// <summary>
        /// Reads the line written by ToString; fields missing at the end keep their defaults.
        /// </summary>
        public static VarConfig Parse(string text)
        {
            var f = text.Split(';');
            // Starts from the defaults, and the fields are set directly, so Parse raises no event.
            var c = new VarConfig(f[0]);
            // Seven or more fields fill the first group; a line of only an id keeps every default.
            if (f.Length > 6)
            {
                c._auto = bool.Parse(f[1]);
                c._minLimit = double.Parse(f[2], CultureInfo.InvariantCulture);
                c._maxLimit = double.Parse(f[3], CultureInfo.InvariantCulture);
                c._stepValue = double.Parse(f[4], CultureInfo.InvariantCulture);
                c._format = f[5];
                c._units = f[6];
            }
            // The second group needs all thirteen fields; a seven-field line keeps FreqFilter 0
            // and ShowInAxis true.
            if (f.Length > 12)
            {
                c._freqFilter = double.Parse(f[7], CultureInfo.InvariantCulture);
                c._isY2Axis = bool.Parse(f[8]);
                c._showInAxis = bool.Parse(f[9]);
                c._les = double.Parse(f[10], CultureInfo.InvariantCulture);
                c._lei = double.Parse(f[11], CultureInfo.InvariantCulture);
                c._showLimits = bool.Parse(f[12]);
            }
            return c;
        }
    }
}
