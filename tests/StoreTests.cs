/// <summary>
/// Exercises the in-memory store on five words added in the constructor, which xUnit runs again for
/// each test. Fetch starts a fetch in batches of two, blocks until completion is signalled, and
/// returns the batches joined by bars, with the words in each batch joined by spaces.
/// </summary>
public class StoreTests
{
    readonly InMemoryMetadataStore<string> store = new();
    readonly List<string> added = [];
    readonly List<string> batches = [];
    readonly ManualResetEventSlim completed = new();

    public StoreTests()
    {
        store.DataAdded += (_, e) => added.Add(e.Metadata);
        store.DataFetched += (_, e) => batches.Add(string.Join(" ", e.Records));
        store.DataFetchingCompleted += (_, _) => completed.Set();
        foreach (var word in "a b ab c bc".Split(' '))
            store.AddMetadata(word);
    }

    string Fetch(IFilter<string> filter = null)
    {
        // Reset and Clear come first so a signal or batch left from an earlier fetch cannot
        // satisfy this one.
        completed.Reset();
        batches.Clear();
        store.GetMetaDataAsync(filter, 2);
        // The five-second limit turns a fetch that never completes into a failure instead of a
        // hang.
        Assert.True(completed.Wait(5000));
        return string.Join("|", batches);
    }

    [Fact]
    public void AddRaisesDataAddedOnlyWhenAsked()
    {
        store.AddMetadata("d", false);
        Assert.Equal("a b ab c bc", string.Join(" ", added));
        // The silent add still stored d, so it ends the last batch.
        Assert.EndsWith("d", Fetch());
    }

    [Fact]
    public void FetchesAllInBatchesThenCompletes() => Assert.Equal("a b|ab c|bc", Fetch());

    [Fact]
    public void FetchesThroughFilter()
    {
        Assert.Equal("b ab|bc", Fetch(FilterTests.HasB));
        Assert.Empty(Fetch(new Where(s => s == "z")));
    }

    [Fact]
    public void RemovesGivenObjectsAndByFilter()
    {
        store.RemoveMetadata(new[] { "a", "c" });
        store.RemoveMetadata(new Where(s => s.Length == 2));
        Assert.Equal("b", Fetch());
    }

    [Fact]
    public void UpdateOverridesMatchingRecordsInPlace()
    {
        store.UpdateMetadata("x", FilterTests.HasB);
        // Both records containing b become x in their original places.
        Assert.Equal("a x|x c|x", Fetch());
    }

    [Fact]
    public void AbortFromFirstBatchStopsFetching()
    {
        // This handler runs after the recording one, so the first batch is recorded before the
        // abort.
        store.DataFetched += (_, _) => store.AbortFetchingRecords();
        store.GetMetaDataAsync(1);
        Assert.True(SpinWait.SpinUntil(() => batches.Count > 0, 5000));
        // Half a second with no signal shows that completion is skipped once the fetch is
        // cancelled.
        Assert.False(completed.Wait(500));
        Assert.Single(batches);
    }

    /// <summary>
    /// Chunk rejects the size before the background task starts, so the exception reaches the
    /// caller.
    /// </summary>
    [Fact]
    public void ZeroRecordCountIsRefused() => Assert.Throws<ArgumentOutOfRangeException>(() => store.GetMetaDataAsync(0));
}
