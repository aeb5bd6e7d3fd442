/*
 * Static abstract contract for templates that turn a model into generated text.
 */
#nullable enable


namespace Solribex.DomainTool.Templates
{
    public interface IAggregateTemplate<in TModel>
    {
        public static abstract string CreateAndTransformText(TModel model);
    }
}
