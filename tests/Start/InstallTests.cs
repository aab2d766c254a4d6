/*
 * Runs the install command against a temporary root and checks that a refused install leaves
 * nothing play would accept. Each test gets its own temp directory, which is deleted recursively
 * on dispose. Exit code 1 marks the refusal. The tests then check that no game directory appears
 * and that RequireExtractedContent still throws.
 */
using SuperMetroid.AssetExtraction.Installation;

namespace SuperMetroid.Tests.Start;

public sealed class InstallTests : IDisposable
{
    private readonly string root = Directory.CreateTempSubdirectory("start-").FullName;

    public void Dispose() => Directory.Delete(root, recursive: true);

    [Fact]
    public void AnInstallThatTheImagesTablesRefuseLeavesNoContentThatPlayAccepts()
    {
        // A whole-sized image whose tables are all zero: the extractors' own checks refuse it.
        var installation = new GameInstallation(root);
        Directory.CreateDirectory(Path.GetDirectoryName(installation.RomPath)!);
        // 0x300000 bytes is 3 MiB, so the refusal comes from the zeroed tables and not from the
        // image size.
        File.WriteAllBytes(installation.RomPath, new byte[0x300000]);

        Assert.Equal(1, Program.Main(["install", root]));

        Assert.False(GameAssetInstaller.HoldsCurrentExtractedContent(root));
        Assert.Throws<InvalidDataException>(installation.RequireExtractedContent);
    }

    [Fact]
    public void InstallRefusesARootWithoutTheUsersCartridgeImageOrWithAnEmptyOne()
    {
        Directory.CreateDirectory(Path.Combine(root, "import"));

        Assert.Equal(1, Program.Main(["install", root]));
        Assert.False(Directory.Exists(Path.Combine(root, "game")));

        // In the second case the image file exists but holds zero bytes, and install must refuse
        // that as well.
        File.WriteAllBytes(new GameInstallation(root).RomPath, []);
        Assert.Equal(1, Program.Main(["install", root]));
        Assert.False(Directory.Exists(Path.Combine(root, "game")));
    }

    [Fact]
    public void ContentThatNoInstallRanThroughIsRefused()
    {
        var installation = new GameInstallation(root);
        // A content directory holding only a maps folder, made without an install, must still be
        // refused.
        Directory.CreateDirectory(Path.Combine(installation.ContentDirectory, "maps"));

        Assert.Throws<InvalidDataException>(installation.RequireExtractedContent);
    }
}
