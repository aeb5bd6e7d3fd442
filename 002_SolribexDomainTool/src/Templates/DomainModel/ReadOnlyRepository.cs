/*
 * Generator bound to a single DomainAggregateInfo held in Model. CreateAndTransformText creates a
 * new writer per call and returns the text that TransformText renders.
 */
namespace Solribex.DomainTool.Templates.DomainModel;

using System.Text;
using Raiqub.Generators.T4CodeWriter;

public partial class ReadOnlyRepository : CodeWriterBase, IAggregateTemplate<DomainAggregateInfo>
{
    public ReadOnlyRepository(DomainAggregateInfo model)
        : base(new StringBuilder(), 4)
    {
        Model = model;
    }

    public DomainAggregateInfo Model { get; }

    public static string CreateAndTransformText(DomainAggregateInfo model)
        => new ReadOnlyRepository(model).TransformText();

    public override string GetFileName() => string.Empty;
}
