using System.Collections.Generic;
using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Crocomire;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Bosses.Phantoon;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Enemies.MorphBallEye;
using SuperMetroid.Core.Escape;
using SuperMetroid.Core.Escape.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.World;

/// <summary>
/// <see cref="RoomEnemySystem"/>'s consumer-facing display surface, as the
/// frame reads it: the latched look maps, the proximity glows, the room-effect
/// steps, the Phantoon waving body, the floor riser, and the flown-floor
/// scenery.
/// </summary>
public sealed partial class RoomEnemySystem
{
    /// <summary>The display latches the frame reads.</summary>
    IEnumerable<IDisplayLatch> IEnemyDisplaySources.DisplayLatches => SpeciesComposition.DisplayLatches;

    /// <summary>The Morph Ball Eye sweep currently lit, if any.</summary>
    MorphBallEyeBeamCone? IEnemyDisplaySources.LatchedBeamCone => SpeciesComposition.Displays.LatchedBeamCone;

    /// <summary>Steps the consumer perform each frame, in their order.</summary>
    IEnumerable<IStepWithRoomEffects> IEnemyDisplaySources.RoomEffectSteps => SpeciesComposition.RoomEffectSteps;

    /// <summary>
    /// Phantoon's painted body wave, if Phantoon is in the room.
    /// </summary>
    PhantoonDisplaySnapshot? IEnemyDisplaySources.WavingBody =>
        BossEncounters.Phantoon is { } phantoon
            ? PhantoonDisplaySnapshot.Capture(phantoon)
            : null;

    /// <summary>Whether Mother Brain's rising-floor clip is active.</summary>
    bool IEnemyDisplaySources.ClipsRisingFloor =>
        BossEncounters.MotherBrain is { RisingFloorClipActive: true };

    /// <summary>
    /// Mother Brain's rainbow beam render state, if Mother Brain is in the room.
    /// </summary>
    MotherBrainRainbowBeamRenderSnapshot? IEnemyDisplaySources.RainbowBeam =>
        BossEncounters.MotherBrain?.RainbowBeam.RenderSnapshot;

    /// <summary>
    /// Crocomire's melting background distortion, while its melting scroll is active.
    /// </summary>
    CrocomireMeltDistortion? IEnemyDisplaySources.BackgroundDistortion =>
        BossEncounters.Crocomire?.Death is { MeltingScrollActive: true } death
            ? death.MeltDistortion
            : null;

    /// <summary>
    /// The flown floor view, if any.
    /// </summary>
    FloorView? IEnemyDisplaySources.FlownFloor =>
        SpeciesComposition.Displays.FlownFloor;

    /// <summary>The scenery standing on the flown floor.</summary>
    ImmutableArray<PerspectiveFloorScenery> IEnemyDisplaySources.FlownFloorWalls =>
        SpeciesComposition.Displays.FlownFloorWalls;

    /// <summary>
    /// The boss body display, if any.
    /// </summary>
    IBossBodyDisplay? IEnemyDisplaySources.BossBody => Presentation.BossBodyDisplay;

    /// <summary>Which creatures' colours are applied to the room.</summary>
    IEnumerable<IGameplayShadingSource> IEnemyDisplaySources.ShadingSources
    {
        // Yields species shadings first, then Mother Brain's colours, then boss shadings in their
        // order. The iterator is lazy, so each enumeration reads the current encounters again.
        get
        {
            foreach (var source in SpeciesComposition.Shadings)
            {
                yield return source;
            }

            // Mother Brain's colours are included only while Mother Brain is among the room's
            // encounters.
            if (BossEncounters.MotherBrain is { } brain)
            {
                yield return brain.Colours;
            }

            foreach (var bossColour in Presentation.BossShadings.InOrder)
            {
                yield return bossColour;
            }
        }
    }

    /// <summary>
    /// Bind the escape captions to the world's presentation seam.
    /// </summary>
    /// <param name="value">The consumer's seam; its messages carry text and timing.</param>
    /// <exception cref="ArgumentNullException"><paramref name="value"/> is <see langword="null"/>.</exception>
    internal void RebindEscapeTypewriters(EscapeTypewriterPresentation value)
    {
        // A null seam throws here, before either caption is touched.
        Ensure.NotNull(value);

        // Each caption is rebound onto whatever the seam offers at its original id.
        if (BossEncounters.MotherBrain?.EscapeTypewriter is { } tankMessage)
        {
            tankMessage.BindMessage(value.Get(tankMessage.MessageId));
        }

        // Each caption is rebound on its own. When neither is present the call changes nothing.
        if (SpeciesComposition.Displays.ForegroundTypewriter is { } signMessage)
        {
            signMessage.BindMessage(value.Get(signMessage.MessageId));
        }
    }
}
