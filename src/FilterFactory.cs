/*
 * Wraps two filters and an operator into one composite filter, which can itself be passed back in
 * to nest conditions.
 */
namespace MetadataStore
{
    /// <summary>
    /// Creates composite filters.
    /// </summary>
    public class FilterFactory<T> : IFilterFactory<T> where T : class
    {
        public IFilter<T> CreateCompositeFilter(IFilter<T> firstFilter, IFilter<T> secondFilter, IOperator<T> objOperator) => new CompositeFilter<T>(firstFilter, secondFilter, objOperator);
    }
}
