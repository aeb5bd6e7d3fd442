using Solribex.DomainTool.Models;
using FxKit;

using System.Collections.Generic;
using System.CodeDom.Compiler;
namespace Solribex.DomainTool.Steps
{
    /// <inheritdoc />
    [GeneratedCode("AutomaticInterface", "")]
    public interface IFindAggregates
    {
        /// <inheritdoc cref="FindAggregates.Run(ContextProjects, string)" />
        Option<IReadOnlyList<string>> Run(ContextProjects contextProjects, string moduleName);
    }
}
