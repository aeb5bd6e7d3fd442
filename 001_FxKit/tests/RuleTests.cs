/*
 * xUnit facts that pin the rules the library keeps. An empty or failing outer case passes through
 * without calling the selector. Apply and Validation.Traverse gather every invalid entry, while
 * Option and Result Traverse stop early. The throwing and lazy helpers act only in the case they
 * name. Each fact builds small values inline and relies on the types comparing by value in
 * Assert.Equal.
 */
namespace FxKit.Tests;

/// <summary>
/// The rules that the transformer families rest on.
/// </summary>
public class RuleTests
{
    /// <summary>
    /// Throws if it is ever called, so any test that passes it proves the selector was skipped; the
    /// int return type only lets it stand in as an int selector.
    /// </summary>
    private static int Fail(int value) => throw new InvalidOperationException("the selector must not run");

    [Fact]
    public async Task The_outer_empty_case_passes_through_untouched()
    {
        // None converts through OptionNone to an empty Option of Result, which is the outer empty
        // case.
        Option<Result<int, string>> none = None;
        Assert.Equal(none, none.MapT(Fail));
        Assert.Equal(
            Result<IEnumerable<int>, string>.Err("outer"),
            Result<IEnumerable<int>, string>.Err("outer").MapT(Fail));
        Assert.Equal(
            Validation<Result<int, string>, string>.Invalid("outer"),
            Validation<Result<int, string>, string>.Invalid("outer").MapT(Fail));
        // An empty array has nothing to map, so Fail is never reached.
        Assert.Empty(Array.Empty<Result<int, string>>().MapT(Fail));

        var fault = new InvalidOperationException("source failed");
        var mapped = Task.FromException<Result<int, string>>(fault).MapT(Fail);
        // Assert.Same checks that the very exception object comes through, not just an exception
        // of the same type.
        Assert.Same(fault, await Assert.ThrowsAsync<InvalidOperationException>(() => mapped));
    }

    [Fact]
    public void Apply_combines_the_invalid_entries_of_both_sides()
    {
        var add = Validation<Func<int, int, int>, string>.Valid((a, b) => a + b);

        // The first Apply uses the curried overload and the second uses the base one, so 1 + 2
        // gives Valid(3).
        Assert.Equal(Validation<int, string>.Valid(3),
            add.Apply(Validation<int, string>.Valid(1)).Apply(Validation<int, string>.Valid(2)));
        // When both sides are invalid, both entries are kept in argument order: a, then b.
        Assert.Equal(Validation<int, string>.Invalid("a", "b"),
            add.Apply(Validation<int, string>.Invalid("a")).Apply(Validation<int, string>.Invalid("b")));
    }

    [Fact]
    public void ToResult_and_OkOrElse_hand_on_every_invalid_entry()
    {
        var invalid = Validation<int, string>.Invalid("a", "b");

        Assert.Equal(["a", "b"], invalid.ToResult().UnwrapErr().Errors);
        Assert.Equal(Result<int, string>.Err("a+b"), invalid.OkOrElse(entries => string.Join("+", entries)));
    }

    [Fact]
    public void Traverse_stops_at_the_first_None_or_Err_but_gathers_every_invalid_entry()
    {
        var seen = new List<int>();
        // Records each argument so the test can see where Traverse stopped.
        Option<int> Positive(int x) { seen.Add(x); return x > 0 ? Some(x) : None; }

        Assert.Equal(default, Option.Traverse([1, -2, 3], Positive));
        // Traverse stopped at -2, so 3 was never passed to Positive.
        Assert.Equal([1, -2], seen);

        Assert.Equal(Result<string, string>.Ok("1,2"),
            Result.Traverse([1, 2], Result<int, string>.Ok).Map(values => string.Join(",", values)));
        // Only the first Err, -1, is kept, and -2 is never reached.
        Assert.Equal(Result<IReadOnlyList<int>, string>.Err("-1"),
            Result.Traverse([1, -1, -2], x => x > 0 ? Result<int, string>.Ok(x) : Result<int, string>.Err($"{x}")));

        // Unlike Result, every invalid element contributes here, giving -1 then -2.
        Assert.Equal(Validation<IReadOnlyList<int>, string>.Invalid("-1", "-2"),
            Validation.Traverse([1, -1, -2],
                x => x > 0 ? Validation<int, string>.Valid(x) : Validation<int, string>.Invalid($"{x}")));
    }

    [Fact]
    public void Unwrap_and_UnwrapOrThrow_throw_on_the_error_case()
    {
        Assert.Equal("no value",
            Assert.Throws<InvalidOperationException>(() => Result<int, string>.Err("e").Unwrap("no value")).Message);
        Assert.Equal("not valid",
            Assert.Throws<InvalidOperationException>(() => Validation<int, string>.Invalid("e").Unwrap("not valid")).Message);
        Assert.Equal("mapped e",
            Assert.Throws<ArgumentException>(
                () => Result<int, string>.Err("e").UnwrapOrThrow(e => new ArgumentException($"mapped {e}"))).Message);
    }

    [Fact]
    public void Ensure_with_a_factory_builds_the_error_only_when_the_predicate_fails()
    {
        // Counts the factory calls to show that the error is built only when it is needed.
        var built = 0;
        string Error() { built++; return "too small"; }

        Assert.Equal(Result<int, string>.Ok(5), Result<int, string>.Ok(5).Ensure(x => x > 1, Error));
        Assert.Equal(0, built);
        Assert.Equal(Result<int, string>.Err("too small"), Result<int, string>.Ok(0).Ensure(x => x > 1, Error));
        Assert.Equal(1, built);
    }

    [Fact]
    public async Task Task_variants_await_the_source_and_flatten_the_async_selector()
    {
        var source = new TaskCompletionSource<Result<int, string>>();
        var selector = new TaskCompletionSource<int>();

        var mapped = source.Task.MapAsyncT(_ => selector.Task);
        // The task stays pending until both the source and the selector's task finish, which shows
        // the async selector is awaited rather than returned as a nested task.
        Assert.False(mapped.IsCompleted);

        source.SetResult(Result<int, string>.Ok(1));
        Assert.False(mapped.IsCompleted);

        selector.SetResult(2);
        Assert.Equal(Result<int, string>.Ok(2), await mapped);
    }
}
