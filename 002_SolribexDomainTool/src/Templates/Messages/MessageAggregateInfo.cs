/*
 * Holds the names that the removal-command template writes into generated code, with Name
 * pluralized for the namespace.
 */
namespace Solribex.DomainTool.Templates.Messages;

public sealed record MessageAggregateInfo(
    string RootNamespace,
    string ModuleName,
    string Name,
    string IdentityType);
