/*
 * Lifts sequence operations through one outer wrapper, so a caller holding an Option, Result,
 * Validation, Task or IReadOnlyList whose payload is a sequence can work on the elements without
 * unwrapping first. Every method is one expression: it calls the outer container's Map and, inside
 * the lambda, runs the matching FxKit operation (Map, Somes, SomesMap, Traverse or Sequence) on
 * the inner sequence. Whether that lambda runs is left to the outer Map. The Traverse and Sequence
 * overloads swap the two inner layers, turning a sequence of Option, Result or Validation values
 * into one such value holding an IReadOnlyList, while the outer wrapper stays outermost. The class
 * holds no state.
 */
using System;
using System.Threading.Tasks;

namespace System.Collections.Generic;

using FxKit;
using FxKit.Extensions;

/// <summary>
/// Declared in System.Collections.Generic, so code that imports that namespace sees these
/// extensions without a separate using for FxKit.
/// </summary>
public static class IEnumerableT
{
    // ------------------------------------------------------------
    // Option<IEnumerable<T>>
    // ------------------------------------------------------------

    public static Option<IEnumerable<U>> MapT<T, U>(
        this Option<IEnumerable<T>> source,
        Func<T, U> selector
    ) => source.Map(i => i.Map(selector));

    /// <summary>
    /// The inner call is Somes, which takes the IEnumerable of Option&lt;T&gt; and yields
    /// IEnumerable&lt;T&gt;, so only the element type loses its Option layer and the outer Option
    /// is kept.
    /// </summary>
    public static Option<IEnumerable<T>> SomesT<T>(
        this Option<IEnumerable<Option<T>>> source
    ) => source.Map(i => i.Somes());

    /// <summary>
    /// Uses SomesMap with the selector, so the element type becomes U. With T as int and U as
    /// string, Option&lt;IEnumerable&lt;Option&lt;int&gt;&gt;&gt; becomes
    /// Option&lt;IEnumerable&lt;string&gt;&gt;.
    /// </summary>
    public static Option<IEnumerable<U>> SomesMapT<T, U>(
        this Option<IEnumerable<Option<T>>> source,
        Func<T, U> selector
    ) => source.Map(i => i.SomesMap(selector));

    // ------------------------------------------------------------
    // Traverse / Sequence : Option<IEnumerable<...>>
    // ------------------------------------------------------------

    public static Option<Result<IReadOnlyList<TOk>, TErr>> TraverseT<T, TOk, TErr>(
       this Option<IReadOnlyList<T>> source,
       Func<T, Result<TOk, TErr>> selector
    ) => source.Map(inner => Result.Traverse(inner, selector));

    /// <summary>
    /// IEnumerable twin of the overload above. Both exist because
    /// Option&lt;IReadOnlyList&lt;T&gt;&gt; only converts to Option&lt;IEnumerable&lt;T&gt;&gt; if
    /// Option is covariant, so a list-typed receiver needs its own overload. The result is an
    /// IReadOnlyList even when the input is a lazy sequence.
    /// </summary>
    public static Option<Result<IReadOnlyList<TOk>, TErr>> TraverseT<T, TOk, TErr>(
        this Option<IEnumerable<T>> source,
        Func<T, Result<TOk, TErr>> selector
    ) => source.Map(inner => Result.Traverse(inner, selector));

    /// <summary>
    /// No selector here: the elements are already Result values, and Result.Sequence gathers them
    /// into one Result of IReadOnlyList&lt;TOk&gt;. Option&lt;list of Result&gt; thus becomes
    /// Option&lt;Result&lt;list&gt;&gt;.
    /// </summary>
    public static Option<Result<IReadOnlyList<TOk>, TErr>> SequenceT<TOk, TErr>(
        this Option<IReadOnlyList<Result<TOk, TErr>>> source
    ) => source.Map(inner => Result.Sequence(inner));

    public static Option<Result<IReadOnlyList<TOk>, TErr>> SequenceT<TOk, TErr>(
        this Option<IEnumerable<Result<TOk, TErr>>> source
    ) => source.Map(inner => Result.Sequence(inner));

    /// <summary>
    /// Validation counterpart of the Result traversals: the selector returns a Validation for each
    /// element, and Validation.Traverse combines them into one Validation of
    /// IReadOnlyList&lt;TValid&gt; inside the Option.
    /// </summary>
    public static Option<Validation<IReadOnlyList<TValid>, TInvalid>> TraverseT<T, TValid, TInvalid>(
       this Option<IReadOnlyList<T>> source,
       Func<T, Validation<TValid, TInvalid>> selector
    ) => source.Map(inner => Validation.Traverse(inner, selector));

    public static Option<Validation<IReadOnlyList<TValid>, TInvalid>> TraverseT<T, TValid, TInvalid>(
        this Option<IEnumerable<T>> source,
        Func<T, Validation<TValid, TInvalid>> selector
    ) => source.Map(inner => Validation.Traverse(inner, selector));

    /// <summary>
    /// Validation.Sequence does the same gathering as Traverse, but on elements that are already
    /// Validation values.
    /// </summary>
    public static Option<Validation<IReadOnlyList<T>, E>> SequenceT<T, E>(
        this Option<IReadOnlyList<Validation<T, E>>> source
    ) => source.Map(inner => Validation.Sequence(inner));

    public static Option<Validation<IReadOnlyList<T>, E>> SequenceT<T, E>(
        this Option<IEnumerable<Validation<T, E>>> source
    ) => source.Map(inner => Validation.Sequence(inner));

    // ------------------------------------------------------------
    // Result<IEnumerable<T>, TErr>
    // ------------------------------------------------------------

    public static Result<IEnumerable<U>, TErr> MapT<T, U, TErr>(
        this Result<IEnumerable<T>, TErr> source,
        Func<T, U> selector
    ) => source.Map(i => i.Map(selector));

    /// <summary>
    /// The Result section mirrors the Option one. TErr passes through unchanged in the signature,
    /// because the lambda only sees the success payload.
    /// </summary>
    public static Result<IEnumerable<T>, TErr> SomesT<T, TErr>(
        this Result<IEnumerable<Option<T>>, TErr> source
    ) => source.Map(i => i.Somes());

    public static Result<IEnumerable<U>, TErr> SomesMapT<T, U, TErr>(
        this Result<IEnumerable<Option<T>>, TErr> source,
        Func<T, U> selector
    ) => source.Map(i => i.SomesMap(selector));

    // ------------------------------------------------------------
    // Traverse / Sequence : Result<IEnumerable<...>>
    // ------------------------------------------------------------

    public static Result<Option<IReadOnlyList<R>>, TErr> TraverseT<T, R, TErr>(
        this Result<IReadOnlyList<T>, TErr> source,
        Func<T, Option<R>> selector
    ) => source.Map(inner => Option.Traverse(inner, selector));

    /// <summary>
    /// The inner wrapper here is Option, so a Result holding a sequence becomes a Result holding
    /// Option&lt;IReadOnlyList&lt;R&gt;&gt;. The outer TErr is kept as it is.
    /// </summary>
    public static Result<Option<IReadOnlyList<R>>, TErr> TraverseT<T, R, TErr>(
       this Result<IEnumerable<T>, TErr> source,
       Func<T, Option<R>> selector
   ) => source.Map(inner => Option.Traverse(inner, selector));

    /// <summary>
    /// Option.Sequence collects the sequence's Option elements into one Option of
    /// IReadOnlyList&lt;T&gt;, nested under the untouched Result.
    /// </summary>
    public static Result<Option<IReadOnlyList<T>>, TErr> SequenceT<T, TErr>(
        this Result<IReadOnlyList<Option<T>>, TErr> source
    ) => source.Map(inner => Option.Sequence(inner));

    public static Result<Option<IReadOnlyList<T>>, TErr> SequenceT<T, TErr>(
        this Result<IEnumerable<Option<T>>, TErr> source
    ) => source.Map(inner => Option.Sequence(inner));

    /// <summary>
    /// Two error channels coexist: TInvalid belongs to the inner Validation built from the
    /// selector's results, and TErr to the outer Result, which this method passes through Map
    /// without touching.
    /// </summary>
    public static Result<Validation<IReadOnlyList<TValid>, TInvalid>, TErr> TraverseT<T, TValid, TInvalid, TErr>(
        this Result<IReadOnlyList<T>, TErr> source,
        Func<T, Validation<TValid, TInvalid>> selector
    ) => source.Map(inner => Validation.Traverse(inner, selector));

    public static Result<Validation<IReadOnlyList<TValid>, TInvalid>, TErr> TraverseT<T, TValid, TInvalid, TErr>(
       this Result<IEnumerable<T>, TErr> source,
       Func<T, Validation<TValid, TInvalid>> selector
    ) => source.Map(inner => Validation.Traverse(inner, selector));

    /// <summary>
    /// E plays the same role as TInvalid in the overloads above; only the name differs.
    /// </summary>
    public static Result<Validation<IReadOnlyList<T>, E>, TErr> SequenceT<T, E, TErr>(
        this Result<IReadOnlyList<Validation<T, E>>, TErr> source
    ) => source.Map(inner => Validation.Sequence(inner));

    public static Result<Validation<IReadOnlyList<T>, E>, TErr> SequenceT<T, E, TErr>(
        this Result<IEnumerable<Validation<T, E>>, TErr> source
    ) => source.Map(inner => Validation.Sequence(inner));

    // ------------------------------------------------------------
    // Validation<IEnumerable<T>, TInvalid>
    // ------------------------------------------------------------

    public static Validation<IEnumerable<U>, TInvalid> MapT<T, U, TInvalid>(
        this Validation<IEnumerable<T>, TInvalid> source,
        Func<T, U> selector
    ) => source.Map(i => i.Map(selector));

    /// <summary>
    /// The Validation section repeats the pattern, keeping TInvalid on the outer layer while the
    /// inner sequence is reshaped.
    /// </summary>
    public static Validation<IEnumerable<T>, TInvalid> SomesT<T, TInvalid>(
        this Validation<IEnumerable<Option<T>>, TInvalid> source
    ) => source.Map(i => i.Somes());

    public static Validation<IEnumerable<U>, TInvalid> SomesMapT<T, U, TInvalid>(
        this Validation<IEnumerable<Option<T>>, TInvalid> source,
        Func<T, U> selector
    ) => source.Map(i => i.SomesMap(selector));

    // ------------------------------------------------------------
    // Traverse / Sequence : Validation<IEnumerable<...>>
    // ------------------------------------------------------------

    public static Validation<Option<IReadOnlyList<R>>, TInvalid> TraverseT<T, R, TInvalid>(
        this Validation<IReadOnlyList<T>, TInvalid> source,
        Func<T, Option<R>> selector
    ) => source.Map(inner => Option.Traverse(inner, selector));

    /// <summary>
    /// Here Option.Traverse runs on the valid payload, giving
    /// Validation&lt;Option&lt;IReadOnlyList&lt;R&gt;&gt;, TInvalid&gt;.
    /// </summary>
    public static Validation<Option<IReadOnlyList<R>>, TInvalid> TraverseT<T, R, TInvalid>(
       this Validation<IEnumerable<T>, TInvalid> source,
       Func<T, Option<R>> selector
   ) => source.Map(inner => Option.Traverse(inner, selector));

    public static Validation<Option<IReadOnlyList<T>>, TInvalid> SequenceT<T, TInvalid>(
        this Validation<IReadOnlyList<Option<T>>, TInvalid> source
    ) => source.Map(inner => Option.Sequence(inner));

    public static Validation<Option<IReadOnlyList<T>>, TInvalid> SequenceT<T, TInvalid>(
        this Validation<IEnumerable<Option<T>>, TInvalid> source
    ) => source.Map(inner => Option.Sequence(inner));

    /// <summary>
    /// Result.Traverse runs inside Validation.Map, so the two error types stay in separate layers
    /// and are not merged: TErr inside, TInvalid outside.
    /// </summary>
    public static Validation<Result<IReadOnlyList<TOk>, TErr>, TInvalid> TraverseT<T, TOk, TErr, TInvalid>(
        this Validation<IReadOnlyList<T>, TInvalid> source,
        Func<T, Result<TOk, TErr>> selector
    ) => source.Map(inner => Result.Traverse(inner, selector));

    public static Validation<Result<IReadOnlyList<TOk>, TErr>, TInvalid> TraverseT<T, TOk, TErr, TInvalid>(
        this Validation<IEnumerable<T>, TInvalid> source,
        Func<T, Result<TOk, TErr>> selector
    ) => source.Map(inner => Result.Traverse(inner, selector));

    /// <summary>
    /// Sequence form of the previous pair: the elements are already Result values, and the outcome
    /// has the same nested shape.
    /// </summary>
    public static Validation<Result<IReadOnlyList<TOk>, TErr>, TInvalid> SequenceT<TOk, TErr, TInvalid>(
        this Validation<IReadOnlyList<Result<TOk, TErr>>, TInvalid> source
    ) => source.Map(inner => Result.Sequence(inner));

    public static Validation<Result<IReadOnlyList<TOk>, TErr>, TInvalid> SequenceT<TOk, TErr, TInvalid>(
        this Validation<IEnumerable<Result<TOk, TErr>>, TInvalid> source
    ) => source.Map(inner => Result.Sequence(inner));

    // ------------------------------------------------------------
    // Task<IEnumerable<T>>
    // ------------------------------------------------------------

    public static Task<IEnumerable<U>> MapT<T, U>(
        this Task<IEnumerable<T>> source,
        Func<T, U> selector
    ) => source.Map(i => i.Map(selector));

    /// <summary>
    /// Task&lt;T&gt; is a class and invariant in T, so the IEnumerable and IReadOnlyList overloads
    /// in this section must be separate methods. The Map called on the Task comes from FxKit, and
    /// its lambda receives the task's sequence.
    /// </summary>
    public static Task<IEnumerable<T>> SomesT<T>(
        this Task<IEnumerable<Option<T>>> source
    ) => source.Map(i => i.Somes());

    /// <summary>
    /// SomesMap runs on the sequence the task produces. The selector stays synchronous: it returns
    /// U, not a Task.
    /// </summary>
    public static Task<IEnumerable<U>> SomesMapT<T, U>(
        this Task<IEnumerable<Option<T>>> source,
        Func<T, U> selector
    ) => source.Map(i => i.SomesMap(selector));

    // ------------------------------------------------------------
    // Traverse / Sequence : Task<IEnumerable<...>>
    // ------------------------------------------------------------

    public static Task<Option<IReadOnlyList<R>>> TraverseT<T, R>(
        this Task<IReadOnlyList<T>> source,
        Func<T, Option<R>> selector
    ) => source.Map(inner => Option.Traverse(inner, selector));

    /// <summary>
    /// The traversal runs inside the lambda given to the Task's Map, on the sequence the task
    /// yields. The selector is synchronous, returning Option&lt;R&gt; and not a Task.
    /// </summary>
    public static Task<Option<IReadOnlyList<R>>> TraverseT<T, R>(
       this Task<IEnumerable<T>> source,
       Func<T, Option<R>> selector
   ) => source.Map(inner => Option.Traverse(inner, selector));

    public static Task<Option<IReadOnlyList<T>>> SequenceT<T>(
        this Task<IReadOnlyList<Option<T>>> source
    ) => source.Map(inner => Option.Sequence(inner));

    public static Task<Option<IReadOnlyList<T>>> SequenceT<T>(
        this Task<IEnumerable<Option<T>>> source
    ) => source.Map(inner => Option.Sequence(inner));

    /// <summary>
    /// Same shape with Result: a Task of a sequence becomes a Task of
    /// Result&lt;IReadOnlyList&lt;TOk&gt;, TErr&gt;.
    /// </summary>
    public static Task<Result<IReadOnlyList<TOk>, TErr>> TraverseT<T, TOk, TErr>(
        this Task<IReadOnlyList<T>> source,
        Func<T, Result<TOk, TErr>> selector
    ) => source.Map(inner => Result.Traverse(inner, selector));

    public static Task<Result<IReadOnlyList<TOk>, TErr>> TraverseT<T, TOk, TErr>(
       this Task<IEnumerable<T>> source,
       Func<T, Result<TOk, TErr>> selector
   ) => source.Map(inner => Result.Traverse(inner, selector));

    public static Task<Result<IReadOnlyList<TOk>, TErr>> SequenceT<TOk, TErr>(
        this Task<IReadOnlyList<Result<TOk, TErr>>> source
    ) => source.Map(inner => Result.Sequence(inner));

    public static Task<Result<IReadOnlyList<TOk>, TErr>> SequenceT<TOk, TErr>(
        this Task<IEnumerable<Result<TOk, TErr>>> source
    ) => source.Map(inner => Result.Sequence(inner));

    /// <summary>
    /// Validation variant for tasks: the selector's Validation results are combined by
    /// Validation.Traverse once the lambda receives the sequence.
    /// </summary>
    public static Task<Validation<IReadOnlyList<TValid>, TInvalid>> TraverseT<T, TValid, TInvalid>(
        this Task<IReadOnlyList<T>> source,
        Func<T, Validation<TValid, TInvalid>> selector
    ) => source.Map(inner => Validation.Traverse(inner, selector));

    public static Task<Validation<IReadOnlyList<TValid>, TInvalid>> TraverseT<T, TValid, TInvalid>(
       this Task<IEnumerable<T>> source,
       Func<T, Validation<TValid, TInvalid>> selector
   ) => source.Map(inner => Validation.Traverse(inner, selector));

    /// <summary>
    /// Sequence form for a task whose list already holds Validation values.
    /// </summary>
    public static Task<Validation<IReadOnlyList<T>, E>> SequenceT<T, E>(
        this Task<IReadOnlyList<Validation<T, E>>> source
    ) => source.Map(inner => Validation.Sequence(inner));

    public static Task<Validation<IReadOnlyList<T>, E>> SequenceT<T, E>(
        this Task<IEnumerable<Validation<T, E>>> source
    ) => source.Map(inner => Validation.Sequence(inner));

    // ------------------------------------------------------------
    // IReadOnlyList<IEnumerable<T>>
    // ------------------------------------------------------------

    public static IReadOnlyList<IEnumerable<U>> MapT<T, U>(
        this IReadOnlyList<IEnumerable<T>> source,
        Func<T, U> selector
    ) => source.Map(i => i.Map(selector));

    /// <summary>
    /// The outer container here is a list, not a wrapper. Map hands each inner sequence to the
    /// lambda in turn, so a list of three sequences of Option&lt;T&gt; gives a list of three
    /// sequences of T.
    /// </summary>
    public static IReadOnlyList<IEnumerable<T>> SomesT<T>(
        this IReadOnlyList<IEnumerable<Option<T>>> source
    ) => source.Map(i => i.Somes());

    /// <summary>
    /// Like SomesT above, but the SomesMap call also applies the selector, so each inner sequence
    /// yields U values.
    /// </summary>
    public static IReadOnlyList<IEnumerable<U>> SomesMapT<T, U>(
        this IReadOnlyList<IEnumerable<Option<T>>> source, Func<T, U> selector
    ) => source.Map(i => i.SomesMap(selector));
}
