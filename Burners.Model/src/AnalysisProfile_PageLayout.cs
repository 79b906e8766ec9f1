namespace Burners.Model
{
    /// <summary>
    /// Defines possible page layouts.
    /// </summary>
    public enum AnalysisProfile_PageLayout
    {
        /// <summary>
        /// Single page layout.
        /// </summary>
        SingleChart = 0,

        /// <summary>
        /// Vertical split chart.
        /// </summary>
        SplitVertChart = 1,

        /// <summary>
        /// Horizontal split chart.
        /// </summary>
        SplitHorizChart = 2,

        /// <summary>
        /// Spaning left split chart.
        /// </summary>
        SpanLeftChart = 3,

        /// <summary>
        /// Spaning right split chart.
        /// </summary>
        SpanRightChart = 4,

        /// <summary>
        /// Spanning top split chart.
        /// </summary>
        SpanTopChart = 5,

        /// <summary>
        /// Spanning bottom split chart.
        /// </summary>
        SpanBottomChart = 6,

        /// <summary>
        /// Squared sharts layour.
        /// </summary>
        SqrtChart = 7,

        TwoChartsPerPage = 8,

        ThreeChartsPerPage = 9,

        FourChartsPerPage = 10,

        SixChartsPerPage = 11,

        SevenChartsPerPage = 12,

        DualVertical = 13,

        DualHorizontal = 14
    }
}
