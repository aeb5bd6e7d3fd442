using FxKit;

using System.Collections.Generic;
using System.CodeDom.Compiler;
namespace Solribex.DomainTool.Steps
{
    /// <inheritdoc />
    [GeneratedCode("AutomaticInterface", "")]
    public interface IDefineNewAggregateName
    {
        /// <inheritdoc cref="DefineNewAggregateName.Run(IReadOnlyList{string})" />
        Option<string> Run(IReadOnlyList<string> existingAggregates);
    }
}
