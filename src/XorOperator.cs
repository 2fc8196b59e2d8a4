namespace MetadataStore
{
    /// <summary>
    /// Holds for an item when exactly one filter holds.
    /// </summary>
    public class XorOperator<T> : IOperator<T> where T : class
    {
        public bool Evaluate(IFilter<T> leftValue, IFilter<T> rightValue, T item) => leftValue.Check(item) ^ rightValue.Check(item);
    }
}
