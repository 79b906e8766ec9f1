/*
 * Exposes a start time and a numeric increment for a package.
 */
using System;

namespace Burners.Data.Entities
{
    public interface IFixedTimePackage
    {
        DateTime StartTime { get; }
        double Increment { get; }
    }
}
