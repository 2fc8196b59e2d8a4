namespace MetadataStore
{
    /// <summary>
    /// Defines the operator to be applied to combine two filters.
    /// </summary>
    public interface IOperator<T> where T : class
    {
        /// <summary>
        /// Evaluates the specific Operator based on the object given.
        /// </summary>
        bool Evaluate(IFilter<T> leftValue, IFilter<T> rightValue, T item);
    }
}
