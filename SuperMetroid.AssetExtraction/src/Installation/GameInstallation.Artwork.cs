namespace SuperMetroid.AssetExtraction.Installation;

sealed partial record GameInstallation
{
    /// <summary>The directory holding the game's extracted sprite sheets.</summary>
    internal string SpriteSheetDirectory => Path.Combine(ContentDirectory, "sprite-sheets");

    /// <summary>Loads the installed sprite sheets from the directory above.</summary>
    internal Core.Assets.InstalledSpriteSheets LoadSpriteSheets() =>
        SpriteSheetFiles.Load(SpriteSheetDirectory);

    /// <summary>The directory holding the game's extracted enemy sheets.</summary>
    internal string EnemySheetDirectory => Path.Combine(ContentDirectory, "enemy-sheets");

    /// <summary>Loads the installed enemy sheets from the directory above.</summary>
    internal Core.Enemies.Artwork.InstalledEnemySheets LoadEnemySheets() =>
        EnemySheetFiles.Load(EnemySheetDirectory);
}
