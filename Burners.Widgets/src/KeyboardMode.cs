/*
 * Keyboard entry mode: normal text input or masked password input.
 */
namespace Burners.Widgets {
    public enum KeyboardMode { Normal, Password };
}
