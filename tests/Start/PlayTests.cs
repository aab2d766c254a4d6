/*
 * Checks play's exit codes: 2 for a missing or non-numeric --frames value, and 1 when the options
 * parse but the temp root has no installed content.
 */
namespace SuperMetroid.Tests.Start;

public sealed class PlayTests : IDisposable
{
    private readonly string root = Directory.CreateTempSubdirectory("start-").FullName;

    public void Dispose() => Directory.Delete(root, recursive: true);

    [Fact]
    public void PlayRefusesOptionsItDoesNotKnowAndARootWithNoInstalledContent()
    {
        Assert.Equal(2, Program.Main(["play", root, "--frames", "many"]));
        Assert.Equal(2, Program.Main(["play", root, "--frames"]));
        Assert.Equal(1, Program.Main(["play", root, "--frames", "1"]));
    }
}
