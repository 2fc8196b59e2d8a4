/*
 * Adds each command-line word to an in-memory store and prints each add, then fetches the words
 * shorter than five letters or starting with 'a' in batches of two.
 */
#:project ../src/MetadataStore.csproj
using MetadataStore;

var store = new InMemoryMetadataStore<string>();
var completed = new TaskCompletionSource();
store.DataAdded += (_, e) => Console.WriteLine($"added {e.Metadata}");
store.DataFetched += (_, e) => Console.WriteLine(string.Join(" ", e.Records));
store.DataFetchingCompleted += (_, _) => completed.SetResult();
foreach (var word in args)
    store.AddMetadata(word);
store.GetMetaDataAsync(new FilterFactory<string>().CreateCompositeFilter(new Where(w => w.Length < 5), new Where(w => w[0] == 'a'), store.OperatorFactory.CreateOrOperator()), 2);
// Fetching runs on a background task, so without this await the program could end before any batch
// prints.
await completed.Task;

class Where(Func<string, bool> test) : IFilter<string>
{
    public bool Check(string item) => test(item);
}
