using Microsoft.Build.Construction;

using FxKit;
using Solribex.DomainTool.Models;

using System.Collections.Generic;
using System.CodeDom.Compiler;
namespace Solribex.DomainTool.Steps
{
    /// <inheritdoc />
    [GeneratedCode("AutomaticInterface", "")]
    public interface ICategorizeProjects
    {
        /// <inheritdoc cref="CategorizeProjects.Run(IReadOnlyList{ProjectInSolution})" />
        Option<IReadOnlyList<ContextProjects>> Run(IReadOnlyList<ProjectInSolution> projects);
    }
}
