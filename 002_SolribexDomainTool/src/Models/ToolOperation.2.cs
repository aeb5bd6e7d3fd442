using Raiqub.Generators.EnumUtilities;

using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
namespace Solribex.DomainTool.Models
{
    /// <summary>
    /// Starts at 1, so the default value zero is no valid operation.
    /// </summary>
    [EnumGenerator]
    public enum ToolOperation
    {
        /// <summary>
        /// The display name comes from the Strings resource under this key.
        /// </summary>
        [Display(ResourceType = typeof(Strings), Name = "ToolOperationCreateAggregate")]
        CreateAggregate = 1,
    }
}
