using System.IO.Abstractions;
using System.Collections.Generic;

using System.CodeDom.Compiler;
namespace Solribex.DomainTool.BuildFiles
{
    /// <inheritdoc />

    [GeneratedCode("AutomaticInterface", "")]
    public interface IFileDiscovery
    {
        static readonly string[] ValidModulePrefixes = ["Modulo"];
        static readonly string[] ValidAggregatePrefixes = ["Agregado"];
        /// <inheritdoc cref="FileDiscovery.FindSolutionFile()" />
        IEnumerable<IFileInfo> FindSolutionFile();
        /// <inheritdoc cref="FileDiscovery.FindSolutionFile(string)" />
        IEnumerable<IFileInfo> FindSolutionFile(string path);
        /// <inheritdoc cref="FileDiscovery.FindModules(string)" />
        IEnumerable<IDirectoryInfo> FindModules(string projectPath);
        /// <inheritdoc cref="FileDiscovery.FindAggregates(string, string)" />
        IEnumerable<IDirectoryInfo> FindAggregates(string projectPath, string moduleName);
    }
}
