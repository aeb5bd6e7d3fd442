namespace Solribex.DomainTool.Models;

public enum ToolOperation
{
    /// <summary>
    /// Starts at 1, so default(ToolOperation) is not a defined operation.
    /// </summary>
    CreateAggregate = 1,
}
