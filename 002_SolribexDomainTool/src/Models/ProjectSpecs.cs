/*
 * IsCSharp accepts MSBuild-format entries whose relative path ends in ".csproj". IsSource accepts
 * paths containing a "src" segment between two separators, in either slash style and ignoring
 * case. A path that begins with "src\" has no leading separator and does not match.
 */
using Microsoft.Build.Construction;
using Raiqub.Expressions;

namespace Solribex.DomainTool.Models;

public static class ProjectSpecs
{
    private const string SourceFolderPartNix = "/src/";
    private const string SourceFolderPartWin = @"\src\";

    public static Specification<ProjectInSolution> IsCSharp { get; } = Specification.Create<ProjectInSolution>(p =>
        p.ProjectType == SolutionProjectType.KnownToBeMSBuildFormat && Path.GetExtension(p.RelativePath) == ".csproj");

    public static Specification<ProjectInSolution> IsSource { get; } = Specification.Create<ProjectInSolution>(p =>
        p.RelativePath.Contains(SourceFolderPartWin, StringComparison.OrdinalIgnoreCase) ||
        p.RelativePath.Contains(SourceFolderPartNix, StringComparison.OrdinalIgnoreCase));
}
