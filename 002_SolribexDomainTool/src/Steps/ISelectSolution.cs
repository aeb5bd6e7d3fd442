using FxKit;

using System.IO.Abstractions;
using System.Collections.Generic;
using System.CodeDom.Compiler;
namespace Solribex.DomainTool.Steps
{
    /// <inheritdoc />
    [GeneratedCode("AutomaticInterface", "")]
    public interface ISelectSolution
    {
        /// <inheritdoc cref="SelectSolution.Run()" />
        Option<IReadOnlyList<IFileInfo>> Run();
    }
}
