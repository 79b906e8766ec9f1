namespace Burners.Model
{
    /// <summary>
    /// Defines types of application shortcut types.
    /// </summary>
    public enum ShortcutType
    {
        /// <summary>
        /// Unknown shortcut type.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Desktop screen shortcut.
        /// </summary>
        Screen = 1,

        /// <summary>
        /// User heat chart shortcut.
        /// </summary>
        UserHeatChart = 2,

        PencilSet = 3
    }
}
