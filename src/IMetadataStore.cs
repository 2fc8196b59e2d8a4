using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MetadataStore
{
    /// <summary>
    /// An store to contain all the meta-data of a particular type, the actual operations
    /// and type of meta-data store depends upon the type of implementation used. The store
    /// initially loads its data to memory, but not necessarily in every implementation.
    /// </summary>
    public interface IMetadataStore<T>:IDisposable where T:class
    {
        /// <summary>
        /// The name of the table for this store implementation.
        /// </summary>
        string TableName { get; set; }

        /// <summary>
        /// Supplies the and, or and exclusive-or operators used to join this store's filters, so
        /// callers need not build operators themselves.
        /// </summary>
        IOperatorFactory<T> OperatorFactory { get;}

        /// <summary>
        /// Aborts the Data Fetching Parallel Task.
        /// </summary>
        void AbortFetchingRecords();

        /// <summary>
        /// Adds the meta-data object to the store.
        /// </summary>
        /// <param name="isToRaiseEvent">To raise event for adding the metada</param>
        void AddMetadata(T metadata, bool isToRaiseEvent = true);

        /// <summary>
        /// Removes the meta-data object from the store
        /// </summary>
        void RemoveMetadata(IEnumerable<T> metadata);

        /// <summary>
        /// Removes every record for which the filter's Check returns true, rather than a list of
        /// given objects.
        /// </summary>
        void RemoveMetadata(IFilter<T> filter);

        /// <summary>
        /// Updates/Overrides the given metadata in the store.
        /// </summary>
        void UpdateMetadata(T metadata, IFilter<T> filter);

        /// <summary>
        /// Fetch Metadata Async
        /// </summary>
        void GetMetaDataAsync(int recordCount);

        /// <summary>
        /// Async get metadata with filter condition
        /// </summary>
        void GetMetaDataAsync(IFilter<T> filters, int recordCount);

        /// <summary>
        /// Event triggered when records have been fetched
        /// </summary>
        event EventHandler<DataFetchedEventArgs<T>> DataFetched;

        /// <summary>
        /// Event triggered when all records fetches have been completed
        /// </summary>
        event EventHandler DataFetchingCompleted;

        /// <summary>
        /// Event triggered when some data is added
        /// </summary>
        event EventHandler<DataAddedEventArgs<T>> DataAdded;

    }
}
