/*
 * Keeps a list of IDataDisplay controls and pushes values into them. Add, Remove, Contains and
 * Count all take one lock object, and every notify pass walks the list under that same lock, so
 * another thread adding or removing a control waits until the pass ends. Notify(value) gives every
 * control the same value, while Notify() asks ModelManager for each control's own DataSourcePath
 * value. A failure in one control is caught and logged so the remaining controls still get
 * updated, and NotifyHasChange reaches only controls that also implement IDataInput.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Burners.Widgets.Data;
using Burners.Diagnostics;

namespace Burners.DataClient
{
    /// <summary>
    /// Archiva todos los datacontrol ultimo fix: llevar manejo propio de excepciones
    /// </summary>
    class ObserverCollection
    {
        /// <summary>
        /// Single monitor for every member, so these methods never change the list while another
        /// thread is enumerating it.
        /// </summary>
        private object _lockObj = new object();
        private List<IDataDisplay> _observers = new List<IDataDisplay>();

        public ObserverCollection()
        {
        }

        public int Count
        {
            get
            {
                lock (_lockObj)
                {
                    return _observers.Count;
                }
            }
        }

        /// <summary>
        /// Update the values of all the controls in the collection
        /// </summary>
        public void Notify(object value)
        {
            // Exceptions are gathered inside the lock and logged only after it is released, so
            // logging does not lengthen the time other threads wait on the lock.
            List<Exception> exceptions = new List<Exception>();
            lock (_lockObj)
            {
                foreach (IDataDisplay dc in _observers)
                {
                    try
                    {
                        dc.Value = value;
                    }
                    catch (Exception e)
                    {
                        exceptions.Add(e);
                    }
                }
            }
            foreach (Exception e in exceptions)
            {
                Logger.Instance.Publish(Priority.Debug,
                     DateTime.UtcNow,
                     "UI.ObserverCollection", e, DiagnosticsConfiguration.Debug, true);
            }
        }

        public void Notify()
        {
            lock (_lockObj)
            {
                try
                {
                    foreach (IDataDisplay dc in _observers)
                    {
                        try
                        {
                            // Each control pulls its own value by path; an exception is logged
                            // together with that path and the loop goes on to the next control.
                            dc.Value = ModelManager.Instance.GetValue(dc.DataSourcePath);
                        }
                        catch (Exception e)
                        {
                            Logger.Instance.Publish(Priority.Debug,
                                               DateTime.UtcNow,
                                               "UI.ObserverCollection",
                                               e.Message,
                                               "GetValue(" + dc.DataSourcePath + ") at Notify()",
                                               DiagnosticsConfiguration.Debug,
                                               true);
                        }
                    }
                }
                catch (InvalidOperationException e)
                {
                    // Reached when the enumerator detects a change to the list, for example a
                    // Value setter that adds or removes an observer on this same thread, which the
                    // reentrant lock lets through; controls after that point keep their old
                    // values.
                    Logger.Instance.Publish(Priority.Debug,
                                               DateTime.UtcNow,
                                               "UI.ObserverCollection",
                                               e.Message,
                                               "Observers collection changed.",
                                               DiagnosticsConfiguration.Debug,
                                               true);
                }
            }
        }

        public void NotifyHasChange(bool hasChange)
        {
            lock (_lockObj)
            {
                foreach (IDataDisplay dc in _observers)
                {
                    // Display-only controls are skipped, because only input controls carry a
                    // HasChange flag.
                    IDataInput di = dc as IDataInput;
                    if (di != null)
                    {
                        di.HasChange = hasChange;
                    }
                }
            }
        }

        /// <summary>
        /// Duplicates are not checked, so a control added twice is updated twice on every notify
        /// pass.
        /// </summary>
        public void Add(IDataDisplay ctrl)
        {
            lock (_lockObj)
            {
                _observers.Add(ctrl);
            }
        }

        public bool Contains(IDataDisplay ctrl)
        {
            bool result;
            lock (_lockObj)
            {
                result = _observers.Contains(ctrl);
            }
            return result;
        }

        public void Remove(IDataDisplay ctrl)
        {
            lock (_lockObj)
            {
                // Removing an absent control does nothing; if a control was added twice, only its
                // first entry is removed.
                if (_observers.Contains(ctrl))
                {
                    _observers.Remove(ctrl);
                }
            }
        }
    }
}
