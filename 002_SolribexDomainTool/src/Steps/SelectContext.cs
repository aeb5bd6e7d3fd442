/*
 * Chooses one context from the candidates. None is reported as an error and yields None, a single
 * one is taken without asking, and several are offered in a selection prompt that shows each
 * context's Name.
 */
using Solribex.DomainTool.Models;
using static FxKit.Prelude;

namespace Solribex.DomainTool.Steps;

[GenerateAutomaticInterface]
public class SelectContext(IAnsiConsole console) : ISelectContext
{
    public Option<ContextProjects> Run(IReadOnlyList<ContextProjects> contextProjects)
    {
        switch (contextProjects.Count)
        {
            case 0:
                console.MarkupLine(Strings.ErrorContextNotFound);
                return None;
            case 1:
                console.MarkupLine(Strings.InfoContextAutoSelected, contextProjects[0].Name);
                // The bare ContextProjects converts implicitly to a Some option, as does the
                // prompt result below.
                return contextProjects[0];
            default:
            {
                var selectedContext = console.Prompt(
                    new SelectionPrompt<ContextProjects>()
                        .Title(Strings.PromptContextName)
                        .PageSize(10)
                        .UseConverter(c => c.Name)
                        .AddChoices(contextProjects));

                console.MarkupLine(Strings.InfoContextManuallySelected, selectedContext.Name);
                return selectedContext;
            }
        }
    }
}
