using Solribex.DomainTool.Models;
using FxKit;

using System.Collections.Generic;
using System.CodeDom.Compiler;
namespace Solribex.DomainTool.Steps
{
    /// <inheritdoc />
    [GeneratedCode("AutomaticInterface", "")]
    public interface ISelectContext
    {
        /// <inheritdoc cref="SelectContext.Run(IReadOnlyList{ContextProjects})" />
        Option<ContextProjects> Run(IReadOnlyList<ContextProjects> contextProjects);
    }
}
