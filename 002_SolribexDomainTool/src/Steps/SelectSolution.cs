/*
 * Finds solution files, falling back to a name the user types when the default search finds
 * nothing. It returns a single file directly, or lets the user tick several in a multi-selection
 * prompt; if both searches come back empty it yields None.
 */
using Solribex.DomainTool.BuildFiles;
using static FxKit.Prelude;

namespace Solribex.DomainTool.Steps;

[GenerateAutomaticInterface]
public class SelectSolution(IAnsiConsole console, IFileDiscovery fileDiscovery) : ISelectSolution
{
    public Option<IReadOnlyList<IFileInfo>> Run()
    {
        var solutionFiles = fileDiscovery.FindSolutionFile().ToList();

        if (solutionFiles.Count == 0)
        {
            var solutionFileName = console.Prompt(new TextPrompt<string>(Strings.PromptSolutionFiles));
            // The typed name is passed straight to the second search, and its result replaces the
            // empty list.
            solutionFiles = fileDiscovery.FindSolutionFile(solutionFileName).ToList();
        }

        switch (solutionFiles.Count)
        {
            case 0:
                console.MarkupLine(Strings.ErrorSolutionFileNotFound);
                return None;
            case 1:
                console.MarkupLine(Strings.InfoSolutionFileAutoSelected, solutionFiles[0].Name);
                // The single file is wrapped in a one-element array so both branches return a
                // list.
                return new[] { solutionFiles[0] };
            default:
            {
                var files = console.Prompt(new MultiSelectionPrompt<IFileInfo>()
                    .Title(Strings.PromptSolutionFiles)
                    .PageSize(10)
                    .UseConverter(f => f.Name)
                    .AddChoices(solutionFiles));

                console.MarkupLine(Strings.InfoSelectedSolutionFilesCount, files.Count);
                return files;
            }
        }
    }
}
