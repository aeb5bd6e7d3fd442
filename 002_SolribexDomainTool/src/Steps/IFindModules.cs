using Solribex.DomainTool.Models;
using FxKit;

using System.Collections.Generic;
using System.CodeDom.Compiler;
namespace Solribex.DomainTool.Steps
{
    /// <inheritdoc />
    [GeneratedCode("AutomaticInterface", "")]
    public interface IFindModules
    {
        /// <inheritdoc cref="FindModules.Run(ContextProjects)" />
        Option<IReadOnlyList<string>> Run(ContextProjects contextProjects);
    }
}
