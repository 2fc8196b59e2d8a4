namespace MetadataStore
{
    /// <summary>
    /// Interface for constructing a query condition based on a specific condition
    /// </summary>
    public interface IQueryConditionBuilder
    {
        /// <summary>
        /// The Name of the Column on which this condition is applied
        /// </summary>
        string ColumnName { get; }

        /// <summary>
        /// Constructs and return String condition for Query
        /// </summary>
        string GetQueryCondition();
    }
}
