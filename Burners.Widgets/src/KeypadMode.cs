/*
 * Keypad entry mode: numeric value entry or masked password input.
 */
namespace Burners.Widgets {
    public enum KeypadMode { Numeric, Password };
}
