/*
 * Three display states: normal, contracted and expanded.
 */
namespace Burners.Widgets {
    public enum gpbMode { Normal, Contracted, Expanded }
}
