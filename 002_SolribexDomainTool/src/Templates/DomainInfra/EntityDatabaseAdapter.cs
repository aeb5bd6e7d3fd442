/*
 * Generator that wraps one DomainInfraAggregateInfo and renders text from it.
 * CreateAndTransformText builds an instance and returns its TransformText output in a single call,
 * so callers never hold the writer.
 */
namespace Solribex.DomainTool.Templates.DomainInfra;

using System.Text;
using Raiqub.Generators.T4CodeWriter;

public partial class EntityDatabaseAdapter : CodeWriterBase, IAggregateTemplate<DomainInfraAggregateInfo>
{
    public EntityDatabaseAdapter(DomainInfraAggregateInfo model)
        : base(new StringBuilder(), 4) => Model = model;

    public DomainInfraAggregateInfo Model { get; }

    public static string CreateAndTransformText(DomainInfraAggregateInfo model)
        => new EntityDatabaseAdapter(model).TransformText();

    public override string GetFileName() => string.Empty;
}
