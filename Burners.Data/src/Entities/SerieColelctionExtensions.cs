/*
 * Fills a SerieCollection with names from a package definition and with values computed from NCalc
 * expressions. The first LoadExpressionsFromPackage evaluates each expression once against a
 * package and appends one value per expression. The second evaluates each expression to - from
 * times, feeding inputs from series already in the collection at each row index. Inputs are
 * resolved in this order: package or series first, then other expressions, then the model. An
 * expression with an unresolved input is skipped. Any exception is logged for that key and the
 * loop moves on to the next key.
 */
using Burners.Data.Entities;
using Burners.Diagnostics;
using Burners.LogPackage;
using Kernel.Message;
using NCalc;
using System;
using System.Collections.Generic;

namespace Burners.Data.Entities
{
    public static class SerieColelctionExtensions
    {
        /// <summary>
        /// Rebuilds the collection from scratch. A name that appears both in names and among the
        /// displayed variables makes the second Add throw ArgumentException.
        /// </summary>
        public static void LoadMapSeries(this SerieCollection series, IPackageDefinition definition, params string[] names)
        {
            series.Clear();
            foreach (var name in names)
            {
                series.Add(name);
            }
            foreach (var item in definition.VariablesInfo)
            {
                if (item.Display)
                    series.Add(item.Name);
            }
        }

        /// <summary>
        /// Appends one evaluated value per expression key, creating that key's serie on first use.
        /// </summary>
        public static void LoadExpressionsFromPackage(this SerieCollection series, Dictionary<string, Expression> expressions, IPackage pack, Composite model = null)
        {
            foreach (var key in expressions.Keys)
            {
                try
                {
                    var expr = expressions[key];
                    // Copies the parameter names first, because the loop below assigns into
                    // expr.Parameters, and changing a dictionary while enumerating its Keys would
                    // throw.
                    var parNames = new string[expr.Parameters.Keys.Count];
                    expr.Parameters.Keys.CopyTo(parNames, 0);
                    bool variableMissing = false;
                    foreach (var name in parNames)
                    {
                        if (!pack.Contains(name))
                        {
                            if (expressions.ContainsKey(name))
                            {
                                // Passes the other Expression object itself as the parameter
                                // value.
                                expr.Parameters[name] = expressions[name];
                            }
                            else if (expressions.ContainsKey("ExpressionVariables." + name))
                            {
                                expr.Parameters[name] = expressions["ExpressionVariables." + name];
                            }
                            else if (model != null)
                            {
                                // Tries the bare name first and then the "ExpressionVariables."
                                // form. If neither exists, the expression is marked missing. When
                                // model is null and the name is found nowhere, the parameter keeps
                                // whatever value it already held.
                                if (!model.PathExist(name))
                                {
                                    if (!model.PathExist("ExpressionVariables." + name))
                                    {
                                        variableMissing = true;
                                        break;
                                    }
                                    else
                                    {
                                        expr.Parameters[name] = model.GetValue("ExpressionVariables." + name);
                                    }
                                }
                                else
                                {
                                    expr.Parameters[name] = model.GetValue(name);
                                }
                            }
                        }
                        else
                        {
                            expr.Parameters[name] = pack.GetValue(name, 0);
                        }
                    }

                    if (variableMissing)
                        continue;

                    double result = Convert.ToDouble(expr.Evaluate());
                    if (double.IsInfinity(result) || double.IsNaN(result))
                    {
                        result = 0;
                    }

                    // A serie is created only once a value exists, so a key whose inputs are
                    // missing gets no serie.
                    if (!series.Contains(key))
                    {
                        series.Add(key);
                    }
                    series[key].Add(result);
                }
                catch (Exception ex)
                {
                    Logger.Instance.Publish(Priority.Alert, DateTime.UtcNow, "SerieColelction", "Problem updating expression: " + key, ex);
                }
            }
        }

        /// <summary>
        /// Only the difference to - from is used: it sets the number of rows. Rows read from series
        /// start at index 0, so from 100 and to 105 evaluate p = 0 through 4.
        /// </summary>
        public static void LoadExpressionsFromPackage(this SerieCollection series, Dictionary<string, Expression> expressions, long from, long to, Composite model = null)
        {
            long count = to - from;
            foreach (var key in expressions.Keys)
            {
                try
                {
                    var expr = expressions[key];
                    var parNames = new string[expr.Parameters.Keys.Count];
                    expr.Parameters.Keys.CopyTo(parNames, 0);
                    for (int p = 0; p < count; p++)
                    {
                        bool missingVariable = false;
                        foreach (var name in parNames)
                        {
                            // Serie inputs are read per row. Other expressions and model values
                            // stay the same for every row.
                            if (!series.Contains(name))
                            {
                                if (expressions.ContainsKey(name))
                                {
                                    expr.Parameters[name] = expressions[name];
                                }
                                else if (model != null)
                                {
                                    object value;
                                    // Looks up the bare name, then the "ExpressionVariables."
                                    // form. Unlike the package overload, the expressions
                                    // dictionary is not searched under the prefixed key.
                                    if (!model.TryGetValue(name, out value) 
                                        && !model.TryGetValue("ExpressionVariables." + name, out value))
                                    {
                                        missingVariable = true;
                                        break;
                                    }
                                    expr.Parameters[name] = value;
                                   
                                }
                            }
                            else
                            {
                                // Every input serie needs at least to - from items.
                                expr.Parameters[name] = series[name][p];
                            }
                        }
                        // A missing input skips appending for this row only.
                        if (!missingVariable)
                        {
                            double result = Convert.ToDouble(expr.Evaluate());
                            if (double.IsInfinity(result) || double.IsNaN(result))
                            {
                                result = 0;
                            }
                            if (!series.Contains(key))
                            {
                                series.Add(key);
                            }
                            series[key].Add(result);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception stops the remaining rows for this key. Values already appended
                    // for it stay in its serie.
                    Logger.Instance.Publish(Priority.Alert, DateTime.UtcNow, "ModbusClient", "Problem updating expression: " + key, ex);
                }
            }
        }
    }
}
