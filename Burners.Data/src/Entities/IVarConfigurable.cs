/*
 * Holds the display settings of one variable, such as limits, step, format, units, filter
 * frequency, axis choice and an Auto flag. A ConfigurationChange event reports edits, and calls
 * can suspend and resume these notifications.
 */
using System;

namespace Burners.Data.Entities
{
    public interface IVarConfigurable
    {
        event EventHandler ConfigurationChange;

        string Id { get; }
        bool Auto { get; set; }
        double MinLimit { get; set; }
        double MaxLimit { get; set; }
        double StepValue { get; set; }
        string Format { get; set; }
        string Units { get; set; }
        double FreqFilter { get; set; }
        bool IsY2Axis { get; set; }

        void SetConfiguration(IVarConfigurable varConfig);
        void SuspendNotifications();
        void ResumeNotifications();

        string ToString();
        IVarConfigurable Copy();
    }
}
