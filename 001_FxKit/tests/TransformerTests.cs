/*
 * One xUnit fact for each transformer family; each maps or applies a value two layers deep and
 * compares it with the expected nested value.
 */
namespace FxKit.Tests;

/// <summary>
/// One short test for each transformer family.
/// </summary>
public class TransformerTests
{
    [Fact]
    public void ResultT_maps_the_Ok_value_of_a_Result_inside_an_Option()
    {
        var source = Some(Result<int, string>.Ok(20));

        Assert.Equal(Some(Result<int, string>.Ok(40)), source.MapT(x => x * 2));
    }

    [Fact]
    public void ValidationT_applies_a_Validation_inside_a_Result()
    {
        var source = Result<Validation<Func<int, int>, string>, string>.Ok(
            Validation<Func<int, int>, string>.Valid(x => x * 2));

        // The function x * 2 is applied to 21 inside the Ok, which gives Ok(Valid(42)).
        var applied = source.ApplyT(Validation<int, string>.Valid(21));

        Assert.Equal(Result<Validation<int, string>, string>.Ok(Validation<int, string>.Valid(42)), applied);
    }

    [Fact]
    public async Task IEnumerableT_maps_a_sequence_inside_a_Task()
    {
        var source = Task.FromResult<IEnumerable<int>>([1, 2, 3]);

        Assert.Equal([2, 4, 6], await source.MapT(x => x * 2));
    }
}
