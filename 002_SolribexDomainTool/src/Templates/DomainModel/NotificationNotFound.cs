/*
 * Generator bound to a single DomainAggregateInfo held in Model. The static CreateAndTransformText
 * makes a fresh instance for that model and returns the text produced by TransformText.
 */
namespace Solribex.DomainTool.Templates.DomainModel;

using System.Text;
using Raiqub.Generators.T4CodeWriter;

public partial class NotificationNotFound : CodeWriterBase, IAggregateTemplate<DomainAggregateInfo>
{
    public NotificationNotFound(DomainAggregateInfo model)
        : base(new StringBuilder(), 4)
    {
        Model = model;
    }

    public DomainAggregateInfo Model { get; }

    public static string CreateAndTransformText(DomainAggregateInfo model)
        => new NotificationNotFound(model).TransformText();

    public override string GetFileName() => string.Empty;
}
