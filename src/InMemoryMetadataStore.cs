/*
 * Keeps records in a list, raises DataAdded on adds unless the caller suppresses it, and removes
 * or overwrites records by object or by filter. A fetch takes a filtered snapshot split into
 * fixed-size batches, then raises DataFetched for each batch and DataFetchingCompleted on a
 * background task, stopping once that fetch's token is cancelled.
 */
namespace MetadataStore
{
    /// <summary>
    /// Meta-data store that keeps its records in memory, in the order added.
    /// </summary>
    public class InMemoryMetadataStore<T> : IMetadataStore<T> where T : class
    {
        private readonly List<T> records = [];
        private CancellationTokenSource fetching = new();

        public string TableName { get; set; }

        public IOperatorFactory<T> OperatorFactory { get; } = new OperatorFactory<T>();

        public event EventHandler<DataFetchedEventArgs<T>> DataFetched;

        public event EventHandler DataFetchingCompleted;

        public event EventHandler<DataAddedEventArgs<T>> DataAdded;

        public void AbortFetchingRecords() => fetching.Cancel();

        public void AddMetadata(T metadata, bool isToRaiseEvent = true)
        {
            records.Add(metadata);
            if (isToRaiseEvent)
                DataAdded?.Invoke(this, new DataAddedEventArgs<T>(metadata));
        }

        public void RemoveMetadata(IEnumerable<T> metadata)
        {
            // Remove drops only the first equal record for each given item.
            foreach (var item in metadata)
                records.Remove(item);
        }

        public void RemoveMetadata(IFilter<T> filter) => records.RemoveAll(filter.Check);

        public void UpdateMetadata(T metadata, IFilter<T> filter)
        {
            // Every matching record is replaced by the same object in its place, so the count
            // never changes.
            for (var i = 0; i < records.Count; i++)
                if (filter.Check(records[i]))
                    records[i] = metadata;
        }

        public void GetMetaDataAsync(int recordCount) => GetMetaDataAsync(null, recordCount);

        public void GetMetaDataAsync(IFilter<T> filters, int recordCount)
        {
            // ToList runs the filter and Chunk here on the caller's thread, so a size below one
            // throws right away and later changes to the store do not alter this fetch; five
            // records with size 2 give batches of 2, 2 and 1.
            var batches = records.Where(item => filters?.Check(item) ?? true).Chunk(recordCount).ToList();
            // Each fetch gets a new source, and AbortFetchingRecords cancels only the latest one.
            var token = (fetching = new CancellationTokenSource()).Token;
            Task.Run(() =>
            {
                // The token is checked before each batch, so a handler that aborts stops the
                // remaining batches and completion is not raised.
                foreach (var batch in batches.TakeWhile(_ => !token.IsCancellationRequested))
                    DataFetched?.Invoke(this, new DataFetchedEventArgs<T>(batch));
                if (!token.IsCancellationRequested)
                    DataFetchingCompleted?.Invoke(this, EventArgs.Empty);
            });
        }

        public void Dispose() => AbortFetchingRecords();
    }
}
