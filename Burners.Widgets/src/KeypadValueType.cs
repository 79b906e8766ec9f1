/*
 * Numeric type a keypad value is produced as: integer, long or double.
 */
namespace Burners.Widgets {
    public enum KeypadValueType { Integer, Long, Double };
}
