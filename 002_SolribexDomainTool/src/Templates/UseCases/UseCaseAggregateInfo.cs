/*
 * Names and namespaces that use-case templates substitute into generated adapter code.
 */
namespace Solribex.DomainTool.Templates.UseCases;

public sealed record UseCaseAggregateInfo(
    string RootNamespace,
    string ModuleName,
    string Name,
    string MessagesRootNamespace,
    string ModelsRootNamespace);
