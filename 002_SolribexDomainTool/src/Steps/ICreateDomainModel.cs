using FxKit;
using Solribex.DomainTool.Models;

using System.CodeDom.Compiler;
namespace Solribex.DomainTool.Steps
{
    /// <inheritdoc />
    [GeneratedCode("AutomaticInterface", "")]
    public interface ICreateDomainModel
    {
        /// <inheritdoc cref="CreateDomainModel.Run(ContextProjects, string, string)" />
        Option<Unit> Run(ContextProjects context, string moduleName, string aggregateName);
    }
}
