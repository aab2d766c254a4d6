using SuperMetroid.AssetExtraction.Installation;

namespace SuperMetroid.Tests.Start;

public sealed class InstallTests : IDisposable
{
    private readonly string root = Directory.CreateTempSubdirectory("start-").FullName;

    public void Dispose() => Directory.Delete(root, recursive: true);

    [Fact]
    public void InstallFillsTheContentFromTheUsersImageAndPlayAcceptsIt()
    {
        var installation = new GameInstallation(root);
        Directory.CreateDirectory(Path.GetDirectoryName(installation.RomPath)!);
        File.WriteAllBytes(installation.RomPath, InstallCartridge.Build());

        Assert.Equal(0, Program.Main(["install", root]));

        Assert.True(GameAssetInstaller.HoldsCurrentExtractedContent(root));
        installation.RequireExtractedContent();
        Assert.NotNull(installation.LoadAudioClips());
    }

    [Fact]
    public void InstallRefusesARootWithoutTheUsersCartridgeImageOrWithAnEmptyOne()
    {
        Directory.CreateDirectory(Path.Combine(root, "import"));

        Assert.Equal(1, Program.Main(["install", root]));
        Assert.False(Directory.Exists(Path.Combine(root, "game")));

        File.WriteAllBytes(new GameInstallation(root).RomPath, []);
        Assert.Equal(1, Program.Main(["install", root]));
        Assert.False(Directory.Exists(Path.Combine(root, "game")));
    }

    [Fact]
    public void ContentThatNoInstallRanThroughIsRefused()
    {
        var installation = new GameInstallation(root);
        Directory.CreateDirectory(Path.Combine(installation.ContentDirectory, "maps"));

        Assert.Throws<InvalidDataException>(installation.RequireExtractedContent);
    }
}
