using FxKit;
using Solribex.DomainTool.Models;

using System.CodeDom.Compiler;
namespace Solribex.DomainTool.Operations
{
    /// <inheritdoc />
    [GeneratedCode("AutomaticInterface", "")]
    public interface ILoadToolOperator
    {
        Option<IToolOperator> Run(ToolOperation operation);
    }
}
