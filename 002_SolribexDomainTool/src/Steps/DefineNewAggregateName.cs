/*
 * Asks for an aggregate name until it contains no whitespace and matches no existing aggregate,
 * then returns it as Some.
 */
using FxKit;
using Spectre.Console;
using Solribex.DomainTool.Common;

namespace Solribex.DomainTool.Steps;

[GenerateAutomaticInterface]
public class DefineNewAggregateName : IDefineNewAggregateName
{
    private readonly IAnsiConsole _console;

    public DefineNewAggregateName(IAnsiConsole console)
        => _console = console;

    public Option<string> Run(IReadOnlyList<string> existingAggregates)
    {
        var aggregateName = _console.Prompt(
            new TextPrompt<string>(Strings.PromptNewAggregateName));
        // Each existing entry skips its first "Agregado".Length characters without checking what
        // they are, and the rest is compared ignoring case under the current culture. For example,
        // an existing "AgregadoInvoice" rejects "invoice" as well as "Invoice".
        while (
            aggregateName.Any(char.IsWhiteSpace) ||
            existingAggregates.Any(x => x
                .AsSpan("Agregado".Length)
                .Equals(aggregateName, StringComparison.CurrentCultureIgnoreCase)))
        {
            _console.MarkupLine(Strings.ErrorInvalidAggregateName);
            aggregateName = _console.Prompt(
                new TextPrompt<string>(Strings.PromptNewAggregateName));
        }

        return aggregateName;
    }
}
