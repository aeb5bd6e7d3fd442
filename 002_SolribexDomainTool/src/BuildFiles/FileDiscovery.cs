/*
 * Finds solution files and, for a given project file, the module and aggregate folders whose names
 * start with the prefixes held on IFileDiscovery. All disk access goes through the injected
 * IFileSystem. FindSolutionFile first walks upward from a start directory, then looks one level
 * sideways. FindAggregates builds on FindModules and filters its results by module name.
 */
using System.IO.Abstractions;

using Solribex.DomainTool.Common;

namespace Solribex.DomainTool.BuildFiles;

[GenerateAutomaticInterface]
public class FileDiscovery(IFileSystem fileSystem) : IFileDiscovery
{
    public IEnumerable<IFileInfo> FindSolutionFile()
    {
        return FindSolutionFile(fileSystem.Directory.GetCurrentDirectory());
    }

    public IEnumerable<IFileInfo> FindSolutionFile(string path)
    {
        // A file path is swapped for its containing directory, so a .sln or project path can be
        // passed in directly.
        if (fileSystem.File.Exists(path))
        {
            var dir = fileSystem.FileInfo.New(path).DirectoryName;
            if (dir == null) yield break;

            path = dir;
        }

        var currentDirectory = fileSystem.DirectoryInfo.New(path);

        if (currentDirectory.Exists is false)
        {
            yield break;
        }

        var count = 0;

        IDirectoryInfo? foundSolutionDir = null;

        // Climbs parent directories until the first one that holds any .sln, yielding every
        // solution file found there.
        for (var dir = currentDirectory; dir != null; dir = dir.Parent)
        {
            foreach (var file in dir.EnumerateFiles("*.sln", SearchOption.TopDirectoryOnly))
            {
                yield return file;
                count++;
            }

            if (count > 0)
            {
                foundSolutionDir = dir;
                break;
            }
        }

        // Two or more solutions in that directory end the search; with one or none, sibling
        // directories are scanned as well.
        if (count > 1)
        {
            yield break;
        }

        // Example: one solution in /a/b gives topDir /a, so the other subfolders of /a are
        // scanned; if nothing was found, the start directory's subfolders are scanned.
        var topDir = foundSolutionDir?.Parent ?? currentDirectory;
        
        foreach (var siblingDir in topDir.EnumerateDirectories())
        {
            // Skips the directory that was already searched, so its solution is not yielded a
            // second time.
            if (foundSolutionDir != null && siblingDir.FullName == foundSolutionDir.FullName)
            {
                continue;
            }

            foreach (var file in siblingDir.EnumerateFiles("*.sln", SearchOption.TopDirectoryOnly))
            {
                yield return file;
            }
        }
    }

    public IEnumerable<IDirectoryInfo> FindModules(string projectPath)
    {
        var projectFile = fileSystem.FileInfo.New(projectPath);

        if (projectFile.Exists is false)
        {
            return [];
        }

        var parentDir = projectFile.Directory;

        if (parentDir == null)
        {
            return [];
        }
        
        // Looks only at direct subfolders of the project's directory.
        return IFileDiscovery
            .ValidModulePrefixes
            .SelectMany(x => parentDir.EnumerateDirectories(x + "*", SearchOption.TopDirectoryOnly));
    }

    public IEnumerable<IDirectoryInfo> FindAggregates(string projectPath, string moduleName)
    {
        // Module names match ignoring case.
        return FindModules(projectPath)
            .Where(module => module.Name.Equals(moduleName, StringComparison.OrdinalIgnoreCase))
            .SelectMany(module => IFileDiscovery.ValidAggregatePrefixes,
                (module, prefix) => new { module, prefix })
            .SelectMany(c => c.module.EnumerateDirectories(c.prefix + "*", SearchOption.TopDirectoryOnly), (c, dir) => dir);
    }
}
