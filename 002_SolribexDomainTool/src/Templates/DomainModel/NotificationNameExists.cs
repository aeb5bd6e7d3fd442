/*
 * Generator bound to a single DomainAggregateInfo held in Model. CreateAndTransformText creates a
 * new writer for each call and returns whatever TransformText renders from that model.
 */
namespace Solribex.DomainTool.Templates.DomainModel;

using System.Text;
using Raiqub.Generators.T4CodeWriter;

public partial class NotificationNameExists : CodeWriterBase, IAggregateTemplate<DomainAggregateInfo>
{
    public NotificationNameExists(DomainAggregateInfo model)
        : base(new StringBuilder(), 4)
    {
        Model = model;
    }

    public DomainAggregateInfo Model { get; }

    public static string CreateAndTransformText(DomainAggregateInfo model)
        => new NotificationNameExists(model).TransformText();

    public override string GetFileName() => string.Empty;
}
