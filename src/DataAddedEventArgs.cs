namespace MetadataStore
{
    /// <summary>
    /// Carries the meta-data object that was added to the store.
    /// </summary>
    public class DataAddedEventArgs<T>(T metadata) : EventArgs where T : class
    {
        public T Metadata { get; } = metadata;
    }
}
