/*
 * Wraps a solution entry and a shared ProjectCollection. The MSBuild project is loaded only on the
 * first RootNamespace read and cached after that. The level name is the text after the first dot:
 * "Vendas.CasosDeUso.Servidor" gives "CasosDeUso.Servidor". HasLevelName is true exactly when
 * GetLevelName is non-null.
 */
using Microsoft.Build.Construction;
using Microsoft.Build.Evaluation;

namespace Solribex.DomainTool.Models;

public sealed class ProjectReference
{
    public ProjectReference(ProjectInSolution projectInSolution, ProjectCollection projectCollection)
    {
        _projectInSolution = projectInSolution;
        _projectCollection = projectCollection;
    }
    
    private readonly ProjectInSolution _projectInSolution;
    private readonly ProjectCollection _projectCollection;
    private Project? _project;
    
    public string ProjectName => _projectInSolution.ProjectName;

    public string AbsolutePath => _projectInSolution.AbsolutePath;
    
    /// <summary>
    /// This is null when the project defines no RootNamespace property.
    /// </summary>
    public string RootNamespace => Project.GetProperty("RootNamespace")?.EvaluatedValue;

    private Project Project => _project ??= _projectCollection.LoadProject(_projectInSolution.AbsolutePath);

    public string? GetLevelName()
    {
        var index = _projectInSolution.ProjectName.IndexOf('.');
        return index < 0 ? null : _projectInSolution.ProjectName[(index + 1)..];
    }

    public bool HasLevelName() => _projectInSolution.ProjectName.Contains('.');
}
