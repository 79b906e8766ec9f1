using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using NCalc;

namespace Burners.Data.Entities
{
    /// <summary>
    /// A filter over samples: conditions joined by parentheses and and/or operators, kept as
    /// elements in groups of four (left parenthesis, condition, right parenthesis, operator), plus
    /// an optional +/- 3 sigma filter on SigmaFilterPath.
    /// </summary>
    public class ConditionExpression
    {
        public const int ConditionExpressionVersion = 1;

        private List<IConditionElement> _elements = new List<IConditionElement>();
        private string _expression = string.Empty;
        private string _text = string.Empty;
        private List<string> _parameters = new List<string>();

        public ConditionExpression()
        {
            Enabled = true;
            SigmaFilterPath = string.Empty;
        }

        public IList<IConditionElement> Elements { get { return _elements; } }

        public bool Enabled { get; set; }

        /// <summary>
        /// True when the elements make a valid expression or a sigma filter is set.
        /// </summary>
        public bool IsValid
        {
            get { return !string.IsNullOrEmpty(_expression) || !string.IsNullOrEmpty(SigmaFilterPath); }
        }

        public string SigmaFilterPath { get; set; }

        /// <summary>
        /// The paths the expression reads, the sigma filter path included.
        /// </summary>
        public string[] Parameters
        {
            get
            {
                var result = new List<string>(_parameters);
                if (!string.IsNullOrEmpty(SigmaFilterPath) && !result.Contains(SigmaFilterPath))
                    result.Add(SigmaFilterPath);
                return result.ToArray();
            }
        }

        /// <summary>
        /// Builds the expression from the elements. On an error (unbalanced parentheses, a missing
        /// or trailing operator, an expression NCalc rejects) the expression is left as it was and
        /// false is returned with the reason.
        /// </summary>
        public bool UpdateExpression(List<IConditionElement> elements, out string error)
        {
            error = string.Empty;
            var expr = new StringBuilder();
            var text = new StringBuilder();
            var parameters = new List<string>();
            int depth = 0;
            string pendingOperator = null;
            // True after a condition or a closing parenthesis, where an operator must come before
            // the next condition or opening parenthesis. Empty elements are unused slots.
            bool needOperator = false;

            foreach (var element in elements)
            {
                var condition = element as ConditionDescription;
                string op = element == null ? string.Empty : element.ToString();
                if (condition == null && op.Length == 0)
                    continue;

                if (condition != null || op.StartsWith("("))
                {
                    if (needOperator && pendingOperator == null)
                    {
                        error = "Missing operator before " + op;
                        return false;
                    }
                    if (pendingOperator != null)
                    {
                        expr.Append(" " + pendingOperator + " ");
                        text.Append(" " + pendingOperator + " ");
                        pendingOperator = null;
                    }
                    if (condition != null)
                    {
                        expr.Append(condition.ToExpression());
                        text.Append(op);
                        if (!parameters.Contains(condition.Path))
                            parameters.Add(condition.Path);
                        needOperator = true;
                    }
                    else
                    {
                        depth += op.Length;
                        expr.Append(op);
                        text.Append(op);
                        needOperator = false;
                    }
                }
                else if (op.StartsWith(")"))
                {
                    depth -= op.Length;
                    if (depth < 0 || pendingOperator != null || !needOperator)
                    {
                        error = "Unbalanced parentheses";
                        return false;
                    }
                    expr.Append(op);
                    text.Append(op);
                }
                else
                {
                    if (!needOperator || pendingOperator != null)
                    {
                        error = "Misplaced operator " + op;
                        return false;
                    }
                    pendingOperator = op;
                }
            }

            if (!string.IsNullOrEmpty(pendingOperator))
            {
                error = "Expression ends with " + pendingOperator;
                return false;
            }
            if (depth != 0)
            {
                error = "Unbalanced parentheses";
                return false;
            }
            if (expr.Length > 0 && new Expression(expr.ToString()).HasErrors())
            {
                error = "Invalid expression: " + text.ToString();
                return false;
            }

            _elements = new List<IConditionElement>(elements);
            _expression = expr.ToString();
            _text = text.ToString();
            _parameters = parameters;
            return true;
        }

        /// <summary>
        /// Evaluates the conditions for one sample, each parameter set from values; true when there
        /// are no conditions.
        /// </summary>
        internal bool Evaluate(IDictionary<string, double> values)
        {
            if (string.IsNullOrEmpty(_expression))
                return true;
            var e = new Expression(_expression, EvaluateOptions.None);
            foreach (var p in _parameters)
                e.Parameters[p] = values[p];
            return Convert.ToBoolean(e.Evaluate());
        }

        public override string ToString()
        {
            if (string.IsNullOrEmpty(SigmaFilterPath))
                return _text;
            return (_text + " [+/- 3S: " + SigmaFilterPath + "]").Trim();
        }

        /// <summary>
        /// Writes the version, Enabled, SigmaFilterPath and the elements (each tagged 0 for an
        /// operator, 1 for a condition).
        /// </summary>
        public void Serialize(Stream stream)
        {
            var writer = new BinaryWriter(stream);
            writer.Write(ConditionExpressionVersion);
            writer.Write(Enabled);
            writer.Write(SigmaFilterPath ?? string.Empty);
            writer.Write(_elements.Count);
            writer.Flush();
            foreach (var element in _elements)
            {
                writer.Write((byte)(element is ConditionDescription ? 1 : 0));
                writer.Flush();
                element.Serialize(stream);
            }
        }

        public void Unserialize(Stream stream)
        {
            var reader = new BinaryReader(stream);
            reader.ReadInt32();
            Enabled = reader.ReadBoolean();
            SigmaFilterPath = reader.ReadString();
            int count = reader.ReadInt32();
            var elements = new List<IConditionElement>();
            for (int i = 0; i < count; i++)
            {
                IConditionElement element = reader.ReadByte() == 1
                    ? (IConditionElement)new ConditionDescription(string.Empty)
                    : new OperatorConditionElement(string.Empty);
                element.Unserialize(stream);
                elements.Add(element);
            }
            string error;
            UpdateExpression(elements, out error);
        }
    }
}
