/*
 * Declares a start time and a numeric increment, and nothing else.
 */
using System;

namespace Burners.LogPackage
{
    public interface IFixedTimePackage
    {
        DateTime StartTime { get; }
        double Increment { get; }
    }
}
