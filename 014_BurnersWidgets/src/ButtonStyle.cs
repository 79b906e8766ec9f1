namespace Burners.Widgets {
    /// <summary>
    /// Visual style applied to a button.
    /// </summary>
    public enum ButtonStyle { None, Action1, Action2, Action3, Active, Link }
}
