/*
 * Adds a new aggregate to a domain by running twelve injected steps in a fixed order. The first
 * steps pick a solution, find and categorize its projects, choose a context, find and choose a
 * module, list the existing aggregates and settle on a new aggregate name. The last four steps
 * generate the domain model, the domain infrastructure, the messages and the use cases for that
 * context, module and name. Each step returns an Option, so the run yields a value only when every
 * step yields one.
 */
using FxKit;
using System.Diagnostics;
using Solribex.DomainTool.Steps;

namespace Solribex.DomainTool.Operations;

/// <summary>
/// Keeps no state apart from its step references, so each call to Run starts over from solution
/// selection.
/// </summary>
public class CreateAggregateOperator : ICreateAggregateOperator
{
    /// <summary>
    /// Every step field carries this attribute, which hides it from the debugger's variable views.
    /// Each field is set once in the constructor and only read after that.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly ISelectSolution _selectSolution;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly IFindProjects _findProjects;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly ICategorizeProjects _categorizeProjects;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly ISelectContext _selectContext;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly IFindModules _findModules;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly ISelectModule _selectModule;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly IFindAggregates _findAggregates;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly IDefineNewAggregateName _defineNewAggregateName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly ICreateDomainModel _createDomainModel;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly ICreateDomainInfra _createDomainInfra;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly ICreateMessages _createMessages;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly ICreateUseCases _createUseCases;

    /// <summary>
    /// Stores each argument as given, without null checks. A null step therefore throws only when
    /// Run reaches that step's call.
    /// </summary>
    public CreateAggregateOperator(
        ISelectSolution selectSolution,
        IFindProjects findProjects,
        ICategorizeProjects categorizeProjects,
        ISelectContext selectContext,
        IFindModules findModules,
        ISelectModule selectModule,
        IFindAggregates findAggregates,
        IDefineNewAggregateName defineNewAggregateName,
        ICreateDomainModel createDomainModel,
        ICreateDomainInfra createDomainInfra,
        ICreateMessages createMessages,
        ICreateUseCases createUseCases
    )
    {
        _selectSolution = selectSolution;
        _findProjects = findProjects;
        _categorizeProjects = categorizeProjects;
        _selectContext = selectContext;
        _findModules = findModules;
        _selectModule = selectModule;
        _findAggregates = findAggregates;
        _defineNewAggregateName = defineNewAggregateName;
        _createDomainModel = createDomainModel;
        _createDomainInfra = createDomainInfra;
        _createMessages = createMessages;
        _createUseCases = createUseCases;
    }

    /// <summary>
    /// Each SelectMany passes the previous value to the next step; once a step yields None, Run
    /// returns None and the later steps, generators included, never run. Each Select pairs the new
    /// value with the whole prior tuple as c, so the tuples nest one level deeper per step. For
    /// example, context enters at the third bind and is then wrapped by module list, module,
    /// aggregate list and name, so the domain model step reaches it as c.c.c.c.c.context. Each
    /// later step needs one more c. Generator results are discarded, and success becomes Unit.
    /// </summary>
    public Option<Unit> Run() => _selectSolution.Run()
        .SelectMany(solutions =>
            _findProjects.Run(solutions)
            .Select(projects =>
                (solutions, projects)
            )
        )
        .SelectMany(c =>
            _categorizeProjects.Run(c.projects)
            .Select(contextProjects =>
                (c, contextProjects)
            )
        )
        .SelectMany(c =>
            _selectContext.Run(c.contextProjects)
            .Select(context => (c, context))
        )
        .SelectMany(c =>
            _findModules.Run(c.context).Select(moduleList => (c, moduleList))
        )
        .SelectMany(c =>
            _selectModule.Run(c.moduleList)
            .Select(module => (c, module))
        )
        .SelectMany(c =>
            _findAggregates.Run(
                c.c.c.context,
                c.module
            )
            .Select(aggregateList => (c, aggregateList))
        )
        .SelectMany(c =>
            _defineNewAggregateName.Run(c.aggregateList)
            .Select(aggregateName => (c, aggregateName))
        )
        .SelectMany(c =>
            _createDomainModel.Run(
                c.c.c.c.c.context,
                c.c.c.module,
                c.aggregateName
            )
            .Select(_ => (c, _))
        )
        .SelectMany(c =>
            _createDomainInfra.Run(
                c.c.c.c.c.c.context,
                c.c.c.c.module,
                c.c.aggregateName
            )
            .Select(_ => (c, _))
        )
        .SelectMany(c =>
            _createMessages.Run(
                c.c.c.c.c.c.c.context,
                c.c.c.c.c.module,
                c.c.c.aggregateName
            )
            .Select(_ => (c, _))
        )
        .SelectMany(c =>
            _createUseCases.Run(
                c.c.c.c.c.c.c.c.context,
                c.c.c.c.c.c.module,
                c.c.c.c.aggregateName
            )
            .Select(_ => Prelude.Unit())
        );
}
