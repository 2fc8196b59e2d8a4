namespace MetadataStore
{
    /// <summary>
    /// Holds for an item when both filters hold.
    /// </summary>
    public class AndOperator<T> : IOperator<T> where T : class
    {
        public bool Evaluate(IFilter<T> leftValue, IFilter<T> rightValue, T item) => leftValue.Check(item) && rightValue.Check(item);
    }
}
