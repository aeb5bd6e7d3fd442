// Stand-in for Raiqub.Generators.T4CodeWriter's CodeWriterBase, which no registry serves here: only the
// members that the domain tool's templates call.
using System.Globalization;
using System.Text;

namespace Raiqub.Generators.T4CodeWriter;

/// <summary>
/// Base of a template: the template writes its text with Write and returns GenerationEnvironment.
/// </summary>
public abstract class CodeWriterBase
{
    /// <param name="builder">Receives the written text.</param>
    /// <param name="indentSize">Spaces per indent level; no template pushes an indent, so text is
    /// written as it is given.</param>
    protected CodeWriterBase(StringBuilder builder, int indentSize)
    {
        GenerationEnvironment = builder;
    }

    public StringBuilder GenerationEnvironment { get; }

    public ToStringInstanceHelper ToStringHelper { get; } = new();

    public void Write(string textToAppend) => GenerationEnvironment.Append(textToAppend);

    public abstract string TransformText();

    public abstract string GetFileName();

    public sealed class ToStringInstanceHelper
    {
        /// <summary>
        /// Formats the value with the invariant culture, so numbers do not change with the machine.
        /// </summary>
        public string ToStringWithCulture(object objectToConvert)
            => Convert.ToString(objectToConvert, CultureInfo.InvariantCulture) ?? string.Empty;
    }
}
