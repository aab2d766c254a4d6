namespace SuperMetroid.AssetExtraction.Installation;

using Samus;

sealed partial record GameInstallation
{
    /// <summary>The directory holding the Samus overreads.</summary>
    public string SamusOverreadDirectory => Path.Combine(ContentDirectory, "samus-overreads");

    /// <summary>Loads the Samus overreads from the directory above, together with the straddled terrain.</summary>
    internal Core.Samus.SamusOverreadServices LoadSamusOverreads() =>
        SamusOverreadFiles.Load(SamusOverreadDirectory, LoadStraddledTerrain());
}
