namespace MetadataStore.Tests
{
    public class Where(Func<string, bool> test) : IFilter<string>
    {
        public bool Check(string item) => test(item);
    }

    public class FilterTests
    {
        public static readonly IFilter<string> HasA = new Where(s => s.Contains('a')), HasB = new Where(s => s.Contains('b'));
        readonly OperatorFactory<string> operators = new();
        readonly FilterFactory<string> filters = new();

        bool[] Results(IOperator<string> joined) => new[] { "ab", "a", "b", "c" }.Select(filters.CreateCompositeFilter(HasA, HasB, joined).Check).ToArray();

        [Fact]
        public void OperatorsJoinTwoFilters()
        {
            Assert.Equal(new[] { true, false, false, false }, Results(operators.CreateAndOperator()));
            Assert.Equal(new[] { true, true, true, false }, Results(operators.CreateOrOperator()));
            Assert.Equal(new[] { false, true, true, false }, Results(operators.CreateXorOperator()));
        }

        [Fact]
        public void CompositeNestsInComposite()
        {
            var aXorB = filters.CreateCompositeFilter(HasA, HasB, operators.CreateXorOperator());
            var nested = filters.CreateCompositeFilter(aXorB, new Where(s => s.Contains('c')), operators.CreateAndOperator());
            Assert.Equal(new[] { true, false, false }, new[] { "ac", "abc", "a" }.Select(nested.Check));
        }
    }
}
