using Solribex.DomainTool.Models;
using FxKit;

using System.CodeDom.Compiler;
namespace Solribex.DomainTool.Steps
{
    /// <inheritdoc />
    [GeneratedCode("AutomaticInterface", "")]
    public interface ISelectOperation
    {
        /// <inheritdoc cref="SelectOperation.Run()" />
        Option<ToolOperation> Run();
    }
}
