/*
 * Holds the Mother Brain death-sequence palette fades as three InstalledColourRows tables and
 * answers per-frame, per-colour lookups from them. The constructor splits each fade stage into its
 * body and legs arrays, so the body and leg tables get one row per stage and share a frame count,
 * while corpse rows are passed in separately.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;

/// <summary>
///     Exact 16- and 8-colour palette frames installed for the Mother Brain
///     death sequence: 16-colour body and leg fades and an 8-colour corpse
///     fade.
/// </summary>
[StateGraph]
public sealed partial class MotherBrainDeathColorCatalog : IStateGraphNode
{
    [StateGraph]
    private readonly InstalledColourRows bodyFade;

    [StateGraph]
    private readonly InstalledColourRows legFade;

    [StateGraph]
    private readonly InstalledColourRows corpseFade;

    internal MotherBrainDeathColorCatalog(
        IReadOnlyList<MotherBrainDeathFadeStage> bodyFade,
        RgbColor[][] corpseFade)
    {
        // The null check runs before Select, so a null stage list fails here rather than inside
        // the LINQ call.
        Ensure.NotNull(bodyFade);
        this.bodyFade = new InstalledColourRows(
            bodyFade.Select(stage => stage.Body).ToArray(),
            16,
            14,
            "Mother Brain death body fade");
        legFade = new InstalledColourRows(
            bodyFade.Select(stage => stage.Legs).ToArray(),
            16,
            14,
            "Mother Brain death leg fade");
        // The corpse table is built with 8 and 15, where the body and leg tables use 16 and 14.
        this.corpseFade = new InstalledColourRows(
            corpseFade,
            8,
            15,
            "Mother Brain death corpse fade");
    }

    internal int BodyFadeFrameCount => bodyFade.RowCount;

    internal int CorpseFadeFrameCount => corpseFade.RowCount;

    public RgbColor BodyColor(int frame, int color)
    {
        return bodyFade.Colour(frame, color);
    }

    public RgbColor LegColor(int frame, int color)
    {
        return legFade.Colour(frame, color);
    }

    public RgbColor CorpseColor(int frame, int color)
    {
        return corpseFade.Colour(frame, color);
    }
}
