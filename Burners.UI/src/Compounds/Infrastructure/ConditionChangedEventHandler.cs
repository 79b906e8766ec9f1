/*
 * Condition change event, reported with the framework's collection change arguments.
 */
using System.ComponentModel;

namespace Burners.UI.Compounds.Infrastructure
{
    public delegate void ConditionChangedEventHandler(object sender, CollectionChangeEventArgs e);
}
