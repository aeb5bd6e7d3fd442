/*
 * Template writer over a DomainAggregateInfo. CreateAndTransformText constructs it and returns the
 * TransformText result, and the template can use Model and ModelParamName.
 */
namespace Solribex.DomainTool.Templates.DomainModel;

using System.Text;
using Raiqub.Generators.T4CodeWriter;

public partial class EntityRepository : CodeWriterBase, IAggregateTemplate<DomainAggregateInfo>
{
    public EntityRepository(DomainAggregateInfo model)
        : base(new StringBuilder(), 4)
    {
        Model = model;
    }

    public DomainAggregateInfo Model { get; }

    public static string CreateAndTransformText(DomainAggregateInfo model)
        => new EntityRepository(model).TransformText();
    
    /// <summary>
    /// Lowercases only the first character of Name, so "Customer" becomes "customer". An empty Name
    /// throws, because Name[0] is read.
    /// </summary>
    private string ModelParamName => $"{char.ToLower(Model.Name[0])}{Model.Name.AsSpan(1)}";

    public override string GetFileName() => string.Empty;
}
