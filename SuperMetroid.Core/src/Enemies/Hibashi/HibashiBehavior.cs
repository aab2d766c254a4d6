/*
 * Runs the Hibashi enemy: a flame that erupts on a timer while a separate hitbox rises and falls
 * in steps measured from the spawn height. The class also saves and restores itself through a
 * state graph. Create sends flame spawns to a running entity and all other spawns to a placed-only
 * collision part; InitializeHibashi records the spawn height and starts in Inactive. On each
 * update, RunHibashiMainAi dispatches on the state's action: Inactive counts down and then shows
 * the flame and arms the hitbox, Active does nothing, and Finished reloads the countdown. While
 * the flame is Active, its animation cues move and resize the hitbox, queue the eruption sound and
 * finally call FinishHibashiActivity, which hides everything and hands control back to the main
 * AI.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;
using System.Collections.Generic;
namespace SuperMetroid.Core.Enemies.Hibashi;

/// <summary>The assembled Hibashi enemy species.</summary>
internal sealed partial class HibashiBehavior : IEnemySpecies, IEnemySpawnFactory<HibashiSpawnSettings>, IEnemyEntityFactory, global::SuperMetroid.Core.IStateGraphNode
{
    /// <summary>The particular Hibashi definitions this species handles.</summary>
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; }
        = [EnemyDefinitionId.Hibashi];

    /// <summary>
    /// Keeps the place registry that InitializeHibashi uses to build the flame-and-hitbox listing,
    /// and the audio queue that the eruption sound uses; both are also written out as saved state.
    /// </summary>
    internal HibashiBehavior(EnemyPlaces places, EnemyAudioQueue audio)
    {
        _places = places;
        _audio = audio;
    }

    public EnemyOccupant Create(
        RoomEnemyOccupant occupant, HibashiSpawnSettings settings, RoomEnemyPlace place,
        EnemyCommonParticipation common)
    {
        // Only flame settings get a running entity bound to this behavior. Any other settings,
        // including null because the type pattern fails on null, yield a collision part that is
        // placed but never run.
        if (settings is not HibashiFlameSpawnSettings flameSettings)
        {
            return EnemyOccupant.PlacedOnly(
                new HibashiCollisionPartEntity(occupant, place, common));
        }

        return EnemyOccupant.Running(
            new HibashiEntity(this, occupant, place, common, flameSettings));
    }

    /// <summary>
    /// Collision parts start on the hitbox animation segment, and their animation may raise no cues
    /// (see AdvanceHibashiCollisionPartTypedAnimation).
    /// </summary>
    internal static HibashiCollisionPartState InitializeHibashiCollisionPart(RoomEnemyPlace place) =>
        new()
        {
            Playback = EnemyAnimationPlayback.Start(
                place, HibashiAnimations.StartingWith(HibashiSegment.Hitbox)),
        };

    internal HibashiEnemyState InitializeHibashi(RoomEnemyPlace place)
    {
        // The state starts Inactive with a one-step countdown. It binds the Flame and Hitbox
        // members of the composite listing through _places, so state.Hitbox later reaches the
        // hitbox's own place.
        var hibashiEnemyState = new HibashiEnemyState(
            HibashiAction.Inactive, EnemyCompositeListing.Member<HibashiMember>(
                _places, place, HibashiPartListingDefinitions.Listing,
                HibashiMember.Flame, HibashiMember.Hitbox))
        {
            InactiveTimer = UpdateCountdown.For(1),
            Playback = EnemyAnimationPlayback.Start(
                place, HibashiAnimations.StartingWith(HibashiSegment.Flame)),
        };

        // SpawnY is the whole-pixel height that every eruption step is measured from, and the
        // height the flame returns to when it finishes. It is taken before any cue can move
        // anything.
        hibashiEnemyState.SpawnY = place.Position.Y.Whole;
        // Only the horizontal radius is cleared here; the vertical radius keeps the value it had
        // at spawn.
        place.Radius = place.Radius.WithX(0);

        return hibashiEnemyState;
    }

    /// <summary>
    /// The table is built once, on first access, through the property's backing field and is shared
    /// by every Hibashi, because none of its handlers needs an instance. Active has an empty
    /// handler because during Active the animation cues, not the main AI, move the enemy and end
    /// the eruption.
    /// </summary>
    private static IdentityTable<HibashiAction, System.Action<HibashiFlameSpawnSettings, RoomEnemyPlace, HibashiEnemyState>> RunHibashiMainForHibashiAction
    {
        get => field ??= new(new Dictionary<HibashiAction, System.Action<HibashiFlameSpawnSettings, RoomEnemyPlace, HibashiEnemyState>>() {
[HibashiAction.Inactive] = (global::SuperMetroid.Core.Enemies.Hibashi.HibashiFlameSpawnSettings _, global::SuperMetroid.Core.Enemies.RoomEnemyPlace place, global::SuperMetroid.Core.Enemies.Hibashi.HibashiEnemyState state) => { RunHibashiInactive(place, state); },
[HibashiAction.Active] = (global::SuperMetroid.Core.Enemies.Hibashi.HibashiFlameSpawnSettings _, global::SuperMetroid.Core.Enemies.RoomEnemyPlace place, global::SuperMetroid.Core.Enemies.Hibashi.HibashiEnemyState state) => { /* No behavior */ },
[HibashiAction.Finished] = (global::SuperMetroid.Core.Enemies.Hibashi.HibashiFlameSpawnSettings settings, global::SuperMetroid.Core.Enemies.RoomEnemyPlace place, global::SuperMetroid.Core.Enemies.Hibashi.HibashiEnemyState state) => { RestHibashi(settings, state); },
        });
    }

    /// <summary>Runs Hibashi's main AI for its current action.</summary>
    private static void RunHibashiMain(HibashiFlameSpawnSettings hibashiFlameSpawnSettings, RoomEnemyPlace place, HibashiEnemyState state) =>
        RunHibashiMainForHibashiAction[state.Action].Invoke(hibashiFlameSpawnSettings, place, state);

    /// <summary>The inactive state: waits until the inactive timer expires, then erupts.</summary>
    private static void RunHibashiInactive(RoomEnemyPlace flame, HibashiEnemyState state)
    {
        // StepEnds advances the countdown and reports whether it has expired. Until it expires,
        // the flame stays hidden and the hitbox keeps ignoring Samus.
        if (!state.InactiveTimer.StepEnds())
        {
            return;
        }

        RoomEnemyPlace hitbox = state.Hitbox;

        // Restarting the flame animation from its first segment makes every eruption replay the
        // same cue sequence from the beginning.
        state.Action = HibashiAction.Active;
        state.Playback = EnemyAnimationPlayback.Start(
            flame, HibashiAnimations.StartingWith(HibashiSegment.Flame));
        // Showing the flame and letting the hitbox touch Samus undo exactly the two flags that
        // FinishHibashiActivity sets.
        flame.Presence = flame.Presence.Without(EnemyPresence.Hidden);
        hitbox.Contact = hitbox.Contact.Without(EnemyContact.IgnoresSamus);
    }

    /// <summary>The finished state: Hibashi has come back down, and waits out its inactive time hidden before the next.</summary>
    internal static void RestHibashi(
        HibashiFlameSpawnSettings hibashiFlameSpawnSettings, HibashiEnemyState state)
    {
        // The countdown is one more than the configured inactive time; with InactiveTime 0 it is
        // For(1), the same countdown InitializeHibashi gives the first eruption.
        // FinishHibashiActivity has already done the hiding, so this method only reloads the timer
        // and the action.
        state.InactiveTimer = UpdateCountdown.For(hibashiFlameSpawnSettings.InactiveTime + 1);
        state.Action = HibashiAction.Inactive;
    }

    /// <summary>
    /// This method is bound to the instance because it uses _audio, which is why the cue-kind table
    /// that holds it is built per instance.
    /// </summary>
    private void PlayHibashiEruptionSound() =>
        _audio.QueueEnemySound(HibashiDefinitions.EruptionSoundEffect, SoundRequestPriority.Normal);

    internal static void ApplyHibashiEruptionStep(
        HibashiEnemyState state, HibashiEruptionStep step)
    {
        // Only the hitbox moves. For example, with SpawnY 200 and a step whose YOffset is 48, the
        // hitbox's whole Y becomes 152; a YOffset of 0 puts it back at spawn height.
        RoomEnemyPlace hitbox = state.Hitbox;
        hitbox.Position = hitbox.Position.WithWholeY(state.SpawnY - step.YOffset);
        // Each step sets the hitbox's vertical radius outright, so the hitbox's height follows the
        // latest step alone.
        hitbox.Radius = hitbox.Radius.WithY(step.YRadius);

        // Other width values leave the horizontal radius as it was. After FinishHibashiActivity
        // that radius is 0, so the hitbox has no width until a Restored step arrives.
        if (step.Width is HibashiStepWidth.Restored)
        {
            hitbox.Radius = hitbox.Radius.WithX(HibashiDefinitions.RestoredHalfWidth);
        }
    }

    /// <summary>Finishes the eruption: the hitbox shrinks to nothing and ignores Samus,
    /// and the flame returns to its spawn height, hidden.</summary>
    private static void FinishHibashiActivity(RoomEnemyPlace flame, HibashiEnemyState state)
    {
        RoomEnemyPlace hitbox = state.Hitbox;
        // Setting Finished hands control back to the main AI, whose next call runs RestHibashi to
        // start the inactive countdown.
        state.Action = HibashiAction.Finished;
        // Zero extent on both axes, so the hitbox covers nothing while the flame rests.
        hitbox.Radius = new Extent16<RoomPixels>(0, 0);
        // The flame's own height is put back to SpawnY so that the next eruption begins from the
        // spawn position.
        flame.Position = flame.Position.WithWholeY(state.SpawnY);
        flame.Presence = flame.Presence.With(EnemyPresence.Hidden);
        hitbox.Contact = hitbox.Contact.With(EnemyContact.IgnoresSamus);
    }

    /// <summary>
    /// Entry point for the AI on each update. It always dispatches through the action table, so
    /// every HibashiAction value the state can hold needs an entry there.
    /// </summary>
    internal static void RunHibashiMainAi(
        HibashiFlameSpawnSettings hibashiFlameSpawnSettings, RoomEnemyPlace place, HibashiEnemyState hibashiEnemyState) =>
        RunHibashiMain(hibashiFlameSpawnSettings, place, hibashiEnemyState);

    internal static void AdvanceHibashiCollisionPartTypedAnimation(
        RoomEnemyPlace place, HibashiCollisionPartState hibashiCollisionPartState)
    {
                // The collision part's animation must not raise cues; any cue throws an
                // InvalidOperationException that names the cue.
                EnemyAnimationPlayback.Advance(
                    place, hibashiCollisionPartState, HibashiAnimations.Segments,
                    state => state.Playback, (state, playback) => state.Playback = playback,

                    (state, cue) => throw new System.InvalidOperationException(
                        $"The Hibashi collision part's animation raised {cue}."));    }

    internal void AdvanceHibashiTypedAnimation(
        RoomEnemyPlace place, HibashiEnemyState hibashiEnemyState)
    {
                // Every cue the flame animation raises is applied at once through ApplyHibashiCue;
                // this is how eruption steps, the sound and the finish reach the state while
                // Active.
                EnemyAnimationPlayback.Advance(
                    place, hibashiEnemyState, HibashiAnimations.Segments,
                    state => state.Playback, (state, playback) => state.Playback = playback,

                    (state, cue) =>
                    {
                        ApplyHibashiCue(place, hibashiEnemyState, cue);
                        return null;
                    });    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // Writes three fields in the order Definitions, _places, _audio. The reading constructor
        // reads the same names in the same order, so adding, removing or reordering a field means
        // changing both. The cue-kind cache is not written, and it is rebuilt lazily after a
        // restore.
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_0);
        __writer.Write(Definitions);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_1);
        __writer.Write(_places);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_2);
        __writer.Write(_audio);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        // Visits the same three children that are written, under the same field keys.
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_0, Definitions);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_1, _places);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_2, _audio);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior(global::SuperMetroid.Core.IStateGraphVisitor __visitor) => __StateVisitOwn_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior(__visitor);

    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private HibashiBehavior(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The new instance is handed to the reader before any of its fields is read.
        __reader.Created(this);
        __reader.Fields(3);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_0);
        // The value read here replaces the one set by the Definitions initializer, which runs
        // before this constructor body.
        Definitions = __reader.Read<System.Collections.Generic.IReadOnlyList<global::SuperMetroid.Core.Enemies.EnemyDefinitionId>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_1);
        _places = __reader.Read<global::SuperMetroid.Core.Enemies.EnemyPlaces>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_2);
        _audio = __reader.Read<global::SuperMetroid.Core.Enemies.EnemyAudioQueue>();
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) => __StateRegister(__registry);
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing else is registered for this type.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior)))
        {
            return;
        }

        // The create delegate uses the private reading constructor with a default restore value,
        // and no packed schema is given for this type.
        __registry.Node<global::SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior>(
            name: new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior"),
            write: static (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior(__writer); },
            create: static (global::SuperMetroid.Core.IStateGraphReader __reader) => new global::SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior(__reader, default),
            visit: static (global::SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) => { __value.__StateVisit_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior(__visitor); },
            packedSchema: null);
        // Also registers the types reachable from this one: the definition-id enum and its
        // sequence, the cue reactions, the action enum, the action table and the cue context.
        __registry.Enum<global::SuperMetroid.Core.Enemies.EnemyDefinitionId>(name: new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.EnemyDefinitionId"), flags: false);
        __registry.Sequence<global::SuperMetroid.Core.Enemies.EnemyDefinitionId>();
        global::SuperMetroid.Core.Enemies.Hibashi.HibashiCueReactions<global::SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior.ApplyHibashiCueContext>.__StateRegister(__registry);
        __registry.Enum<global::SuperMetroid.Core.Enemies.Hibashi.HibashiAction>(name: new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Hibashi.HibashiAction"), flags: false);
        global::SuperMetroid.Core.IdentityTable<global::SuperMetroid.Core.Enemies.Hibashi.HibashiAction, global::System.Action<global::SuperMetroid.Core.Enemies.Hibashi.HibashiFlameSpawnSettings, global::SuperMetroid.Core.Enemies.RoomEnemyPlace, global::SuperMetroid.Core.Enemies.Hibashi.HibashiEnemyState>>.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior.ApplyHibashiCueContext.__StateRegister(__registry);
        // FinishHibashiActivity is registered under its signature string. The resolver returns the
        // static method only when the target is null, and returns null for any target.
        __registry.Method<global::System.Action<global::SuperMetroid.Core.Enemies.RoomEnemyPlace, global::SuperMetroid.Core.Enemies.Hibashi.HibashiEnemyState>>(
            @"SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior::FinishHibashiActivity(SuperMetroid.Core.Enemies.RoomEnemyPlace,SuperMetroid.Core.Enemies.Hibashi.HibashiEnemyState)",
            (global::System.Object __target) => __target is not null ? null : FinishHibashiActivity);
        global::SuperMetroid.Core.Enemies.Hibashi.HibashiCueReactions<global::SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior.ApplyHibashiCueContext>.__StateRegister(__registry);
                // Catalogs the static ApplyHibashiCueReactions under this class's name; the lambda
                // reads the property when the entry is looked up.
                __registry.Catalog(typeof(global::SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior"), new global::SuperMetroid.Core.StateGraphCatalogMember("ApplyHibashiCueReactions", static () => ApplyHibashiCueReactions));
    }

    /// <summary>
    /// Both dependencies are readonly and are set by either the public constructor or the reading
    /// constructor.
    /// </summary>
    private readonly global::SuperMetroid.Core.Enemies.EnemyPlaces _places;
    private readonly global::SuperMetroid.Core.Enemies.EnemyAudioQueue _audio;
    /// <summary>
    /// Cache for the cue-kind table on each instance. ApplyHibashiCueForHibashiCueKind fills it on
    /// first use, and it is not among the saved fields.
    /// </summary>
    private IdentityTable<HibashiCueKind, System.Action<RoomEnemyPlace, HibashiEnemyState>>? _applyHibashiCueForHibashiCueKind;
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior", "Definitions");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior", "_places");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior", "_audio");
    /// <summary>
    /// Runs when the type is initialized, marking this type with StateGraphCatalogInitializations.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = global::SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior));
    /// <summary>
    /// Shared by all Hibashi. An eruption-step cue applies its step straight to the state, while a
    /// signal cue is looked up by kind in the owning behavior's table; the table belongs to an
    /// instance, which is why the context carries Owner.
    /// </summary>
    private static global::SuperMetroid.Core.Enemies.Hibashi.HibashiCueReactions<global::SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior.ApplyHibashiCueContext> ApplyHibashiCueReactions { get; } = new global::SuperMetroid.Core.Enemies.Hibashi.HibashiCueReactions<global::SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior.ApplyHibashiCueContext>((global::SuperMetroid.Core.Enemies.Hibashi.HibashiCue.EruptionStep step, global::SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior.ApplyHibashiCueContext context) => { ApplyHibashiEruptionStep(context.State, step.Step); }, (global::SuperMetroid.Core.Enemies.Hibashi.HibashiCue.Signal signal, global::SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior.ApplyHibashiCueContext context) => { context.Owner.ApplyHibashiCueForHibashiCueKind[signal.Kind].Invoke(context.Place, context.State); });

private IdentityTable<HibashiCueKind, System.Action<RoomEnemyPlace, HibashiEnemyState>> ApplyHibashiCueForHibashiCueKind
{
    // Built on first access for each instance; the sound handler ignores its place and state
    // arguments, and the finish handler gets the flame place and the state.
    get => _applyHibashiCueForHibashiCueKind ??= new(new Dictionary<HibashiCueKind, System.Action<RoomEnemyPlace, HibashiEnemyState>>
        {
[HibashiCueKind.PlayEruptionSound] = (_, _) => PlayHibashiEruptionSound(),
            [HibashiCueKind.FinishActivity] = FinishHibashiActivity,
        });
}

/// <summary>
/// Wraps the place, the state and this behavior into one context so that the static reactions can
/// reach all three; the cue's own kind decides which reaction runs.
/// </summary>
private void ApplyHibashiCue(RoomEnemyPlace place, HibashiEnemyState hibashiEnemyState, HibashiCue cue) =>
    cue.React(ApplyHibashiCueReactions, new HibashiBehavior.ApplyHibashiCueContext(place, hibashiEnemyState, this));

private readonly partial record struct ApplyHibashiCueContext(RoomEnemyPlace Place, HibashiEnemyState State, HibashiBehavior Owner) : global::SuperMetroid.Core.IStateGraphNode
{
    /// <summary>
    /// Writes the three positional arguments under the parenthesized names, then the same three
    /// values again under the property names: six entries in the order the packed schema lists
    /// them.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_ApplyHibashiCueContext(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(3);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_ApplyHibashiCueContext_0);
        __writer.Write(Place);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_ApplyHibashiCueContext_1);
        __writer.Write(State);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_ApplyHibashiCueContext_2);
        __writer.Write(Owner);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_ApplyHibashiCueContext(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_ApplyHibashiCueContext(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // The group keyed by property name. Visiting covers only these three keys, not the
        // parenthesized ones.
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_ApplyHibashiCueContext_0);
        __writer.Write(Place);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_ApplyHibashiCueContext_1);
        __writer.Write(State);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_ApplyHibashiCueContext_2);
        __writer.Write(Owner);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_ApplyHibashiCueContext(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_ApplyHibashiCueContext_0, Place);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_ApplyHibashiCueContext_1, State);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_ApplyHibashiCueContext_2, Owner);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_ApplyHibashiCueContext(global::SuperMetroid.Core.IStateGraphVisitor __visitor) => __StateVisitOwn_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_ApplyHibashiCueContext(__visitor);
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) => __StateRegister(__registry);
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior.ApplyHibashiCueContext)))
        {
            return;
        }

        // Unlike the outer class, this node has a packed schema. It lists the six entries in the
        // same order the write method emits them, with each entry a reference to a place, a state
        // or the behavior.
        __registry.Node<global::SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior.ApplyHibashiCueContext>(
            name: new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior+ApplyHibashiCueContext"),
            write: static (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior.ApplyHibashiCueContext __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_ApplyHibashiCueContext(__writer); },
            create: static (global::SuperMetroid.Core.IStateGraphReader __reader) => new global::SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior.ApplyHibashiCueContext(__reader, default),
            visit: static (global::SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior.ApplyHibashiCueContext __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) => { __value.__StateVisit_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_ApplyHibashiCueContext(__visitor); },
            packedSchema: "SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior+ApplyHibashiCueContext{(Place):&SuperMetroid.Core.Enemies.RoomEnemyPlace;(State):&SuperMetroid.Core.Enemies.Hibashi.HibashiEnemyState;(Owner):&SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior;Place:&SuperMetroid.Core.Enemies.RoomEnemyPlace;State:&SuperMetroid.Core.Enemies.Hibashi.HibashiEnemyState;Owner:&SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior;}");
    }

    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_ApplyHibashiCueContext_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior+ApplyHibashiCueContext", "Place");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_ApplyHibashiCueContext_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior+ApplyHibashiCueContext", "State");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_ApplyHibashiCueContext_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior+ApplyHibashiCueContext", "Owner");
    /// <summary>
    /// Keys for the entries holding the positional arguments, told apart from the property keys
    /// above only by their parentheses.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_ApplyHibashiCueContext_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior+ApplyHibashiCueContext", "(Place)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_ApplyHibashiCueContext_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior+ApplyHibashiCueContext", "(State)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Hibashi_HibashiBehavior_ApplyHibashiCueContext_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Hibashi.HibashiBehavior+ApplyHibashiCueContext", "(Owner)");
}
}
