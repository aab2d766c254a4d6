namespace SuperMetroid.AssetExtraction.Installation;

sealed partial record GameInstallation
{
    /// <summary>Loads extracted projectile and flare frames from the projectile directory.</summary>
    public Samus.InstalledProjectilePresentation LoadProjectiles() =>
        Samus.ProjectilePresentationFiles.Load(ProjectileDirectory);
}
