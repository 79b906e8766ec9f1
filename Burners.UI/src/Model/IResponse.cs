namespace Burners.UI.Model
{
    /// <summary>
    /// Interface of responses produced by IChartDataSource class.
    /// </summary>
    public interface IResponse
    {
        /// <summary>
        /// Request that originated this response.
        /// </summary>
        IRequest Request { get; }

        /// <summary>
        /// Gets the result.
        /// </summary>
        /// <value>The result.</value>
        object Result { get; }
    }
}
