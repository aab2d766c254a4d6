namespace SuperMetroid.AssetExtraction.Installation;

using Bosses;

sealed partial record GameInstallation
{
    /// <summary>The directory holding the per-boss/intro extracted overreads.</summary>
    public string BossAndIntroOverreadDirectory =>
        Path.Combine(ContentDirectory, "boss-intro-overreads");

    /// <summary>Loads the per-boss-and-intro overread services from the directory above.</summary>
    internal Core.Compatibility.BossAndIntroOverreadServices LoadBossAndIntroOverreads() =>
        BossAndIntroOverreadFiles.Load(BossAndIntroOverreadDirectory);
}
