/*
 * Prompts for one of the tool operations, with the None member appended and shown as the quit
 * choice; picking it yields None, and any other choice is wrapped in Some.
 */
using Solribex.DomainTool.Models;
using static FxKit.Prelude;

namespace Solribex.DomainTool.Steps;

[GenerateAutomaticInterface]
public class SelectOperation(IAnsiConsole console) : ISelectOperation
{
    public Option<ToolOperation> Run()
    {
        var operation = console.Prompt(new SelectionPrompt<ToolOperation>()
            .Title("Which operation do you want to execute?")
            .PageSize(10)
            .UseConverter(v => v is ToolOperation.None ? Strings.QuitChoice : v.GetDisplayName())
            .AddChoices(ToolOperationFactory.GetValues().Append(ToolOperation.None)));

        return operation is ToolOperation.None ? None : Some(operation);
    }
}
