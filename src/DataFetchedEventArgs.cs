namespace MetadataStore
{
    /// <summary>
    /// Carries the records of one batch fetched from the store.
    /// </summary>
    public class DataFetchedEventArgs<T>(IList<T> records) : EventArgs where T : class
    {
        public IList<T> Records { get; } = records;
    }
}
