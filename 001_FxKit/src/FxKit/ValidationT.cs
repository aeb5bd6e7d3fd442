/*
 * Lifts the operations of Validation<TValid, TInvalid> through an outer layer, so a Validation
 * held in an Option, a Result, a Task, an IEnumerable or an IReadOnlyList can be transformed
 * without unpacking it by hand. Every method body has the same shape: the outer container's own
 * Map gets a lambda that calls the matching Validation method on the inner value. Whether and when
 * that lambda runs is therefore decided by the outer Map, not here. The methods share no state and
 * need no call order, except that ApplyT calls are chained one argument at a time. The outer layer
 * is kept in every result, and only the Task versions of the async methods flatten a nested task.
 */
namespace FxKit;

using FxKit.Extensions;

/// <summary>
/// Methods are grouped by outer type: Option, then Result, then Task, then IEnumerable, then
/// IReadOnlyList. Each group repeats the same set of operations, so a change to one operation
/// usually has to be mirrored in the other four groups. The T suffix marks a lifted method. Select
/// keeps its plain name so that C# query syntax, which looks for a method named Select, can find
/// it.
/// </summary>
public static class ValidationT
{
    /// <summary>
    /// Final step of an ApplyT chain. The wrapped function has one parameter left, so applying arg
    /// yields the result value itself, still inside its Validation and Option. How invalid entries
    /// on the function side and on arg are combined is decided by Validation.Apply.
    /// </summary>
    public static Option<Validation<TNewValid, TInvalid>> ApplyT<TValid, TNewValid, TInvalid>(
        this Option<Validation<Func<TValid, TNewValid>, TInvalid>> source, Validation<TValid, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    /// <summary>
    /// Partial application of a two-parameter function: Validation.Apply supplies arg as the first
    /// argument and leaves a Func of the remaining parameter. Example: for
    /// Option&lt;Validation&lt;Func&lt;int, int, string&gt;, E&gt;&gt;, ApplyT(v1) gives
    /// Option&lt;Validation&lt;Func&lt;int, string&gt;, E&gt;&gt;. A second ApplyT(v2) then
    /// resolves to the single-parameter overload above and gives Option&lt;Validation&lt;string,
    /// E&gt;&gt;.
    /// </summary>
    public static Option<Validation<Func<T2, R>, TInvalid>> ApplyT<T1, T2, R, TInvalid>(
        this Option<Validation<Func<T1, T2, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }
    /// <summary>
    /// Same step for three parameters. T1 is consumed and Func&lt;T2, T3, R&gt; remains, which the
    /// two-parameter overload can take next, so arguments are supplied in declaration order with
    /// one call per argument.
    /// </summary>
    public static Option<Validation<Func<T2, T3, R>, TInvalid>> ApplyT<T1, T2, T3, R, TInvalid>(
        this Option<Validation<Func<T1, T2, T3, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }
    /// <summary>
    /// Output arity is always input arity minus one. The overload the compiler picks is therefore
    /// fixed by the Func type inside the Validation, not by arg.
    /// </summary>
    public static Option<Validation<Func<T2, T3, T4, T5, R>, TInvalid>> ApplyT<T1, T2, T3, T4, T5, R, TInvalid>(
        this Option<Validation<Func<T1, T2, T3, T4, T5, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }
    public static Option<Validation<Func<T2, T3, T4, T5, T6, R>, TInvalid>> ApplyT<T1, T2, T3, T4, T5, T6, R, TInvalid>(
        this Option<Validation<Func<T1, T2, T3, T4, T5, T6, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }
    public static Option<Validation<Func<T2, T3, T4, T5, T6, T7, R>, TInvalid>> ApplyT<T1, T2, T3, T4, T5, T6, T7, R, TInvalid>(
        this Option<Validation<Func<T1, T2, T3, T4, T5, T6, T7, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }
    public static Option<Validation<Func<T2, T3, T4, T5, T6, T7, T8, R>, TInvalid>> ApplyT<T1, T2, T3, T4, T5, T6, T7, T8, R, TInvalid>(
        this Option<Validation<Func<T1, T2, T3, T4, T5, T6, T7, T8, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }
    public static Option<Validation<Func<T2, T3, T4, T5, T6, T7, T8, T9, R>, TInvalid>> ApplyT<T1, T2, T3, T4, T5, T6, T7, T8, T9, R, TInvalid>(
        this Option<Validation<Func<T1, T2, T3, T4, T5, T6, T7, T8, T9, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    /// <summary>
    /// Unwrap runs inside the lambda, so whatever Validation.Unwrap does with an invalid value
    /// happens only when Option.Map invokes the lambda. exceptionMessage is only forwarded and
    /// defaults to null; whether it is used is up to Validation.Unwrap.
    /// </summary>
    public static Option<TValid> UnwrapT<TValid, TInvalid>(
        this Option<Validation<TValid, TInvalid>> source, string? exceptionMessage = default)
    {
        return source.Map(inner => inner.Unwrap(exceptionMessage));
    }

    /// <summary>
    /// fallback is a plain value, so the caller evaluates it before the call whether or not it is
    /// needed. It is handed to Validation.UnwrapOr as is and does not collapse the outer Option.
    /// </summary>
    public static Option<TValid> UnwrapOrT<TValid, TInvalid>(
        this Option<Validation<TValid, TInvalid>> source, TValid fallback)
    {
        return source.Map(inner => inner.UnwrapOr(fallback));
    }

    /// <summary>
    /// Returns the invalid entries as IEnumerable&lt;TInvalid&gt;. What comes back for a valid
    /// inner value is decided by Validation.UnwrapInvalid, not here.
    /// </summary>
    public static Option<IEnumerable<TInvalid>> UnwrapInvalidT<TValid, TInvalid>(
        this Option<Validation<TValid, TInvalid>> source)
    {
        return source.Map(inner => inner.UnwrapInvalid());
    }

    /// <summary>
    /// Maps the inner layer only: selector sees the valid value, and the TInvalid type is carried
    /// over unchanged.
    /// </summary>
    public static Option<Validation<TNewValid, TInvalid>> MapT<TValid, TInvalid, TNewValid>(
        this Option<Validation<TValid, TInvalid>> source, Func<TValid, TNewValid> selector)
    {
        return source.Map(inner => inner.Map(selector));
    }

    /// <summary>
    /// Unlike the Task group below, the result is an Option holding a Task, not a flattened Task.
    /// The caller has to get the Task out of the Option before awaiting it.
    /// </summary>
    public static Option<Task<Validation<TNewValid, TInvalid>>> MapAsyncT<TValid, TNewValid, TInvalid>(
        this Option<Validation<TValid, TInvalid>> source, Func<TValid, Task<TNewValid>> selector)
    {
        return source.Map(inner => inner.MapAsync(selector));
    }

    /// <summary>
    /// selector converts one invalid entry at a time (Func&lt;TInvalid, TNewInvalid&gt;).
    /// MapErrAsyncT below instead hands its selector the whole collection.
    /// </summary>
    public static Option<Validation<TValid, TNewInvalid>> MapInvalidT<TValid, TInvalid, TNewInvalid>(
        this Option<Validation<TValid, TInvalid>> source, Func<TInvalid, TNewInvalid> selector)
    {
        return source.Map(inner => inner.MapInvalid(selector));
    }

    /// <summary>
    /// selector receives and returns the entire IEnumerable of invalid entries, so it may change
    /// how many there are, not only convert each one. TValid is left as is, and the returned Task
    /// is not awaited here.
    /// </summary>
    public static Option<Task<Validation<TValid, TNewInvalid>>> MapErrAsyncT<TValid, TInvalid, TNewInvalid>(
        this Option<Validation<TValid, TInvalid>> source,
        Func<IEnumerable<TInvalid>, Task<IEnumerable<TNewInvalid>>> selector)
    {
        return source.Map(inner => inner.MapErrAsync(selector));
    }

    /// <summary>
    /// Same lambda shape as MapT but routed through Validation.Select. Its name lets a select
    /// clause in query syntax over an Option&lt;Validation&lt;...&gt;&gt; reach the valid value
    /// directly.
    /// </summary>
    public static Option<Validation<TNewValid, TInvalid>> Select<TValid, TInvalid, TNewValid>(
        this Option<Validation<TValid, TInvalid>> source, Func<TValid, TNewValid> selector)
    {
        return source.Map(inner => inner.Select(selector));
    }

    /// <summary>
    /// selector must return a Validation with the same TInvalid, so the invalid entry type cannot
    /// change across FlatMapT. Call MapInvalidT first when it has to.
    /// </summary>
    public static Option<Validation<TNewValid, TInvalid>> FlatMapT<TValid, TNewValid, TInvalid>(
        this Option<Validation<TValid, TInvalid>> source, Func<TValid, Validation<TNewValid, TInvalid>> selector)
    {
        return source.Map(inner => inner.FlatMap(selector));
    }

    /// <summary>
    /// Result is Option&lt;Task&lt;...&gt;&gt;. The Task comes from Validation.FlatMapAsync and is
    /// neither awaited nor unwrapped here.
    /// </summary>
    public static Option<Task<Validation<TNewValid, TInvalid>>> FlatMapAsyncT<TValid, TNewValid, TInvalid>(
        this Option<Validation<TValid, TInvalid>> source,
        Func<TValid, Task<Validation<TNewValid, TInvalid>>> selector)
    {
        return source.Map(inner => inner.FlatMapAsync(selector));
    }

    /// <summary>
    /// No flattening happens. The outer layer still reflects the source Option and the inner one
    /// comes from Validation.ToOption, so a missing Validation and an inner empty Option stay
    /// distinguishable.
    /// </summary>
    public static Option<Option<TValid>> ToOptionT<TValid, TInvalid>(
        this Option<Validation<TValid, TInvalid>> source)
    {
        return source.Map(inner => inner.ToOption());
    }

    /// <summary>
    /// The inner error type becomes ValidationError&lt;TInvalid&gt;, as produced by
    /// Validation.ToResult, while the outer Option is kept, giving Option&lt;Result&lt;...&gt;&gt;.
    /// </summary>
    public static Option<Result<TValid, ValidationError<TInvalid>>> ToResultT<TValid, TInvalid>(
        this Option<Validation<TValid, TInvalid>> source)
    {
        return source.Map(inner => inner.ToResult());
    }

    /// <summary>
    /// selector receives the invalid entries as IReadOnlyList&lt;TInvalid&gt; and must fold them
    /// into a single TNewInvalid, which becomes the error of the resulting Result.
    /// </summary>
    public static Option<Result<TValid, TNewInvalid>> OkOrElseT<TValid, TInvalid, TNewInvalid>(
        this Option<Validation<TValid, TInvalid>> source,
        Func<IReadOnlyList<TInvalid>, TNewInvalid> selector)
    {
        return source.Map(inner => inner.OkOrElse(selector));
    }

    /// <summary>
    /// Result group: the same operations as the Option group, with Result&lt;..., TErr&gt; as the
    /// outer layer. None of these methods touches TErr; that is left to Result.Map. The
    /// Validation's own invalid entries live in the first type argument, apart from TErr.
    /// </summary>
    public static Result<Validation<TNewValid, TInvalid>, TErr> ApplyT<TValid, TNewValid, TInvalid, TErr>(
        this Result<Validation<Func<TValid, TNewValid>, TInvalid>, TErr> source, Validation<TValid, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    /// <summary>
    /// Two-parameter partial application under Result. Func&lt;T1, T2, R&gt; becomes Func&lt;T2,
    /// R&gt;, with T1 taken from arg, and TErr passes through the type unchanged.
    /// </summary>
    public static Result<Validation<Func<T2, R>, TInvalid>, TErr> ApplyT<T1, T2, R, TInvalid, TErr>(
        this Result<Validation<Func<T1, T2, R>, TInvalid>, TErr> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    /// <summary>
    /// Three parameters become two. The next ApplyT in the chain then matches the overload directly
    /// above.
    /// </summary>
    public static Result<Validation<Func<T2, T3, R>, TInvalid>, TErr> ApplyT<T1, T2, T3, R, TInvalid, TErr>(
        this Result<Validation<Func<T1, T2, T3, R>, TInvalid>, TErr> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    public static Result<Validation<Func<T2, T3, T4, T5, R>, TInvalid>, TErr> ApplyT<T1, T2, T3, T4, T5, R, TInvalid, TErr>(
        this Result<Validation<Func<T1, T2, T3, T4, T5, R>, TInvalid>, TErr> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    public static Result<Validation<Func<T2, T3, T4, T5, T6, R>, TInvalid>, TErr> ApplyT<T1, T2, T3, T4, T5, T6, R, TInvalid, TErr>(
        this Result<Validation<Func<T1, T2, T3, T4, T5, T6, R>, TInvalid>, TErr> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    public static Result<Validation<Func<T2, T3, T4, T5, T6, T7, R>, TInvalid>, TErr> ApplyT<T1, T2, T3, T4, T5, T6, T7, R, TInvalid, TErr>(
        this Result<Validation<Func<T1, T2, T3, T4, T5, T6, T7, R>, TInvalid>, TErr> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    public static Result<Validation<Func<T2, T3, T4, T5, T6, T7, T8, R>, TInvalid>, TErr> ApplyT<T1, T2, T3, T4, T5, T6, T7, T8, R, TInvalid, TErr>(
        this Result<Validation<Func<T1, T2, T3, T4, T5, T6, T7, T8, R>, TInvalid>, TErr> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    public static Result<Validation<Func<T2, T3, T4, T5, T6, T7, T8, T9, R>, TInvalid>, TErr> ApplyT<T1, T2, T3, T4, T5, T6, T7, T8, T9, R, TInvalid, TErr>(
        this Result<Validation<Func<T1, T2, T3, T4, T5, T6, T7, T8, T9, R>, TInvalid>, TErr> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    /// <summary>
    /// Result&lt;TValid, TErr&gt; drops the Validation layer, so invalid entries have no place in
    /// the return type. What the caller sees for them depends entirely on Validation.Unwrap, with
    /// exceptionMessage forwarded.
    /// </summary>
    public static Result<TValid, TErr> UnwrapT<TValid, TInvalid, TErr>(
        this Result<Validation<TValid, TInvalid>, TErr> source, string? exceptionMessage = default)
    {
        return source.Map(inner => inner.Unwrap(exceptionMessage));
    }

    /// <summary>
    /// fallback goes to Validation.UnwrapOr unchanged and has no bearing on the outer TErr.
    /// </summary>
    public static Result<TValid, TErr> UnwrapOrT<TValid, TInvalid, TErr>(
        this Result<Validation<TValid, TInvalid>, TErr> source, TValid fallback)
    {
        return source.Map(inner => inner.UnwrapOr(fallback));
    }

    /// <summary>
    /// One collection of invalid entries sits inside the Result. The outer TErr is a separate error
    /// channel and is not merged into it.
    /// </summary>
    public static Result<IEnumerable<TInvalid>, TErr> UnwrapInvalidT<TValid, TInvalid, TErr>(
        this Result<Validation<TValid, TInvalid>, TErr> source)
    {
        return source.Map(inner => inner.UnwrapInvalid());
    }

    public static Result<Validation<TNewValid, TInvalid>, TErr> MapT<TValid, TInvalid, TNewValid, TErr>(
        this Result<Validation<TValid, TInvalid>, TErr> source, Func<TValid, TNewValid> selector)
    {
        return source.Map(inner => inner.Map(selector));
    }

    /// <summary>
    /// Returns a Result holding a Task rather than a Task of Result. Callers must take the Task out
    /// of the Result before awaiting it.
    /// </summary>
    public static Result<Task<Validation<TNewValid, TInvalid>>, TErr> MapAsyncT<TValid, TNewValid, TInvalid, TErr>(
        this Result<Validation<TValid, TInvalid>, TErr> source, Func<TValid, Task<TNewValid>> selector)
    {
        return source.Map(inner => inner.MapAsync(selector));
    }

    /// <summary>
    /// Converts each invalid entry on its own, keeping TErr and TValid as they are.
    /// </summary>
    public static Result<Validation<TValid, TNewInvalid>, TErr> MapInvalidT<TValid, TInvalid, TNewInvalid, TErr>(
        this Result<Validation<TValid, TInvalid>, TErr> source, Func<TInvalid, TNewInvalid> selector)
    {
        return source.Map(inner => inner.MapInvalid(selector));
    }

    /// <summary>
    /// As in the Option group, selector works on the whole IEnumerable of invalid entries and
    /// returns a task. That task stays nested inside the Result.
    /// </summary>
    public static Result<Task<Validation<TValid, TNewInvalid>>, TErr> MapErrAsyncT<TValid, TInvalid, TNewInvalid, TErr>(
        this Result<Validation<TValid, TInvalid>, TErr> source,
        Func<IEnumerable<TInvalid>, Task<IEnumerable<TNewInvalid>>> selector)
    {
        return source.Map(inner => inner.MapErrAsync(selector));
    }

    public static Result<Validation<TNewValid, TInvalid>, TErr> Select<TValid, TInvalid, TNewValid, TErr>(
        this Result<Validation<TValid, TInvalid>, TErr> source, Func<TValid, TNewValid> selector)
    {
        return source.Map(inner => inner.Select(selector));
    }

    /// <summary>
    /// selector's Validation must use the same TInvalid. The outer TErr is not reachable from
    /// selector.
    /// </summary>
    public static Result<Validation<TNewValid, TInvalid>, TErr> FlatMapT<TValid, TNewValid, TInvalid, TErr>(
        this Result<Validation<TValid, TInvalid>, TErr> source, Func<TValid, Validation<TNewValid, TInvalid>> selector)
    {
        return source.Map(inner => inner.FlatMap(selector));
    }

    public static Result<Task<Validation<TNewValid, TInvalid>>, TErr> FlatMapAsyncT<TValid, TNewValid, TInvalid, TErr>(
        this Result<Validation<TValid, TInvalid>, TErr> source,
        Func<TValid, Task<Validation<TNewValid, TInvalid>>> selector)
    {
        return source.Map(inner => inner.FlatMapAsync(selector));
    }

    /// <summary>
    /// Result&lt;Option&lt;TValid&gt;, TErr&gt;: the outer error and an inner empty Option remain
    /// separate layers.
    /// </summary>
    public static Result<Option<TValid>, TErr> ToOptionT<TValid, TInvalid, TErr>(
        this Result<Validation<TValid, TInvalid>, TErr> source)
    {
        return source.Map(inner => inner.ToOption());
    }

    /// <summary>
    /// Two nested Results with different error types, TErr outside and
    /// ValidationError&lt;TInvalid&gt; inside. They are not combined.
    /// </summary>
    public static Result<Result<TValid, ValidationError<TInvalid>>, TErr> ToResultT<TValid, TInvalid, TErr>(
        this Result<Validation<TValid, TInvalid>, TErr> source)
    {
        return source.Map(inner => inner.ToResult());
    }

    /// <summary>
    /// selector folds the IReadOnlyList of invalid entries into one TNewInvalid. The outer TErr
    /// stays a distinct error type, giving Result&lt;Result&lt;...&gt;, TErr&gt;.
    /// </summary>
    public static Result<Result<TValid, TNewInvalid>, TErr> OkOrElseT<TValid, TInvalid, TNewInvalid, TErr>(
        this Result<Validation<TValid, TInvalid>, TErr> source,
        Func<IReadOnlyList<TInvalid>, TNewInvalid> selector)
    {
        return source.Map(inner => inner.OkOrElse(selector));
    }

    /// <summary>
    /// Task group: source.Map here maps over a task, so the lambda runs on the Validation the task
    /// produces, and the returned task stands for the transformed value.
    /// </summary>
    public static Task<Validation<TNewValid, TInvalid>> ApplyT<TValid, TNewValid, TInvalid>(
        this Task<Validation<Func<TValid, TNewValid>, TInvalid>> source, Validation<TValid, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    /// <summary>
    /// Partial application after the source task yields its Validation. arg is an already available
    /// Validation, not a task.
    /// </summary>
    public static Task<Validation<Func<T2, R>, TInvalid>> ApplyT<T1, T2, R, TInvalid>(
        this Task<Validation<Func<T1, T2, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    public static Task<Validation<Func<T2, T3, R>, TInvalid>> ApplyT<T1, T2, T3, R, TInvalid>(
        this Task<Validation<Func<T1, T2, T3, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    public static Task<Validation<Func<T2, T3, T4, T5, R>, TInvalid>> ApplyT<T1, T2, T3, T4, T5, R, TInvalid>(
        this Task<Validation<Func<T1, T2, T3, T4, T5, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    public static Task<Validation<Func<T2, T3, T4, T5, T6, R>, TInvalid>> ApplyT<T1, T2, T3, T4, T5, T6, R, TInvalid>(
        this Task<Validation<Func<T1, T2, T3, T4, T5, T6, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    public static Task<Validation<Func<T2, T3, T4, T5, T6, T7, R>, TInvalid>> ApplyT<T1, T2, T3, T4, T5, T6, T7, R, TInvalid>(
        this Task<Validation<Func<T1, T2, T3, T4, T5, T6, T7, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    public static Task<Validation<Func<T2, T3, T4, T5, T6, T7, T8, R>, TInvalid>> ApplyT<T1, T2, T3, T4, T5, T6, T7, T8, R, TInvalid>(
        this Task<Validation<Func<T1, T2, T3, T4, T5, T6, T7, T8, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    public static Task<Validation<Func<T2, T3, T4, T5, T6, T7, T8, T9, R>, TInvalid>> ApplyT<T1, T2, T3, T4, T5, T6, T7, T8, T9, R, TInvalid>(
        this Task<Validation<Func<T1, T2, T3, T4, T5, T6, T7, T8, T9, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    /// <summary>
    /// Validation.Unwrap runs inside the mapping lambda, so anything it raises for an invalid value
    /// comes from the continuation on the source task, not from this call. How that reaches the
    /// returned task depends on the task Map.
    /// </summary>
    public static Task<TValid> UnwrapT<TValid, TInvalid>(
        this Task<Validation<TValid, TInvalid>> source, string? exceptionMessage = default)
    {
        return source.Map(inner => inner.Unwrap(exceptionMessage));
    }

    /// <summary>
    /// fallback is captured by the lambda and used once the source task has produced its
    /// Validation.
    /// </summary>
    public static Task<TValid> UnwrapOrT<TValid, TInvalid>(
        this Task<Validation<TValid, TInvalid>> source, TValid fallback)
    {
        return source.Map(inner => inner.UnwrapOr(fallback));
    }

    /// <summary>
    /// The task result is the IEnumerable from Validation.UnwrapInvalid, not a copy made here.
    /// </summary>
    public static Task<IEnumerable<TInvalid>> UnwrapInvalidT<TValid, TInvalid>(
        this Task<Validation<TValid, TInvalid>> source)
    {
        return source.Map(inner => inner.UnwrapInvalid());
    }

    /// <summary>
    /// Plain inner map. A selector that does async work belongs in MapAsyncT, which flattens the
    /// resulting task.
    /// </summary>
    public static Task<Validation<TNewValid, TInvalid>> MapT<TValid, TInvalid, TNewValid>(
        this Task<Validation<TValid, TInvalid>> source, Func<TValid, TNewValid> selector)
    {
        return source.Map(inner => inner.Map(selector));
    }

    public static Task<Validation<TNewValid, TInvalid>> MapAsyncT<TValid, TNewValid, TInvalid>(
        this Task<Validation<TValid, TInvalid>> source, Func<TValid, Task<TNewValid>> selector)
    {
        // source.Map yields Task<Task<Validation<...>>> because MapAsync returns a task. The
        // trailing Unwrap is the task-flattening Unwrap, not Validation.Unwrap, and without it the
        // method would not match its Task<Validation<...>> return type.
        return source.Map(inner => inner.MapAsync(selector)).Unwrap();
    }

    public static Task<Validation<TValid, TNewInvalid>> MapInvalidT<TValid, TInvalid, TNewInvalid>(
        this Task<Validation<TValid, TInvalid>> source, Func<TInvalid, TNewInvalid> selector)
    {
        // Synchronous per-entry conversion, so no task flattening is needed here, unlike
        // MapErrAsyncT.
        return source.Map(inner => inner.MapInvalid(selector));
    }

    public static Task<Validation<TValid, TNewInvalid>> MapErrAsyncT<TValid, TInvalid, TNewInvalid>(
        this Task<Validation<TValid, TInvalid>> source,
        Func<IEnumerable<TInvalid>, Task<IEnumerable<TNewInvalid>>> selector)
    {
        // MapErrAsync returns a task, so the same task-level Unwrap as in MapAsyncT turns the
        // nested tasks into one.
        return source.Map(inner => inner.MapErrAsync(selector)).Unwrap();
    }

    public static Task<Validation<TNewValid, TInvalid>> Select<TValid, TInvalid, TNewValid>(
        this Task<Validation<TValid, TInvalid>> source, Func<TValid, TNewValid> selector)
    {
        // Makes a select clause in query syntax over a Task<Validation<...>> operate on the valid
        // value.
        return source.Map(inner => inner.Select(selector));
    }

    public static Task<Validation<TNewValid, TInvalid>> FlatMapT<TValid, TNewValid, TInvalid>(
        this Task<Validation<TValid, TInvalid>> source, Func<TValid, Validation<TNewValid, TInvalid>> selector)
    {
        // selector is synchronous and returns a Validation, so a single task results without any
        // Unwrap.
        return source.Map(inner => inner.FlatMap(selector));
    }

    public static Task<Validation<TNewValid, TInvalid>> FlatMapAsyncT<TValid, TNewValid, TInvalid>(
        this Task<Validation<TValid, TInvalid>> source,
        Func<TValid, Task<Validation<TNewValid, TInvalid>>> selector)
    {
        // FlatMapAsync returns a task inside the mapped task; Unwrap merges them so callers await
        // once.
        return source.Map(inner => inner.FlatMapAsync(selector)).Unwrap();
    }

    /// <summary>
    /// Only the task layer wraps the Option produced by Validation.ToOption; nothing else is
    /// nested.
    /// </summary>
    public static Task<Option<TValid>> ToOptionT<TValid, TInvalid>(
        this Task<Validation<TValid, TInvalid>> source)
    {
        return source.Map(inner => inner.ToOption());
    }

    /// <summary>
    /// Awaiting the result gives a Result whose error is ValidationError&lt;TInvalid&gt;.
    /// </summary>
    public static Task<Result<TValid, ValidationError<TInvalid>>> ToResultT<TValid, TInvalid>(
        this Task<Validation<TValid, TInvalid>> source)
    {
        return source.Map(inner => inner.ToResult());
    }

    /// <summary>
    /// selector turns the IReadOnlyList of invalid entries into one TNewInvalid after the source
    /// task completes.
    /// </summary>
    public static Task<Result<TValid, TNewInvalid>> OkOrElseT<TValid, TInvalid, TNewInvalid>(
        this Task<Validation<TValid, TInvalid>> source,
        Func<IReadOnlyList<TInvalid>, TNewInvalid> selector)
    {
        return source.Map(inner => inner.OkOrElse(selector));
    }

    /// <summary>
    /// IEnumerable group: each element is its own Validation, and the same arg is applied to every
    /// element's function.
    /// </summary>
    public static IEnumerable<Validation<TNewValid, TInvalid>> ApplyT<TValid, TNewValid, TInvalid>(
        this IEnumerable<Validation<Func<TValid, TNewValid>, TInvalid>> source, Validation<TValid, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    /// <summary>
    /// Each element's two-parameter function is reduced to Func&lt;T2, R&gt;, using the one shared
    /// arg for all elements.
    /// </summary>
    public static IEnumerable<Validation<Func<T2, R>, TInvalid>> ApplyT<T1, T2, R, TInvalid>(
        this IEnumerable<Validation<Func<T1, T2, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    public static IEnumerable<Validation<Func<T2, T3, R>, TInvalid>> ApplyT<T1, T2, T3, R, TInvalid>(
        this IEnumerable<Validation<Func<T1, T2, T3, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    public static IEnumerable<Validation<Func<T2, T3, T4, T5, R>, TInvalid>> ApplyT<T1, T2, T3, T4, T5, R, TInvalid>(
        this IEnumerable<Validation<Func<T1, T2, T3, T4, T5, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    public static IEnumerable<Validation<Func<T2, T3, T4, T5, T6, R>, TInvalid>> ApplyT<T1, T2, T3, T4, T5, T6, R, TInvalid>(
        this IEnumerable<Validation<Func<T1, T2, T3, T4, T5, T6, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    public static IEnumerable<Validation<Func<T2, T3, T4, T5, T6, T7, R>, TInvalid>> ApplyT<T1, T2, T3, T4, T5, T6, T7, R, TInvalid>(
        this IEnumerable<Validation<Func<T1, T2, T3, T4, T5, T6, T7, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    public static IEnumerable<Validation<Func<T2, T3, T4, T5, T6, T7, T8, R>, TInvalid>> ApplyT<T1, T2, T3, T4, T5, T6, T7, T8, R, TInvalid>(
        this IEnumerable<Validation<Func<T1, T2, T3, T4, T5, T6, T7, T8, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    public static IEnumerable<Validation<Func<T2, T3, T4, T5, T6, T7, T8, T9, R>, TInvalid>> ApplyT<T1, T2, T3, T4, T5, T6, T7, T8, T9, R, TInvalid>(
        this IEnumerable<Validation<Func<T1, T2, T3, T4, T5, T6, T7, T8, T9, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    /// <summary>
    /// Each element goes through Validation.Unwrap with the same exceptionMessage. What happens for
    /// an invalid element depends on Unwrap, at the point that element is mapped.
    /// </summary>
    public static IEnumerable<TValid> UnwrapT<TValid, TInvalid>(
        this IEnumerable<Validation<TValid, TInvalid>> source, string? exceptionMessage = default)
    {
        return source.Map(inner => inner.Unwrap(exceptionMessage));
    }

    /// <summary>
    /// One fallback value is shared by all elements, so a reference-type fallback appears as the
    /// same instance wherever it is used.
    /// </summary>
    public static IEnumerable<TValid> UnwrapOrT<TValid, TInvalid>(
        this IEnumerable<Validation<TValid, TInvalid>> source, TValid fallback)
    {
        return source.Map(inner => inner.UnwrapOr(fallback));
    }

    /// <summary>
    /// Returns a sequence of sequences, one collection of invalid entries per source element, not a
    /// single merged collection.
    /// </summary>
    public static IEnumerable<IEnumerable<TInvalid>> UnwrapInvalidT<TValid, TInvalid>(
        this IEnumerable<Validation<TValid, TInvalid>> source)
    {
        return source.Map(inner => inner.UnwrapInvalid());
    }

    public static IEnumerable<Validation<TNewValid, TInvalid>> MapT<TValid, TInvalid, TNewValid>(
        this IEnumerable<Validation<TValid, TInvalid>> source, Func<TValid, TNewValid> selector)
    {
        return source.Map(inner => inner.Map(selector));
    }

    /// <summary>
    /// Returns one Task per element, none awaited here. Combining them, for example with
    /// Task.WhenAll, is left to the caller.
    /// </summary>
    public static IEnumerable<Task<Validation<TNewValid, TInvalid>>> MapAsyncT<TValid, TNewValid, TInvalid>(
        this IEnumerable<Validation<TValid, TInvalid>> source, Func<TValid, Task<TNewValid>> selector)
    {
        return source.Map(inner => inner.MapAsync(selector));
    }

    public static IEnumerable<Validation<TValid, TNewInvalid>> MapInvalidT<TValid, TInvalid, TNewInvalid>(
        this IEnumerable<Validation<TValid, TInvalid>> source, Func<TInvalid, TNewInvalid> selector)
    {
        return source.Map(inner => inner.MapInvalid(selector));
    }

    /// <summary>
    /// selector is called per element with that element's invalid collection; the resulting tasks
    /// are returned unawaited.
    /// </summary>
    public static IEnumerable<Task<Validation<TValid, TNewInvalid>>> MapErrAsyncT<TValid, TInvalid, TNewInvalid>(
        this IEnumerable<Validation<TValid, TInvalid>> source,
        Func<IEnumerable<TInvalid>, Task<IEnumerable<TNewInvalid>>> selector)
    {
        return source.Map(inner => inner.MapErrAsync(selector));
    }

    public static IEnumerable<Validation<TNewValid, TInvalid>> Select<TValid, TInvalid, TNewValid>(
        this IEnumerable<Validation<TValid, TInvalid>> source, Func<TValid, TNewValid> selector)
    {
        return source.Map(inner => inner.Select(selector));
    }

    /// <summary>
    /// Each element is flat-mapped on its own; results of different elements are never combined.
    /// </summary>
    public static IEnumerable<Validation<TNewValid, TInvalid>> FlatMapT<TValid, TNewValid, TInvalid>(
        this IEnumerable<Validation<TValid, TInvalid>> source, Func<TValid, Validation<TNewValid, TInvalid>> selector)
    {
        return source.Map(inner => inner.FlatMap(selector));
    }

    /// <summary>
    /// Like MapAsyncT, this yields a sequence of unawaited tasks, one per element.
    /// </summary>
    public static IEnumerable<Task<Validation<TNewValid, TInvalid>>> FlatMapAsyncT<TValid, TNewValid, TInvalid>(
        this IEnumerable<Validation<TValid, TInvalid>> source,
        Func<TValid, Task<Validation<TNewValid, TInvalid>>> selector)
    {
        return source.Map(inner => inner.FlatMapAsync(selector));
    }

    /// <summary>
    /// Gives one Option per element; elements whose ToOption is empty are kept, not filtered out.
    /// </summary>
    public static IEnumerable<Option<TValid>> ToOptionT<TValid, TInvalid>(
        this IEnumerable<Validation<TValid, TInvalid>> source)
    {
        return source.Map(inner => inner.ToOption());
    }

    /// <summary>
    /// Each element becomes its own Result with a ValidationError&lt;TInvalid&gt; error, with no
    /// aggregation across elements.
    /// </summary>
    public static IEnumerable<Result<TValid, ValidationError<TInvalid>>> ToResultT<TValid, TInvalid>(
        this IEnumerable<Validation<TValid, TInvalid>> source)
    {
        return source.Map(inner => inner.ToResult());
    }

    /// <summary>
    /// selector runs per element on that element's invalid entries only.
    /// </summary>
    public static IEnumerable<Result<TValid, TNewInvalid>> OkOrElseT<TValid, TInvalid, TNewInvalid>(
        this IEnumerable<Validation<TValid, TInvalid>> source,
        Func<IReadOnlyList<TInvalid>, TNewInvalid> selector)
    {
        return source.Map(inner => inner.OkOrElse(selector));
    }

    /// <summary>
    /// IReadOnlyList group: return types stay IReadOnlyList, as given by the list Map, so callers
    /// keep indexed access to the results.
    /// </summary>
    public static IReadOnlyList<Validation<TNewValid, TInvalid>> ApplyT<TValid, TNewValid, TInvalid>(
        this IReadOnlyList<Validation<Func<TValid, TNewValid>, TInvalid>> source, Validation<TValid, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    /// <summary>
    /// The shared arg is applied to each list element's two-parameter function, leaving Func&lt;T2,
    /// R&gt; in each.
    /// </summary>
    public static IReadOnlyList<Validation<Func<T2, R>, TInvalid>> ApplyT<T1, T2, R, TInvalid>(
        this IReadOnlyList<Validation<Func<T1, T2, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    public static IReadOnlyList<Validation<Func<T2, T3, R>, TInvalid>> ApplyT<T1, T2, T3, R, TInvalid>(
        this IReadOnlyList<Validation<Func<T1, T2, T3, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    public static IReadOnlyList<Validation<Func<T2, T3, T4, T5, R>, TInvalid>> ApplyT<T1, T2, T3, T4, T5, R, TInvalid>(
        this IReadOnlyList<Validation<Func<T1, T2, T3, T4, T5, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    public static IReadOnlyList<Validation<Func<T2, T3, T4, T5, T6, R>, TInvalid>> ApplyT<T1, T2, T3, T4, T5, T6, R, TInvalid>(
        this IReadOnlyList<Validation<Func<T1, T2, T3, T4, T5, T6, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    public static IReadOnlyList<Validation<Func<T2, T3, T4, T5, T6, T7, R>, TInvalid>> ApplyT<T1, T2, T3, T4, T5, T6, T7, R, TInvalid>(
        this IReadOnlyList<Validation<Func<T1, T2, T3, T4, T5, T6, T7, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    public static IReadOnlyList<Validation<Func<T2, T3, T4, T5, T6, T7, T8, R>, TInvalid>> ApplyT<T1, T2, T3, T4, T5, T6, T7, T8, R, TInvalid>(
        this IReadOnlyList<Validation<Func<T1, T2, T3, T4, T5, T6, T7, T8, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    public static IReadOnlyList<Validation<Func<T2, T3, T4, T5, T6, T7, T8, T9, R>, TInvalid>> ApplyT<T1, T2, T3, T4, T5, T6, T7, T8, T9, R, TInvalid>(
        this IReadOnlyList<Validation<Func<T1, T2, T3, T4, T5, T6, T7, T8, T9, R>, TInvalid>> source, Validation<T1, TInvalid> arg)
    {
        return source.Map(inner => inner.Apply(arg));
    }

    /// <summary>
    /// The result list holds unwrapped values only. An invalid element cannot be represented in
    /// TValid, so how it is handled rests entirely on Validation.Unwrap.
    /// </summary>
    public static IReadOnlyList<TValid> UnwrapT<TValid, TInvalid>(
        this IReadOnlyList<Validation<TValid, TInvalid>> source, string? exceptionMessage = default)
    {
        return source.Map(inner => inner.Unwrap(exceptionMessage));
    }

    /// <summary>
    /// The same fallback is passed to every element's UnwrapOr.
    /// </summary>
    public static IReadOnlyList<TValid> UnwrapOrT<TValid, TInvalid>(
        this IReadOnlyList<Validation<TValid, TInvalid>> source, TValid fallback)
    {
        return source.Map(inner => inner.UnwrapOr(fallback));
    }

    /// <summary>
    /// Each list entry is that element's own IEnumerable of invalid entries.
    /// </summary>
    public static IReadOnlyList<IEnumerable<TInvalid>> UnwrapInvalidT<TValid, TInvalid>(
        this IReadOnlyList<Validation<TValid, TInvalid>> source)
    {
        return source.Map(inner => inner.UnwrapInvalid());
    }

    public static IReadOnlyList<Validation<TNewValid, TInvalid>> MapT<TValid, TInvalid, TNewValid>(
        this IReadOnlyList<Validation<TValid, TInvalid>> source, Func<TValid, TNewValid> selector)
    {
        return source.Map(inner => inner.Map(selector));
    }

    /// <summary>
    /// A list of tasks, one per element, none awaited here.
    /// </summary>
    public static IReadOnlyList<Task<Validation<TNewValid, TInvalid>>> MapAsyncT<TValid, TNewValid, TInvalid>(
        this IReadOnlyList<Validation<TValid, TInvalid>> source, Func<TValid, Task<TNewValid>> selector)
    {
        return source.Map(inner => inner.MapAsync(selector));
    }

    public static IReadOnlyList<Validation<TValid, TNewInvalid>> MapInvalidT<TValid, TInvalid, TNewInvalid>(
        this IReadOnlyList<Validation<TValid, TInvalid>> source, Func<TInvalid, TNewInvalid> selector)
    {
        return source.Map(inner => inner.MapInvalid(selector));
    }

    /// <summary>
    /// Each element's invalid collection is passed to selector separately, and the resulting tasks
    /// are left unawaited.
    /// </summary>
    public static IReadOnlyList<Task<Validation<TValid, TNewInvalid>>> MapErrAsyncT<TValid, TInvalid, TNewInvalid>(
        this IReadOnlyList<Validation<TValid, TInvalid>> source,
        Func<IEnumerable<TInvalid>, Task<IEnumerable<TNewInvalid>>> selector)
    {
        return source.Map(inner => inner.MapErrAsync(selector));
    }

    public static IReadOnlyList<Validation<TNewValid, TInvalid>> Select<TValid, TInvalid, TNewValid>(
        this IReadOnlyList<Validation<TValid, TInvalid>> source, Func<TValid, TNewValid> selector)
    {
        return source.Map(inner => inner.Select(selector));
    }

    /// <summary>
    /// selector's Validation keeps TInvalid, so every element of the result shares the source's
    /// invalid entry type.
    /// </summary>
    public static IReadOnlyList<Validation<TNewValid, TInvalid>> FlatMapT<TValid, TNewValid, TInvalid>(
        this IReadOnlyList<Validation<TValid, TInvalid>> source, Func<TValid, Validation<TNewValid, TInvalid>> selector)
    {
        return source.Map(inner => inner.FlatMap(selector));
    }

    /// <summary>
    /// Returns a list of pending tasks, one per element, rather than a single task.
    /// </summary>
    public static IReadOnlyList<Task<Validation<TNewValid, TInvalid>>> FlatMapAsyncT<TValid, TNewValid, TInvalid>(
        this IReadOnlyList<Validation<TValid, TInvalid>> source,
        Func<TValid, Task<Validation<TNewValid, TInvalid>>> selector)
    {
        return source.Map(inner => inner.FlatMapAsync(selector));
    }

    /// <summary>
    /// One Option per element is produced, and the list is not filtered by them.
    /// </summary>
    public static IReadOnlyList<Option<TValid>> ToOptionT<TValid, TInvalid>(
        this IReadOnlyList<Validation<TValid, TInvalid>> source)
    {
        return source.Map(inner => inner.ToOption());
    }

    /// <summary>
    /// Each element's Result carries ValidationError&lt;TInvalid&gt; as its error; elements are not
    /// merged.
    /// </summary>
    public static IReadOnlyList<Result<TValid, ValidationError<TInvalid>>> ToResultT<TValid, TInvalid>(
        this IReadOnlyList<Validation<TValid, TInvalid>> source)
    {
        return source.Map(inner => inner.ToResult());
    }

    /// <summary>
    /// selector folds each element's IReadOnlyList of invalid entries into one TNewInvalid for that
    /// element's Result.
    /// </summary>
    public static IReadOnlyList<Result<TValid, TNewInvalid>> OkOrElseT<TValid, TInvalid, TNewInvalid>(
        this IReadOnlyList<Validation<TValid, TInvalid>> source,
        Func<IReadOnlyList<TInvalid>, TNewInvalid> selector)
    {
        return source.Map(inner => inner.OkOrElse(selector));
    }
}
