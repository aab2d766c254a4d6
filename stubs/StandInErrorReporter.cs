// A plain stand-in for filing error reports as issues of a GitHub repository: the program signs in
// to no service. When the player has opted in, it writes the issue it would file (title and body)
// into a folder and says where; it sends nothing.
namespace SuperMetroid.Stubs;

public static class StandInErrorReporter
{
    /// <summary>Writes the report of <paramref name="error"/> for <paramref name="repository"/> into <paramref name="directory"/>.</summary>
    public static string Report(string repository, Exception error, string directory)
    {
        ArgumentNullException.ThrowIfNull(error);
        Directory.CreateDirectory(directory);
        string path = Path.Combine(directory, $"error-{DateTimeOffset.UtcNow:yyyyMMdd-HHmmss-fff}.md");
        File.WriteAllText(path, $"# {error.GetType().Name}: {error.Message}\n\nFor {repository}.\n\n```\n{error}\n```\n");
        Console.Error.WriteLine($"error report for {repository} written to {path} (not sent: this is a stand-in)");
        return path;
    }
}
