namespace MetadataStore
{
    /// <summary>
    /// Interface for filter which specifies the conditions which is evaluated against the data
    /// in the Store to narrow down the result to a certain query.
    /// </summary>
    public interface IFilter<in T> where T : class
    {
        /// <summary>
        /// Evaluates whether the item is in the expected specific query.
        /// </summary>
        bool Check(T item);
    }
}
