/*
 * Kind of value a data holder keeps: any object, numeric, or boolean.
 */
namespace Burners.Widgets.Data
{
    public enum DataHolderType
    {
        Object,
        Numeric,
        Boolean,
    }
}
