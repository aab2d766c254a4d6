/*
 * Holds the ending's play state: a fade that starts at black, a turning floor, the shared sprite
 * list, and the backdrops that colour loads draw from. Picture and text actors are built from the
 * shared animation catalogs and inserted through one placement routine. That routine keeps
 * single-instance roles unique and groups them at the end of the list. Colour loads go through a
 * lazily built table: scene loads start colours from a backdrop, and the rest restore saved
 * colours. The reward is picked from the game time in hours.
 */
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using static SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourLoad;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// Play only: fade, world arrangement, and the machines, sprites, typed letters created there.
/// </summary>
[StateGraph]
internal sealed partial class EndingStage(
    int gameTimeHours,
    EndingScreen screen,
    List<EndingSprite> sprites,
    EndingBackdrops backdrops)
{
    internal ScreenFade Fade { get; } = new(DisplayBrightness.Black);
    internal EndingTurningFloor Floor { get; } = new();

    internal EndingColours Colours => screen.Colours;
    internal DisplayBrightness Brightness => Fade.Level;

    /// <summary>
    /// The arms are tried in order, so the first bound the hours fall under wins; hours equal to
    /// SuitlessMaximumHoursExclusive skip Suitless and go on to the helmetless test.
    /// </summary>
    public EndingReward EndingReward => gameTimeHours switch
    {
        < EndingSequenceDefinitions.Rewards.SuitlessMaximumHoursExclusive => EndingReward.Suitless,
        < EndingSequenceDefinitions.Rewards.HelmetlessMaximumHoursExclusive => EndingReward.Helmetless,
        _ => EndingReward.Armored
    };

    internal EndingSprite SpawnSprite(
        Offset16<ScreenPixels> position,
        EndingSpriteColouring colouring,
        EndingSceneAnimation animation,
        EndingSpriteRole role)
    {
        // The actor starts on the given animation from the shared Pictures catalog, with its
        // colouring mapped through EndingShades.
        var actor = new CinematicActor<EndingSceneAnimation, CinematicSpritePose, EndingSceneCue>(
            position,
            EndingShades.Drawn(colouring),
            EndingSceneAnimations.Pictures,
            animation);
        // The returned sprite is the instance that was inserted, so callers can keep a handle on
        // it.
        return Place(new EndingPictureSprite(actor, role));
    }

    internal void SpawnText(EndingTextDefinition definition, EndingSpriteRole role)
    {
        var actor = new CinematicActor<EndingTypedText, EndingTextTyping, EndingSceneCue>(
            definition.Position,
            EndingShades.Drawn(definition.Colouring),
            EndingTextAnimations.Texts,
            definition.Text);
        Place(new EndingTextSprite(actor, role));
    }

    // a sole actor replaces any actor of its role; sole actors stay at the end, ordered by rank
    private EndingSprite Place(EndingSprite added)
    {
        var role = added.Role;
        // A null rank means an ordinary role; any other value is the role's position in
        // SoleActorsLast.
        var rank = SoleActorRank(role);
        if (rank != null)
            sprites.RemoveAll(actor => actor.Role == role);
        // Example with SoleActorsLast = [A, B] and a list [x, y, B]: an ordinary z finds B at
        // index 2 and goes before it. A (rank 0) also stops at B, which has rank 1. A new B first
        // removes the old B, finds nothing ranked above 1, and is appended.
        var ordered = sprites.FindIndex(actor =>
            SoleActorRank(actor.Role) is { } otherRank && (rank == null || otherRank > rank.Value));
        // FindIndex gives -1 when no later-ranked sole actor exists, and the sprite is then
        // appended.
        sprites.Insert(ordered >= 0 ? ordered : sprites.Count, added);
        return added;
    }

    private static int? SoleActorRank(EndingSpriteRole role)
    {
        // Array.IndexOf returns -1 for a role that is not listed, which is mapped to null.
        var rank = Array.IndexOf(EndingCastOrderDefinitions.SoleActorsLast, role);
        return rank < 0 ? null : rank;
    }

    internal void SpawnSprite(EndingSpriteDefinition definition, EndingSpriteRole role) =>
        SpawnSprite(definition.Position, definition.Colouring, definition.Animation, role);

    internal void ResetColourEffects() => screen.Colours.ResetColourEffects();

    /// <summary>
    /// Scene loads read the current Backdrops, so calling BindBackdrops first changes which
    /// backdrop they use.
    /// </summary>
    internal void LoadColours(EndingColourLoad load) =>
        ColourLoads[load](screen.Colours, Backdrops);

    /// <summary>
    /// The field keyword with ??= builds the table on first access and reuses it afterwards. The
    /// lambdas are static and take colours and backdrops as arguments, so the table holds no stage
    /// state.
    /// </summary>
    private static IdentityTable<EndingColourLoad, Action<EndingColours, EndingBackdrops>> ColourLoads =>
        field ??= new IdentityTable<EndingColourLoad, Action<EndingColours, EndingBackdrops>>(
            new Dictionary<EndingColourLoad, Action<EndingColours, EndingBackdrops>>
            {
                [EndingColourLoad.Escape] = static (colours, backdrops) => colours.StartScene(EndingColourLoad.Escape, backdrops.Escape),
                [Explosion] = static (colours, backdrops) => colours.StartScene(Explosion, backdrops.Explosion),
                [Credits] = static (colours, backdrops) => colours.StartScene(Credits, backdrops.Credits),
                [PostCredits] = static (colours, backdrops) =>
                    colours.StartScene(PostCredits, backdrops.PostCredits),
                [ExplosionBackgrounds] = static (colours, _) => colours.Restore(ExplosionBackgrounds),
                [FinalGunship] = static (colours, _) => colours.Restore(FinalGunship),
                [RestoredShot] = static (colours, _) => colours.Restore(RestoredShot),
                [LogoInitial] = static (colours, _) => colours.Restore(LogoInitial)
            });

    /// <summary>
    /// This is true only while a sprite with the ExplodingZebes role is in the list and its sprite
    /// reports active.
    /// </summary>
    internal bool ShowsExplodingPlanet => sprites.Any(actor =>
        actor.Role == EndingSpriteRole.ExplodingZebes && actor.Sprite.IsActive);

    internal ColourEffectSystem ColourEffects => screen.Colours.ColourEffects;

    internal EndingBackdrops Backdrops { get; private set; } = Ensure.NotNull(backdrops);

    internal void StartFastFade() => Fade.StepEvery(2);

    internal void StartPostCreditsFade() => Fade.SetCadence(3, 1);

    /// <summary>
    /// Replaces the backdrops used by later colour loads; a null value is rejected.
    /// </summary>
    internal void BindBackdrops(EndingBackdrops value) => Backdrops = Ensure.NotNull(value);
}
