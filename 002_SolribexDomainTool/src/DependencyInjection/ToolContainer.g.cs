// Written by hand in the place and form of the part that Jab's generator emits for ToolContainer; the
// generator is not served here. Each registration of ToolContainer and its modules is a singleton,
// made on first request with its constructor arguments taken from the container.
#nullable enable

using System.CodeDom.Compiler;
using Jab;
using Solribex.DomainTool.BuildFiles;
using Solribex.DomainTool.Operations;
using Solribex.DomainTool.Steps;

namespace Solribex.DomainTool.DependencyInjection
{
    [GeneratedCode("Jab", null)]
    public sealed partial class ToolContainer
        : IServiceProvider<IFileSystem>,
          IServiceProvider<IAnsiConsole>,
          IServiceProvider<IFileDiscovery>,
          IServiceProvider<ILoadToolOperator>,
          IServiceProvider<ICreateAggregateOperator>,
          IServiceProvider<ISelectOperation>,
          IServiceProvider<ISelectSolution>,
          IServiceProvider<IFindProjects>,
          IServiceProvider<ICategorizeProjects>,
          IServiceProvider<ISelectContext>,
          IServiceProvider<IFindModules>,
          IServiceProvider<ISelectModule>,
          IServiceProvider<IFindAggregates>,
          IServiceProvider<IDefineNewAggregateName>,
          IServiceProvider<ICreateDomainModel>,
          IServiceProvider<ICreateDomainInfra>,
          IServiceProvider<ICreateMessages>,
          IServiceProvider<ICreateUseCases>,
          IServiceProvider<IRunner>
    {
        private IFileSystem? _fileSystem;
        private IAnsiConsole? _ansiConsole;
        private IFileDiscovery? _fileDiscovery;
        private ILoadToolOperator? _loadToolOperator;
        private ICreateAggregateOperator? _createAggregateOperator;
        private ISelectOperation? _selectOperation;
        private ISelectSolution? _selectSolution;
        private IFindProjects? _findProjects;
        private ICategorizeProjects? _categorizeProjects;
        private ISelectContext? _selectContext;
        private IFindModules? _findModules;
        private ISelectModule? _selectModule;
        private IFindAggregates? _findAggregates;
        private IDefineNewAggregateName? _defineNewAggregateName;
        private ICreateDomainModel? _createDomainModel;
        private ICreateDomainInfra? _createDomainInfra;
        private ICreateMessages? _createMessages;
        private ICreateUseCases? _createUseCases;
        private IRunner? _runner;

        public T GetService<T>() => this is IServiceProvider<T> provider
            ? provider.GetService()
            : throw JabHelpers.CreateServiceNotFoundException<T>();

        IFileSystem IServiceProvider<IFileSystem>.GetService()
            => _fileSystem ??= new global::System.IO.Abstractions.FileSystem();

        IAnsiConsole IServiceProvider<IAnsiConsole>.GetService()
            => _ansiConsole ??= IExternalModule.CreateAnsiConsole();

        IFileDiscovery IServiceProvider<IFileDiscovery>.GetService()
            => _fileDiscovery ??= new FileDiscovery(GetService<IFileSystem>());

        ILoadToolOperator IServiceProvider<ILoadToolOperator>.GetService()
            => _loadToolOperator ??= new LoadToolOperator(GetService<ICreateAggregateOperator>());

        ICreateAggregateOperator IServiceProvider<ICreateAggregateOperator>.GetService()
            => _createAggregateOperator ??= new CreateAggregateOperator(
                GetService<ISelectSolution>(),
                GetService<IFindProjects>(),
                GetService<ICategorizeProjects>(),
                GetService<ISelectContext>(),
                GetService<IFindModules>(),
                GetService<ISelectModule>(),
                GetService<IFindAggregates>(),
                GetService<IDefineNewAggregateName>(),
                GetService<ICreateDomainModel>(),
                GetService<ICreateDomainInfra>(),
                GetService<ICreateMessages>(),
                GetService<ICreateUseCases>());

        ISelectOperation IServiceProvider<ISelectOperation>.GetService()
            => _selectOperation ??= new SelectOperation(GetService<IAnsiConsole>());

        ISelectSolution IServiceProvider<ISelectSolution>.GetService()
            => _selectSolution ??= new SelectSolution(GetService<IAnsiConsole>(), GetService<IFileDiscovery>());

        IFindProjects IServiceProvider<IFindProjects>.GetService()
            => _findProjects ??= new FindProjects(GetService<IAnsiConsole>());

        ICategorizeProjects IServiceProvider<ICategorizeProjects>.GetService()
            => _categorizeProjects ??= new CategorizeProjects(GetService<IAnsiConsole>());

        ISelectContext IServiceProvider<ISelectContext>.GetService()
            => _selectContext ??= new SelectContext(GetService<IAnsiConsole>());

        IFindModules IServiceProvider<IFindModules>.GetService()
            => _findModules ??= new FindModules(GetService<IAnsiConsole>(), GetService<IFileDiscovery>());

        ISelectModule IServiceProvider<ISelectModule>.GetService()
            => _selectModule ??= new SelectModule(GetService<IAnsiConsole>());

        IFindAggregates IServiceProvider<IFindAggregates>.GetService()
            => _findAggregates ??= new FindAggregates(GetService<IAnsiConsole>(), GetService<IFileDiscovery>());

        IDefineNewAggregateName IServiceProvider<IDefineNewAggregateName>.GetService()
            => _defineNewAggregateName ??= new DefineNewAggregateName(GetService<IAnsiConsole>());

        ICreateDomainModel IServiceProvider<ICreateDomainModel>.GetService()
            => _createDomainModel ??= new CreateDomainModel(GetService<IAnsiConsole>(), GetService<IFileSystem>());

        ICreateDomainInfra IServiceProvider<ICreateDomainInfra>.GetService()
            => _createDomainInfra ??= new CreateDomainInfra(GetService<IAnsiConsole>(), GetService<IFileSystem>());

        ICreateMessages IServiceProvider<ICreateMessages>.GetService()
            => _createMessages ??= new CreateMessages(GetService<IAnsiConsole>(), GetService<IFileSystem>());

        ICreateUseCases IServiceProvider<ICreateUseCases>.GetService()
            => _createUseCases ??= new CreateUseCases(GetService<IAnsiConsole>(), GetService<IFileSystem>());

        IRunner IServiceProvider<IRunner>.GetService()
            => _runner ??= new Runner(GetService<ISelectOperation>(), GetService<ILoadToolOperator>());
    }
}
