/*
 * Declares the set of named visual styles a button can take, as one enum whose members carry no
 * explicit values.
 */
namespace Burners.Widgets {
    /// <summary>
    /// Visual style applied to a button.
    /// </summary>
    public enum ButtonStyle { None, Action1, Action2, Action3, Active, Link,
        /// <summary>
        /// Values follow declaration order with None as zero, so Normal is 6, and inserting a
        /// member earlier shifts every later value.
        /// </summary>
        Normal, Flat, Secondary, Classic, Primary, Toolbar, Default, Normal_Active, Light, Cancel,
        Green, Blue_Medium, Tertiary, Right, Red, ButtonStyle3, Blue, Black, Alternate, NetRed, Left,
        CancelButton, ButtonStyle2, Accept, ToolBar, SystemButton, Selected, Ok, Middle, Important,
        Gold, Dark, Close, WindowsButton, ToolBarSelected, Style1, Standard, Silver, Select, Menu,
        LightToolBar, GreenButton, Gradient, FireBrick, Custom, ButtonStyle4, Brown, Aqua, Accent }
}
