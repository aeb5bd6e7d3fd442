/*
 * Immutable record of names and identity type that the infrastructure templates read through
 * Model.
 */
namespace Solribex.DomainTool.Templates.DomainInfra;

public sealed record DomainInfraAggregateInfo(
    string RootNamespace,
    string ModuleName,
    string Name,
    string IdentityType,
    string ModelsRootNamespace);
