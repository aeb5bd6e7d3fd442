using FxKit;

using System.Collections.Generic;
using System.CodeDom.Compiler;
namespace Solribex.DomainTool.Steps
{
    /// <inheritdoc />
    [GeneratedCode("AutomaticInterface", "")]
    public interface ISelectModule
    {
        /// <inheritdoc cref="SelectModule.Run(IReadOnlyList{string})" />
        Option<string> Run(IReadOnlyList<string> modules);
    }
}
