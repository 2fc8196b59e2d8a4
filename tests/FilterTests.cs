/// <summary>
/// Checks the three operators on two filters, contains a and contains b, over the items ab, a, b, c
/// and ac, writing each result as a string of 1s and 0s. For example, exclusive-or gives 01101.
/// </summary>
public class Where(Func<string, bool> test) : IFilter<string>
{
    public bool Check(string item) => test(item);
}

public class FilterTests
{
    public static readonly IFilter<string> HasA = new Where(s => s.Contains('a')), HasB = new Where(s => s.Contains('b'));
    readonly OperatorFactory<string> operators = new();
    readonly FilterFactory<string> filters = new();

    /// <summary>
    /// Nesting (a and b) or c gives 10011, so a composite works as one side of another.
    /// </summary>
    static string Results(IFilter<string> filter) => string.Concat("ab a b c ac".Split(' ').Select(item => filter.Check(item) ? 1 : 0));

    string Joined(IOperator<string> joined) => Results(filters.CreateCompositeFilter(HasA, HasB, joined));

    [Fact]
    public void OperatorsJoinTwoFiltersAndNest()
    {
        Assert.Equal("10000", Joined(operators.CreateAndOperator()));
        Assert.Equal("11101", Joined(operators.CreateOrOperator()));
        Assert.Equal("01101", Joined(operators.CreateXorOperator()));
        var aAndB = filters.CreateCompositeFilter(HasA, HasB, operators.CreateAndOperator());
        Assert.Equal("10011", Results(filters.CreateCompositeFilter(aAndB, new Where(s => s.Contains('c')), operators.CreateOrOperator())));
    }
}
