using System.ComponentModel.DataAnnotations;
using Raiqub.Generators.EnumUtilities;

namespace Solribex.DomainTool.Models;

[EnumGenerator]
public enum ToolOperation
{
    /// <summary>
    /// The quit entry of the operation menu, not an operation.
    /// </summary>
    None = 0,

    /// <summary>
    /// Starts at 1, so default(ToolOperation) is not a defined operation. The display name comes
    /// from the Strings resource under this key.
    /// </summary>
    [Display(ResourceType = typeof(Strings), Name = "ToolOperationCreateAggregate")]
    CreateAggregate = 1,
}
