namespace FxKit;

/// <summary>
/// All the invalid entries of a Validation, gathered into one error value; compares entry by entry.
/// </summary>
public sealed class ValidationError<TInvalid>(IReadOnlyList<TInvalid> errors) : IEquatable<ValidationError<TInvalid>>
{
    public IReadOnlyList<TInvalid> Errors { get; } = errors;

    public bool Equals(ValidationError<TInvalid>? other) => other is not null && Errors.SequenceEqual(other.Errors);

    public override bool Equals(object? obj) => Equals(obj as ValidationError<TInvalid>);

    public override int GetHashCode() => Errors.Count;

    public override string ToString() => string.Join(", ", Errors);
}
