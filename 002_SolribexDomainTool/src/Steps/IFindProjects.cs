using System.IO.Abstractions;
using Microsoft.Build.Construction;
using FxKit;

using System.Collections.Generic;
using System.CodeDom.Compiler;
namespace Solribex.DomainTool.Steps
{
    /// <inheritdoc />
    [GeneratedCode("AutomaticInterface", "")]
    public interface IFindProjects
    {
        /// <inheritdoc cref="FindProjects.Run(IReadOnlyList{IFileInfo})" />
        Option<IReadOnlyList<ProjectInSolution>> Run(IReadOnlyList<IFileInfo> solutionFiles);
    }
}
