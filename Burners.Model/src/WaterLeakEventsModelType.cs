namespace Burners.Model
{
    /// <summary>
    /// Defines possible Water Ingress event types.
    /// </summary>
    public enum WL_EventType
    {
        /// <summary>
        /// Undefined (unknown) value.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Water spraying scenario first noticed.
        /// </summary>
        FirstSight = 1,

        /// <summary>
        /// Water spraying scenario fixed.
        /// </summary>
        Fix = 2,

        /// <summary>
        /// Water spraying first noticed and correspondingly fixed.
        /// </summary>
        SeenAndFixed = 3
    }

    /// <summary>
    /// Deinfes possible location of Water Ingress leakage.
    /// </summary>
    public enum WL_Location
    {
        /// <summary>
        /// Undefined (unknown) value.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Water Ingress noticed near the shell.
        /// </summary>
        Shell = 1,

        /// <summary>
        /// Water Ingress noticed near the roof.
        /// </summary>
        Roof = 2,

        /// <summary>
        /// Water Ingress noticed near the shaft.
        /// </summary>
        Shaft = 3,

        /// <summary>
        /// Water Ingress noticed at the different place.
        /// </summary>
        Other = 4
    }

    /// <summary>
    /// Defines possible Water Ingress event severity.
    /// </summary>
    public enum WL_Severity
    {
        /// <summary>
        /// Undefined (unknown) value.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Small gush of water.
        /// </summary>
        Small = 1,

        /// <summary>
        /// Medium gush of water.
        /// </summary>
        Medium = 2,

        /// <summary>
        /// Large gush of water.
        /// </summary>
        Large = 3
    }
}
