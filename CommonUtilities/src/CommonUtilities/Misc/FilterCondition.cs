using System;
using System.Collections.Generic;
using System.Text;

using SYNOLIO.Utilities;

namespace CommonUtilities.Misc {
    /// <summary>
    /// Represent a condition to check in a filter process
    /// </summary>
    public class FilterCondition {
        /// <summary>
        /// Valid conditions are any of the following:
        /// LT -> Value Less Than specified
        /// LE -> Value Less Than or Equal To specified
        /// GT -> Value Greater Than specified
        /// GE -> Value Greater Than or Equal To specified
        /// EQ -> Value Equal To specified
        /// NE -> Value Not Equal To specified
        /// BTWN -> Value is between specified Value1 and Value2
        /// </summary>
        public enum ConditionType { LT, LE, GT, GE, EQ, NE, BTWN }

        /// <summary>
        /// Flags are used to determine how a group of values is treated in relation to the condition
        /// Valid Flags are any of the following:
        /// None -> Uses the first value in the group to determine if the condition is true
        /// Avg -> Averages the group of values to determine if the condition is true
        /// Any -> Uses the any the values in the "group of values" to determine if the condition is true
        /// </summary>
        public enum ConditionFlag { None, Avg, Any, All, Sum }

        #region Member variables
        private ConditionFlag _flag;
        private string _name = string.Empty;
        private ConditionType _condition = ConditionType.EQ;
        private List<String> _variables = new List<String>();
        private double _value1;
        private double _value2;
        #endregion
        #region Constructors
        /// <summary>
        /// Creates a new filter condition
        /// </summary>
        /// <param name="name">Name of condition</param>
        /// <param name="condition">Type of condition</param>
        /// <param name="flag">Type of flag</param>
        /// <param name="value1">Value to evaluate</param>
        /// <param name="value2">Second value to evaluate</param>
        /// <param name="variables">The variables</param>
        public FilterCondition(string name, ConditionType condition, ConditionFlag flag, double value1, double value2, params string[] variables) {
            _name = name;
            _condition = condition;
            _flag = flag;
            _value1 = value1;
            _value2 = value2;
            // variables comes from params, so calling with no trailing arguments gives an empty
            // array, not null; an explicit null would throw here.
            _variables.AddRange(variables);
        }
        /// <summary>
        /// Creates a new filter condition
        /// </summary>
        /// <param name="name">Name of condition</param>
        /// <param name="condition">Type of condition</param>
        /// <param name="flag">Type of flag</param>
        /// <param name="value1">Value to evaluate</param>
        /// <param name="variables">The variables</param>
        public FilterCondition(string name, ConditionType condition, ConditionFlag flag, double value1, params string[] variables)
            : this(name, condition, flag, value1, 0, variables) { 
        }
        #endregion
        #region Properties
        /// <summary>
        /// The name of the condition.
        /// </summary>
        public string Name {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// The variables this condition evaluates.  Arrays are used to represent the AND operator across an array of variables
        /// ex. new Filter("Problem", Filter.ConditionType.EQ, 5, "max_temp") works differently than
        /// new Filter("Problem", Filter.ConditionType.EQ, 5, new string[]{"max_temp","avg_temp"}).  The second filter will only
        /// evaluate to true if max_temp==5 AND avg_temp==5
        /// </summary>
        public string[] Variables {
            get { return _variables.ToArray(); }
            // The setter copies the array, so later changes to the caller's array do not affect
            // this condition; a null value throws.
            set { _variables = new List<String>(value); }
        }
        /// <summary>
        /// The type of condition this filter evaluates.  <see cref="ConditionType" />
        /// </summary>
        public ConditionType Condition { get { return _condition; } set { _condition = value; } }
        /// <summary>
        /// The value this condition evaluates against to determine if the condition is true or not.
        /// </summary>
        public double Value1 { get { return _value1; } set { _value1 = value; } }
        /// <summary>
        /// Value2 is only read by BTWN; the four-argument constructor sets it to 0.
        /// </summary>
        public double Value2 { get { return _value2; } set { _value2 = value; } }
        /// <summary>
        /// The flag this condition sets.  <see cref="ConditionFlag" />
        /// </summary>
        public ConditionFlag Flag { get { return _flag; } set { _flag = value; } }
        #endregion
        #region Public Methods
        /// <summary>
        /// Retrieves true or false based on the type of condition set
        /// </summary>
        /// <param name="value">Value to test against the condition</param>
        /// <returns>True or False based on the type of condition specified</returns>
        public bool Evaluate(double value) {
            switch (_condition) {
                case ConditionType.LT:
                    return value < _value1;
                case ConditionType.LE:
                    return value <= _value1;
                case ConditionType.GT:
                    return value > _value1;
                case ConditionType.GE:
                    return value >= _value1;
                case ConditionType.EQ:
                    // Exact floating-point comparison; no epsilon is applied, so computed values
                    // may fail EQ by rounding. NaN fails every condition except NE.
                    return (value == _value1);
                case ConditionType.NE:
                    return (value != _value1);
                case ConditionType.BTWN:
                    // Bounds are ordered first, so Value1 and Value2 may be given in either order;
                    // both ends are inclusive.
                    double min=Math.Min(_value1, _value2), max=Math.Max(_value1, _value2);
                    return value >= min && value <= max;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Retrieves true or false based on the type of condition set, if the flag is not none
        /// the calculation is performed on the average.  If the flag == all, calculation is performed
        /// against all values inside the array, if 1 returns false, function returns false
        /// </summary>
        /// <param name="values">Array of doubles containing the values to evaluate against the condition</param>
        /// <returns>True or False based on the type of condition specified</returns>
        public bool Evaluate(params double[] values) {
            // Null and empty input both throw ArgumentNullException, so callers cannot tell them
            // apart by exception type.
            if (values == null || values.Length <= 0) throw new ArgumentNullException();
            switch (_flag) {
                // Sum and Avg collapse the values to one number and test that once; Any and All
                // test each value separately.
                case ConditionFlag.Sum: //take sum
                    double sum = 0;
                    for (int i = 0; i < values.Length; i++) sum += values[i];
                    return Evaluate(sum);
                case ConditionFlag.Avg: //take average
                    double avg = 0;
                    for (int i = 0; i < values.Length; i++) avg += values[i];
                    avg /= (double)values.Length;
                    return Evaluate(avg);
                case ConditionFlag.Any: //any value may satisfy
                    // Returns at the first satisfying value, so later values are not evaluated.
                    for (int i = 0; i < values.Length; i++)
                        if (Evaluate(values[i])) return true;
                    return false;
                case ConditionFlag.All: //must satisfy all cases
                    for (int i = 0; i < values.Length; i++)
                        if (!Evaluate(values[i])) return false;
                    return true;
                // None (and any undefined flag value) tests only the first element and ignores the
                // rest.
                default: //just take first
                    return Evaluate(values[0]);
            }
        }
        #endregion
        /// <summary>
        /// Object.ToString() Override
        /// </summary>
        /// <returns>Retrieves a string representation of the filter condition</returns>
        public override string ToString() {
            System.Text.StringBuilder str = new System.Text.StringBuilder(string.Empty);
            str.Append(_name + " ");
            return str.ToString();
        }
    }
}
