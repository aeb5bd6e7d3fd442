/*
 * A Jab module that registers file discovery as a singleton.
 */
using Jab;
using Solribex.DomainTool.BuildFiles;

namespace Solribex.DomainTool.DependencyInjection;

[ServiceProviderModule]
[Singleton<IFileDiscovery, FileDiscovery>]
public interface IBuildModule;
