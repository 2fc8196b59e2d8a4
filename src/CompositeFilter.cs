namespace MetadataStore
{
    /// <summary>
    /// Filter that joins two filters under one operator; being a filter itself, it nests.
    /// </summary>
    public class CompositeFilter<T>(IFilter<T> firstFilter, IFilter<T> secondFilter, IOperator<T> objOperator) : IFilter<T> where T : class
    {
        public bool Check(T item) => objOperator.Evaluate(firstFilter, secondFilter, item);
    }
}
