/*
 * IsSource delegates to ProjectSpecs.IsSource. GetContextName returns the text before the first
 * dot, so "Vendas.Modelo" gives "Vendas" and a name without a dot gives null.
 */
using Microsoft.Build.Construction;

namespace Solribex.DomainTool.Models;

public static class ProjectExtensions
{
    public static bool IsSource(this ProjectInSolution project) => ProjectSpecs.IsSource.IsSatisfiedBy(project);

    public static string? GetContextName(this ProjectInSolution project)
    {
        var index = project.ProjectName.IndexOf('.');
        return index < 0 ? null : project.ProjectName[..index];
    }
}
