// Stand-in for Raiqub.Generators.EnumUtilities' marker attribute, which no registry serves here. The
// generator it drives is not run: the code it generated for ToolOperation is checked in.
namespace Raiqub.Generators.EnumUtilities;

[AttributeUsage(AttributeTargets.Enum)]
public sealed class EnumGeneratorAttribute : Attribute;
