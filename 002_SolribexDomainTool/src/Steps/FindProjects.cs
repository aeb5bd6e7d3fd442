/*
 * Parses each selected solution file and gathers its C# projects into one list. It returns None
 * when no files are given, or when any parse throws; in that case the error is printed and no
 * partial list is returned.
 */
using Solribex.DomainTool.Models;
using static FxKit.Prelude;

namespace Solribex.DomainTool.Steps;

[GenerateAutomaticInterface]
public class FindProjects(IAnsiConsole console) : IFindProjects
{
    public Option<IReadOnlyList<ProjectInSolution>> Run(IReadOnlyList<IFileInfo> solutionFiles)
    {
        if (solutionFiles.Count == 0)
        {
            return None;
        }

        try
        {
            var projects = new List<ProjectInSolution>();

            foreach (var solutionFile in solutionFiles)
            {
                var solution = SolutionFile.Parse(solutionFile.FullName);
                // Projects from several solutions are appended without removing duplicates.
                projects.AddRange(solution.ProjectsInOrder.Where(ProjectSpecs.IsCSharp));
            }

            console.MarkupLine(Strings.InfoFoundProjectCount, projects.Count);
            return Some(projects.AsReadOnlyList());
        }
        catch (Exception exception)
        {
            console.MarkupLine(Strings.ErrorInvalidSolutionFile);
            console.WriteException(exception);
            return None;
        }
    }
}
