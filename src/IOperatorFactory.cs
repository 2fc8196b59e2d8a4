namespace MetadataStore
{
    /// <summary>
    /// Each operator takes both filters and the item, so it decides how the two Check results are
    /// combined for that item.
    /// </summary>
    public interface IOperatorFactory<T> where T : class
    {
        /// <summary>
        /// Create And Operator
        /// </summary>
        IOperator<T> CreateAndOperator();

        /// <summary>
        /// Create Or Operator
        /// </summary>
        IOperator<T> CreateOrOperator();

        /// <summary>
        /// Create Xor Operator
        /// </summary>
        IOperator<T> CreateXorOperator();
    }
}
