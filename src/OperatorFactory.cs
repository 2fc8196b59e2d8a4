namespace MetadataStore
{
    /// <summary>
    /// Creates the and, or and exclusive-or operators.
    /// </summary>
    public class OperatorFactory<T> : IOperatorFactory<T> where T : class
    {
        public IOperator<T> CreateAndOperator() => new AndOperator<T>();

        public IOperator<T> CreateOrOperator() => new OrOperator<T>();

        public IOperator<T> CreateXorOperator() => new XorOperator<T>();
    }
}
