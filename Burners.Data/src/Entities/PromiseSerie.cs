/*
 * Defers loading a named series from a log package until its values are first needed, then
 * forwards item access, additions and change events to the loaded series. PromiseSerie reads the
 * values with Package.GetValues. PromiseExpressionSerie instead fills its series by evaluating an
 * NCalc expression once per sample, taking each parameter from other series or from a message
 * model. In both, the protected Serie getter is the one place that creates the backing series and
 * wires its events. Until that happens, Count answers from the package's sample total.
 */
namespace Burners.Data.Entities
{
    using System;
    using Burners.LogPackage;

    public class PromiseSerie: ISerie
    {
        public PromiseSerie(String name, IPackage package)
        {
            _name = name;
            Package = package;
        }

        /// <summary>
        /// Items, the indexer, Add and PreventEvents go through this getter, so using them loads
        /// the data. Event wiring has its own flag because a derived getter may create _serie
        /// itself and then call this one, which still has to wire it.
        /// </summary>
        protected virtual ISerie Serie
        {
            get
            {
                if (_serie == null)
                {
                    _serie = new Serie(_name, Package.GetValues(_name));
                }
                if (!_eventsWired)
                {
                    _serie.ItemAdded += new EventHandler(_serie_ItemAdded);
                    _serie.ItemsListChanged += new EventHandler(_serie_ItemsListChanged);
                    _eventsWired = true;
                }
                return _serie;
            }
        }

        private Boolean _eventsWired;

        /// <summary>
        /// These handlers re-raise the backing series' events with this object as sender.
        /// </summary>
        private void _serie_ItemsListChanged(object sender, EventArgs e)
        {
            if(ItemsListChanged != null)
            {
                ItemsListChanged(this, e);
            }
        }

        private void _serie_ItemAdded(object sender, EventArgs e)
        {
            if(ItemAdded != null)
            {
                ItemAdded(this, e);
            }
        }

        public IPackage Package { get; protected set; }

        #region ISerie Members
        protected Serie _serie;
        protected String _name;

        public ISerie BaseSerie
        {
            // No wrapped series exists, so this returns null.
            get { return null; }
        }
        public String Name
        {
            get { return _name; }
        }

        public double this[int index]
        {
            get { return Serie[index]; }
        }

        /// <summary>
        /// Before loading, answers from the package's sample total without triggering a load; after
        /// loading, it gives the real count, which additions can change.
        /// </summary>
        public int Count
        {
            get
            {
                if (_serie != null)
                {
                    return Serie.Count;
                }
                return (int)Package.TotalSamples;
            }
        }

        public double[] Items
        {
            get { return Serie.Items; }
        }

        /// <summary>
        /// Reading or setting this loads the series.
        /// </summary>
        public Boolean PreventEvents
        {
            get { return Serie.PreventEvents; }
            set { Serie.PreventEvents = value; }
        }

        public void Add(double item)
        {
            Serie.Add(item);
        }

        /// <summary>
        /// Appends the given series' items to the backing series.
        /// </summary>
        public void Add(ISerie parent)
        {
            Serie.Add(parent.Items);
        }

        public void Add(double[] items)
        {
            Serie.Add(items);
        }

        /// <summary>
        /// Skips the reset when nothing is loaded, so an unloaded promise stays unloaded.
        /// </summary>
        public void Reset()
        {
            if (_serie != null)
            {
                Serie.Reset();
            }
        }

        public event EventHandler ItemAdded;
        public event EventHandler ItemsListChanged;
        #endregion
    }

    /// <summary>
    /// A series whose samples are the results of an expression, all computed in one pass on first
    /// access.
    /// </summary>
    public class PromiseExpressionSerie : PromiseSerie, ISerie
    {
        public PromiseExpressionSerie(String name, IPackage package, NCalc.Expression exp, SerieCollection series, Kernel.Message.Composite model = null)
            : base(name, package)
        {
            Expression = exp;
            Series = series;
            Model = model;
        }

        protected override ISerie Serie
        {
            get
            {
                if (_serie == null)
                {
                    Int32 count = (Int32)Package.TotalSamples;
                    String[] names = new String[Expression.Parameters.Keys.Count];

                    Expression.Parameters.Keys.CopyTo(names, 0);
                    _serie = new Serie(Name);

                    // Produces one output value per package sample, reading index i from each
                    // source series.
                    for (Int32 i = 0; i < count; i++)
                    {
                        Boolean iscomplete = false;
                        Object val = null;
                        foreach (String name in names)
                        {
                            // Lookup order per name: the series collection first, then the model
                            // path "ExpressionVariables." plus the name, then the bare name in the
                            // model.
                            if (Series.Contains(name))
                            {
                                Expression.Parameters[name] = Series[name][i];
                            }
                            else
                            {
                                if (Model != null)
                                {
                                    if (Kernel.Message.KernelMessageUtils.PathExist(Model, "ExpressionVariables." + name))
                                    {
                                        Expression.Parameters[name] = Kernel.Message.KernelMessageUtils.GetValue(Model, "ExpressionVariables." + name);
                                    }
                                    else
                                    {
                                        if (Kernel.Message.KernelMessageUtils.TryGetValue(Model, name, out val))
                                        {
                                            Expression.Parameters[name] = val;
                                        }
                                        else
                                        {
                                            // A name found nowhere marks the sample as missing and
                                            // stops the lookup. With no Model, an unmatched name
                                            // is skipped instead, and the parameter keeps whatever
                                            // value it last held.
                                            iscomplete = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        if (iscomplete)
                        {
                            _serie.Add(Double.NaN);
                        }
                        else
                        {
                            double value = Convert.ToDouble(Expression.Evaluate());

                            // Infinite or NaN results become 0, so NaN in the output marks only
                            // samples with a missing parameter.
                            if (Double.IsInfinity(value) || Double.IsNaN(value))
                            {
                                value = 0.0;
                            }
                            _serie.Add(value);
                        }
                    }
                }
                // Values are added before the base getter wires forwarding, so building the series
                // raises no events on this object.
                return base.Serie;
            }
        }
        public NCalc.Expression Expression { get; protected set; }
        public SerieCollection Series { get; protected set; }
        public Kernel.Message.Composite Model { get; protected set; }
    }
}
