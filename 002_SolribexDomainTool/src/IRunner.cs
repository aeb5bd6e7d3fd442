using System.CodeDom.Compiler;
namespace Solribex.DomainTool
{
    /// <inheritdoc />
    [GeneratedCode("AutomaticInterface", "")]
    public interface IRunner
    {
        void Run();
    }
}
