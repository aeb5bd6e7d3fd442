/*
 * Groups solution projects into contexts by context name, keeping only projects that IsSource
 * accepts and that yield a non-null context name. Each group is grown through
 * ContextProjects.AddProject, and the result is stored back under the same key. Once every project
 * has been seen, the number of groups is printed and the groups are returned.
 */
using FxKit;
using FxKit.Extensions;
using Microsoft.Build.Construction;
using Microsoft.Build.Evaluation;
using Spectre.Console;
using Solribex.DomainTool.Common;
using Solribex.DomainTool.Models;

namespace Solribex.DomainTool.Steps;

[GenerateAutomaticInterface]
public class CategorizeProjects : ICategorizeProjects
{
    private readonly IAnsiConsole _console;

    public CategorizeProjects(IAnsiConsole console) => _console = console;

    public Option<IReadOnlyList<ContextProjects>> Run(IReadOnlyList<ProjectInSolution> projects)
    {
        // One ProjectCollection is shared by every ProjectReference created in this run.
        var projectCollection = new ProjectCollection();
        var contextProjects = new Dictionary<string, ContextProjects>();
        foreach (var project in projects)
        {
            if (!project.IsSource())
            {
                continue;
            }

            var contextName = project.GetContextName();
            if (contextName is null)
            {
                continue;
            }

            if (!contextProjects.TryGetValue(contextName, out var context))
            {
                context = new ContextProjects(
                    contextName,
                    new ContextSourceProjects());
            }

            // The value AddProject returns replaces the dictionary entry, so a newly created
            // context is only stored here.
            contextProjects[contextName] = context.AddProject(
                new ProjectReference(project, projectCollection));
        }

        _console.MarkupLine(
            string.Format(Strings.InfoFoundContextCount, contextProjects.Count));
        // Always Some, even when no project qualifies; in that case the list is empty and the
        // printed count is zero.
        return Prelude.Some(contextProjects.Values.ToReadOnlyList());
    }
}
