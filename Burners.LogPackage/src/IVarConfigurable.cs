using System;

namespace Burners.LogPackage
{
    public interface IVarConfigurable
    {
        /// <summary>
        /// Raised when a setting changes, unless notifications are suspended.
        /// </summary>
        event EventHandler ConfigurationChange;

        string Id { get; }

        int Version { get; }

        bool Auto { get; set; }

        double MinLimit { get; set; }

        double MaxLimit { get; set; }

        double StepValue { get; set; }

        string Format { get; set; }

        string Units { get; set; }

        double FreqFilter { get; set; }

        bool IsY2Axis { get; set; }

        bool ShowInAxis { get; set; }

        double LES { get; set; }

        double LEI { get; set; }

        bool ShowLimits { get; set; }

        /// <summary>
        /// The lower and upper limits the server's trending processor reports for the variable;
        /// they are not written with the other settings.
        /// </summary>
        double L2SL { get; set; }

        double U2SL { get; set; }

        void SetConfiguration(IVarConfigurable varConfig);

        /// <summary>
        /// Sets one setting by its property name, e.g. ("IsY2Axis", true), and returns this object.
        /// </summary>
        IVarConfigurable SetConfiguration(string name, object value);

        /// <summary>
        /// Suspend before changing several settings, then resume, so listeners are not notified
        /// once per setting.
        /// </summary>
        void SuspendNotifications();
        void ResumeNotifications();

        string ToString();

        /// <summary>
        /// Returns a copy of the settings.
        /// </summary>
        IVarConfigurable Copy();
    }
}
