namespace FxKit;

/// <summary>
/// The one value of a computation that returns nothing; every Unit equals every other.
/// </summary>
public readonly record struct Unit
{
    public override string ToString() => "()";
}
