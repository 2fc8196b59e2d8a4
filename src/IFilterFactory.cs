namespace MetadataStore
{
    /// <summary>
    /// Factory for joining two filters under one operator, so combined filters can be nested into
    /// larger conditions.
    /// </summary>
    public interface IFilterFactory<T> where T : class
    {
        /// <summary>
        /// Creates instance of CompositeFilter which aggregates other two filters based on the 
        /// operator given and returns instance of IFilter interface.
        /// </summary>
        IFilter<T> CreateCompositeFilter(IFilter<T> firstFilter, IFilter<T> secondFilter, IOperator<T> objOperator);
    }
}
