/*
 * Registers two singletons in a Jab service-provider module: the real disk-backed IFileSystem, and
 * an IAnsiConsole built by CreateAnsiConsole.
 */
using System.IO.Abstractions;
using Jab;
using Spectre.Console;

namespace Solribex.DomainTool.DependencyInjection;

[ServiceProviderModule]
[Singleton<IFileSystem, global::System.IO.Abstractions.FileSystem>]
[Singleton<IAnsiConsole>(Factory = nameof(CreateAnsiConsole))]
public interface IExternalModule
{
    /// <summary>
    /// The console detects ANSI and color support itself and writes to Console.Out.
    /// </summary>
    public static IAnsiConsole CreateAnsiConsole() => AnsiConsole.Create(new AnsiConsoleSettings
    {
        Ansi = AnsiSupport.Detect,
        ColorSystem = ColorSystemSupport.Detect,
        Out = new AnsiConsoleOutput(Console.Out),
    });
}
