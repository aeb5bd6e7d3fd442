/*
 * AddProject returns a copy with the project appended to Source.All; the original stays unchanged.
 */
namespace Solribex.DomainTool.Models;

public sealed record ContextProjects(string Name, ContextSourceProjects Source)
{
    public ContextProjects AddProject(ProjectReference project) =>
        this with { Source = Source with { All = Source.All.Add(project) } };
}
