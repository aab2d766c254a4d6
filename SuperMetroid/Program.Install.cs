using SuperMetroid.AssetExtraction.Installation;

namespace SuperMetroid;

public static partial class Program
{
    /// <summary><c>install ROOT</c>: extracts the content of ROOT/import's cartridge image into ROOT/game.</summary>
    static partial void Install(string root, ref int exit)
    {
        var installation = new GameInstallation(Path.GetFullPath(root));
        Console.WriteLine($"installing from {installation.RomPath} into {installation.ContentDirectory}");
        GameAssetInstaller.Install(installation);
        Console.WriteLine("installed");
        exit = 0;
    }
}
