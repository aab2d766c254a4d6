using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.Samus.Artwork;

// Assembly configuration: which sheet holds which shot, chosen per context over the queries that say what each
// frame shows. Every sheet is already installed, so choosing between them is a slot read.
public sealed partial class ProjectileSheets
{
    /// <summary>
    /// All sheets are installed up front, so this instance only picks among them.
    /// </summary>
    private readonly InstalledSpriteSheets sheets;
    /// <summary>
    /// This maps beams to a sheet id. Which function is used decides gameplay or intro art.
    /// </summary>
    private readonly Func<SamusBeamCombination, SpriteSheetId> sheetFor;

    private ProjectileSheets(
        InstalledSpriteSheets sheets,
        Func<SamusBeamCombination, SpriteSheetId> sheetFor)
    {
        // A null sheet set fails here, at construction, not on the first draw.
        this.sheets = Ensure.NotNull(sheets, nameof(sheets));
        this.sheetFor = sheetFor;
    }

    /// <summary>
    /// In gameplay, the beams a shot carries decide its sheet.
    /// </summary>
    public static ProjectileSheets Gameplay(InstalledSpriteSheets sheets)
        => new(sheets, ProjectileSheetFrames.For);

    // Frozen frames in the cutscenes, so the intro's bespoke sheet.
    public static ProjectileSheets IntroFlashbacks(InstalledSpriteSheets sheets)
        => new(sheets, IntroSheet);

    /// <summary>
    /// The beams are ignored, so every combination draws from the one intro sheet.
    /// </summary>
    private static SpriteSheetId IntroSheet(SamusBeamCombination beams) => SpriteSheetId.IntroProjectiles;

    /// <summary>
    /// Each call does two lookups, beams to id and then id to sheet. Nothing is cached.
    /// </summary>
    public SpriteSheet For(SamusBeamCombination beams) => sheets.Get(sheetFor(beams));
}
