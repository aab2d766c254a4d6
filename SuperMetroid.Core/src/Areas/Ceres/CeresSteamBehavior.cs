/*
 * Runs the Ceres steam enemy. InitializeCeresSteam picks the variant's setup, turns on animation
 * and frame hitboxes, restarts the clock, and builds state. That state holds the way, the vent
 * motion for the variant's action, a random activation delay and playback at the start of Dormant.
 * Each time the clock expires, AdvanceCeresSteamAnimation plays beats and applies their cues.
 * Vanish hides the steam and makes it ignore Samus, and Appear undoes both. When playing leaves
 * the clock stopped, the steam waits the delay and resumes at the activation place.
 * RunCeresSteamMainAi only moves the steam. FindHitboxReaction tests contact against a plume
 * rectangle for each frame.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Ceres;

/// <summary>
/// Plays Ceres steam: its animation and its place, which comes through the
/// enemy's rotation like other movement on the ground.
/// </summary>
internal sealed partial class CeresSteamBehavior : IStateGraphNode
{
    /// <summary>
    /// Supplies the random source for the activation delay.
    /// </summary>
    private readonly EnemyRoomBinding _room;
    /// <summary>
    /// Resolves Samus touching the steam.
    /// </summary>
    private readonly EnemyCollision _collision;

    public CeresSteamBehavior(EnemyRoomBinding room, EnemyCollision collision)
    {
        _room = room;
        _collision = collision;
    }

    internal static void AdvanceCeresSteamAnimation(
        RoomEnemyPlace place,
        CeresSteamEnemyState state)
    {
        // Between expirations nothing plays and the playback is left as it was.
        if (!place.AnimationClock.Expire())
        {
            return;
        }

        // Copied out because playing advances it by ref. It is stored back at the end.
        AnimationPlayback<CeresSteamSegment> playback = state.Playback.Value;
        EnemyAnimationPlayback.PlayApplyingCues(
            place,
            state.Way.Segments,
            ref playback,
            cue => CarryOut(place, cue));

        // The steam waits UpdatesToActivation updates and then plays from the way's activation
        // place, not from the stopped playback.
        if (place.AnimationClock.IsStopped)
        {
            place.AnimationClock.HoldFor(state.UpdatesToActivation);
            playback = state.Way.Activation;
        }

        // Written back on every expiry, whether or not the jump to activation happened.
        state.Playback = playback;
    }

    /// <summary>
    /// Built on first use and kept in the property's backing field. It has entries for the two
    /// cues, Vanish and Appear.
    /// </summary>
    private static IdentityTable<CeresSteamCueKind, Action<RoomEnemyPlace>> CarryOutForCeresSteamCueKind =>
        field ??= new(new Dictionary<CeresSteamCueKind, Action<RoomEnemyPlace>>
        {
            [CeresSteamCueKind.Vanish] = place =>
            {
                // Hidden and ignoring Samus are set together, so invisible steam cannot be
                // touched.
                place.Presence = place.Presence.With(EnemyPresence.Hidden);
                place.Contact = place.Contact.With(EnemyContact.IgnoresSamus);
            },
            [CeresSteamCueKind.Appear] = place =>
            {
                // Appear clears exactly the two flags Vanish sets.
                place.Presence = place.Presence.Without(EnemyPresence.Hidden);
                place.Contact = place.Contact.Without(EnemyContact.IgnoresSamus);
            },
        });

    private static void CarryOut(RoomEnemyPlace place, CeresSteamCueKind cue)
    {
        CarryOutForCeresSteamCueKind[cue](place);
    }

    internal CeresSteamEnemyState InitializeCeresSteam(
        CeresSteamSpawnSettings ceresSteamSpawnSettings,
        RoomEnemyPlace place,
        CeresSteamVentMotions motions)
    {
        // The spawn variant selects both the animation way and the action.
        CeresSteamInitialization initialization =
            CeresSteamInitializations.Initialization(ceresSteamSpawnSettings.Variant);

        // Without the Animates flag this enemy's animation would not be processed.
        place.Processing = place.Processing.With(EnemyProcessing.Animates);
        place.CollidesByFrameHitboxes = true;
        place.AnimationClock.Restart();
        // The delay adds one to the random sample, so a sample of 0 gives a 1-update wait and 5
        // gives 6. Playback starts at Dormant, whose only beat is Vanish.
        return new CeresSteamEnemyState(
            initialization.Way,
            Ensure.NotNull(motions).MotionOf(initialization.Action))
        {
            UpdatesToActivation =
                RandomSampleFieldSelections.Next(_room.Random, CeresSteamDefinitions.ActivationDelay) + 1,
            Playback = new AnimationPlayback<CeresSteamSegment>(
                initialization.Way.StartingAt[CeresSteamSegment.Dormant],
                AnimationPlace.StartOfAnimation),
        };
    }

    internal static void RunCeresSteamMainAi(RoomEnemyPlace place, CeresSteamEnemyState ceresSteamEnemyState)
    {
        // Position comes only from the motion chosen at initialization; animation is advanced
        // separately.
        ceresSteamEnemyState.Motion.Move(place);
    }

    internal void ReactToCeresSteamTouch(EnemyTouchContext context)
    {
        // Touches are resolved the ordinary way, with the touch-death animation.
        _collision.ResolveOrdinaryTouch(context, TouchDeathAnimation.Play);
    }

    internal static EnemyHitboxContact FindHitboxReaction(
        RoomEnemyPlace enemy,
        EnemyHitboxProbe probe)
    {
        // Each frame must be present and have an entry in Plumes, otherwise this throws. An entry
        // may be null, which means that frame has no plume.
        if (enemy.Frame is not { } frame
            || !CeresSteamCollisionDefinitions.Plumes.TryGetValue(
                frame,
                out EnemyHitboxRectangle? hitbox))
        {
            throw new InvalidDataException($"Ceres steam frame {enemy.Frame} has no plume collision.");
        }

        // A frame whose plume is null is never struck.
        if (hitbox is not { } rectangle)
        {
            return EnemyHitboxContact.Missed;
        }

        // Plume edges are offsets from the enemy's whole-pixel position. For example, position X
        // of 100 and Left of -8 give a left edge of 100 + (-8) = 92.
        Position16<RoomPixels> position = enemy.Position.Whole;
        if (!probe.Overlaps(
            position.X + rectangle.Left,
            position.Y + rectangle.Top,
            position.X + rectangle.Right,
            position.Y + rectangle.Bottom))
        {
            return EnemyHitboxContact.Missed;
        }

        // Shots get ShotReaction, and every other contact kind gets TouchReaction.
        return EnemyHitboxContact.Struck(probe.Contact == HitboxContactKind.Shot
            ? CeresSteamCollisionDefinitions.ShotReaction
            : CeresSteamCollisionDefinitions.TouchReaction);
    }

    /// <summary>
    /// The two constructor arguments are written first under their argument keys, followed by an
    /// empty own-field block.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Areas_Ceres_CeresSteamBehavior(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Areas_Ceres_CeresSteamBehavior_0);
        __writer.Write(this._room);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Areas_Ceres_CeresSteamBehavior_1);
        __writer.Write(this._collision);
        this.__StateWriteOwn_SuperMetroid_Core_Areas_Ceres_CeresSteamBehavior(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Areas_Ceres_CeresSteamBehavior(IStateGraphWriter __writer)
    {
        // The class has no fields beyond its constructor arguments.
        __writer.Fields(0);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Areas_Ceres_CeresSteamBehavior(IStateGraphVisitor __visitor)
    {
        // Children are visited under the field keys, not the argument keys.
        __visitor.Child(__StateField_SuperMetroid_Core_Areas_Ceres_CeresSteamBehavior_0, this._room);
        __visitor.Child(__StateField_SuperMetroid_Core_Areas_Ceres_CeresSteamBehavior_1, this._collision);
    }

    private void __StateVisit_SuperMetroid_Core_Areas_Ceres_CeresSteamBehavior(IStateGraphVisitor __visitor)
    {
        this.__StateVisitOwn_SuperMetroid_Core_Areas_Ceres_CeresSteamBehavior(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(CeresSteamBehavior))) return;
        __registry.Node<CeresSteamBehavior>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresSteamBehavior"), static (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Areas_Ceres_CeresSteamBehavior(__writer);
        }, static (__reader) =>
        {
            return new CeresSteamBehavior(__reader, default);
        }, static (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Areas_Ceres_CeresSteamBehavior(__visitor);
        }, null);
        // Also registers the cue enum and the identity table type that map each cue to its action.
        __registry.Enum<CeresSteamCueKind>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresSteamCueKind"), false);
        IdentityTable<CeresSteamCueKind, Action<RoomEnemyPlace>>.__StateRegister(__registry);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Areas_Ceres_CeresSteamBehavior_0 = new("SuperMetroid.Core.Areas.Ceres.CeresSteamBehavior", "_room");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Areas_Ceres_CeresSteamBehavior_1 = new("SuperMetroid.Core.Areas.Ceres.CeresSteamBehavior", "_collision");
    /// <summary>
    /// Argument keys put the parameter name in parentheses, which keeps them apart from the field
    /// keys above.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Areas_Ceres_CeresSteamBehavior_0 = new("SuperMetroid.Core.Areas.Ceres.CeresSteamBehavior", "(room)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Areas_Ceres_CeresSteamBehavior_1 = new("SuperMetroid.Core.Areas.Ceres.CeresSteamBehavior", "(collision)");
}
