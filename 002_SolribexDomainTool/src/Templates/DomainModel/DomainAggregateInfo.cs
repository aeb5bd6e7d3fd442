/*
 * Holds the names that the entity, identity and service templates write into generated code.
 */
namespace Solribex.DomainTool.Templates.DomainModel;

public sealed record DomainAggregateInfo(
    string RootNamespace,
    string ModuleName,
    string Name,
    string IdentityType);
