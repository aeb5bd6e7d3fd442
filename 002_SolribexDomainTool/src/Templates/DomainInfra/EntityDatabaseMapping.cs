/*
 * Template writer over a DomainInfraAggregateInfo. CreateAndTransformText constructs it and
 * returns the TransformText result, and the template can use Model and ModelParamName.
 */
namespace Solribex.DomainTool.Templates.DomainInfra;

using System.Text;
using Raiqub.Generators.T4CodeWriter;

public partial class EntityDatabaseMapping : CodeWriterBase, IAggregateTemplate<DomainInfraAggregateInfo>
{
    public EntityDatabaseMapping(DomainInfraAggregateInfo model)
        : base(new StringBuilder(), 4) => Model = model;

    public DomainInfraAggregateInfo Model { get; }

    public static string CreateAndTransformText(DomainInfraAggregateInfo model)
        => new EntityDatabaseMapping(model).TransformText();

    /// <summary>
    /// Camel-cases Name for use as a parameter name, so "Order" becomes "order". Name must be
    /// non-empty, because Name[0] is read.
    /// </summary>
    private string ModelParamName => $"{char.ToLower(Model.Name[0])}{Model.Name.AsSpan(1)}";

    public override string GetFileName() => string.Empty;
}
