/*
 * Picks an existing module or asks for a new module name and returns the chosen name; this method
 * never returns None.
 */
using Solribex.DomainTool.BuildFiles;

namespace Solribex.DomainTool.Steps;

[GenerateAutomaticInterface]
public class SelectModule(IAnsiConsole console) : ISelectModule
{
    public Option<string> Run(IReadOnlyList<string> modules)
    {
        string selectedModule;
        var newModuleChoice = Strings.NewModuleChoice;

        switch (modules.Count)
        {
            case 0:
                // With no existing modules the list prompt is skipped and the user goes straight
                // to naming a new module.
                selectedModule = newModuleChoice;
                break;
            default:
                selectedModule = console.Prompt(new SelectionPrompt<string>()
                    .Title(Strings.PromptModuleName)
                    .PageSize(10)
                    .AddChoices(modules.Prepend(newModuleChoice)));
                break;
        }

        if (selectedModule == newModuleChoice)
        {
            selectedModule = console.Prompt(new TextPrompt<string>(Strings.PromptNewModuleName));
            // Re-prompts until the name has no whitespace and starts with one of the allowed
            // prefixes; StartsWith is case-sensitive, so a prefix in the wrong case is rejected.
            while (selectedModule.Any(char.IsWhiteSpace)
                   || !IFileDiscovery.ValidModulePrefixes.Any(x => selectedModule.StartsWith(x)))
            {
                console.MarkupLine(Strings.ErrorInvalidModuleName);
                selectedModule = console.Prompt(new TextPrompt<string>(Strings.PromptNewModuleName));
            }
        }
        else
        {
            console.MarkupLine(Strings.InfoModuleSelected, selectedModule);
        }

        return selectedModule;
    }
}
