using FxKit;
using Solribex.DomainTool.Models;

using System.CodeDom.Compiler;
namespace Solribex.DomainTool.Steps
{
    /// <inheritdoc />
    [GeneratedCode("AutomaticInterface", "")]
    public interface ICreateUseCases
    {
        /// <inheritdoc cref="CreateUseCases.Run(ContextProjects, string, string)" />
        Option<Unit> Run(ContextProjects context, string moduleName, string aggregateName);
    }
}
