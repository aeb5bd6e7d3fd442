/*
 * Marks a class or interface for interface generation, carrying a name prefix that defaults to "I"
 * and an optional postfix.
 */
namespace Solribex.DomainTool.Common;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
public sealed class GenerateAutomaticInterfaceAttribute : Attribute
{
    public string? Prefix { get; set; } = "I";
    public string? Postfix { get; set; }

    public GenerateAutomaticInterfaceAttribute()
    {
    }

    /// <summary>
    /// Passing null or an empty string replaces the default "I" prefix.
    /// </summary>
    public GenerateAutomaticInterfaceAttribute(string? prefix)
    {
        Prefix = prefix;
    }

    /// <summary>
    /// The bool only tells this overload apart from the prefix one; its value is ignored, and
    /// Prefix keeps "I".
    /// </summary>
    public GenerateAutomaticInterfaceAttribute(string? postfix, bool usingPostfix)
    {
        Postfix = postfix;
    }
}
