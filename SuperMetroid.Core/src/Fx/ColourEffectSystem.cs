using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Doors;

namespace SuperMetroid.Core.Fx;

/// <summary> Runs the room effects (colours.asm): each started effect runs through its animation until the animation
/// ends or its condition ends it. </summary>
public sealed partial class ColourEffectSystem : IGameplayShadingSource
{
    private readonly ColourEffectSessionState _session;
    private readonly GameplaySoundRequests? sounds;
    /// <summary>
    /// Built on first use and shared by every instance.
    /// </summary>
    private static IdentityTable<ColourEffectStart, Func<ColourEffectId, SuperMetroid.Core.Progression.SamusEquipmentFlags, ColourEffectId>>? framesStartedBy;
    internal readonly List<RoomColourEffect> effects = new();
    private readonly List<RoomColourEffect> settled = new();
    private readonly ColourEffectFramesOnOwners shownOnOwners = new();

    /// <summary> Builds the system around the state that outlives the room screen. </summary>
    internal ColourEffectSystem(ColourEffectSessionState session, GameplaySoundRequests? sounds)
    {
        // Sounds may be null; every sound request below goes through `?.`, so a null queue just
        // silences cues and heat damage sounds.
        _session = Ensure.NotNull(session, nameof(session));
        this.sounds = sounds;
    }

    /// <summary> A screen with no levelset: a fresh session and no sounds. </summary>
    internal static ColourEffectSystem ForScreen()
    {
        // A fresh session means heat phases and the running flag are not shared with any gameplay
        // session.
        return new ColourEffectSystem(new ColourEffectSessionState(), null);
    }

    /// <summary> A colour effect is running. </summary>
    public bool ColourEffectsRun => _session.ColourEffectsRun;

    /// <summary> Starts an effect. A mini-boss gone skips an effect that starts only while it lives. </summary>
    public void Start(ColourEffectId effect, SuperMetroid.Core.Progression.SamusEquipmentFlags equippedItems, bool areaMiniBossDefeated = false)
    {
        // The mini-boss skip is the only way `TryStart` refuses. Calling this for a skip-once-dead
        // effect with the mini-boss defeated therefore throws.
        if (!TryStart(effect, equippedItems, areaMiniBossDefeated, ColourEffectTarget.OfGameplay(effect)))
        {
            throw new InvalidOperationException($"Colour effect {effect} could not start.");
        }
    }

    /// <summary> Starts a gameplay effect painted on a glowing enemy's own palette line. </summary>
    internal void StartShownOn(ColourEffectId effect, IGlowingEnemy enemy, SuperMetroid.Core.Progression.SamusEquipmentFlags equippedItems)
    {
        if (!TryStart(effect, equippedItems, false, new ColourEffectTarget.OnGlowingEnemy(enemy)))
        {
            throw new InvalidOperationException($"Colour effect {effect} could not start.");
        }
    }

    /// <summary> Starts an effect the frontend screens play, which touches no room. </summary>
    internal void StartScreen(ColourEffectId effect)
    {
        // Screen effects are started directly and bypass the start rules and equipment. One that
        // queues a sound is refused, since a screen's system may have no sound queue.
        if (ColourEffectShownFrames.Steps(effect).Any(beat => beat is AnimationBeat<int, ColourEffectCue>.Event { Raised: ColourEffectCue.QueueSound }))
        {
            throw new InvalidOperationException($"Colour effect {effect} makes a sound, which no frontend screen's effect makes.");
        }

        // Frames are the effect itself, so a heat effect started here does not pick a suit's
        // pulse.
        effects.Add(new RoomColourEffect(effect, effect, ColourEffectTarget.ScreenPictures));
    }

    /// <summary> Starts the effect a glow point names, on the enemy it names. </summary>
    internal void StartEnemyGlow(EnemyGlowStart start, SuperMetroid.Core.Progression.SamusEquipmentFlags equippedItems)
    {
        Ensure.NotNull(start, nameof(start));
        if (!TryStart(start.Glow, equippedItems, false, new ColourEffectTarget.OnGlowingEnemy(start.Enemy)))
        {
            throw new InvalidOperationException($"Enemy glow {start.Glow} could not start.");
        }
    }

    /// <summary> Starts a Torizo's belly glow on the Torizo it lit. </summary>
    internal void StartTorizoBellyGlow(TorizoBellyGlow glow, ColourEffects.ILitTorizo torizo, SuperMetroid.Core.Progression.SamusEquipmentFlags equippedItems)
    {
        if (!TryStart(BellyGlowEffects[glow], equippedItems, false, new ColourEffectTarget.OnLitTorizo(torizo)))
        {
            throw new InvalidOperationException($"Torizo belly glow {glow} could not start.");
        }
    }

    /// <summary> Which effect a Torizo's belly glow plays, from which kind of Torizo raised it. </summary>
    internal static IdentityTable<TorizoBellyGlow, ColourEffectId> BellyGlowEffects { get; } = WatchingTorizos(new(new Dictionary<TorizoBellyGlow, ColourEffectId>
    {
        [TorizoBellyGlow.BombTorizo] = ColourEffectId.BombTorizoBelly,
        [TorizoBellyGlow.GoldenTorizo] = ColourEffectId.GoldenTorizoBelly,
    }));

    /// <summary> A belly glow ends when the Torizo it lit dies, so keying one to something else is refused here. </summary>
    private static IdentityTable<TorizoBellyGlow, ColourEffectId> WatchingTorizos(IdentityTable<TorizoBellyGlow, ColourEffectId> glows)
    {
        // Checked once when the table is built. A mismatch throws while the type initialises,
        // rather than leaving a belly glow that never ends.
        foreach (var (glow, effect) in glows)
        {
            if (ColourEffectAnimations.Definition(effect).Condition != ColourEffectCondition.EndsWhenTorizoDies.Instance)
            {
                throw new ArgumentException($"Torizo belly glow {glow} plays {effect}, which does not watch for its Torizo's defeat.", nameof(glows));
            }
        }

        return glows;
    }

    /// <summary> Starts the effects a room's FX selection picks for the door entered. </summary>
    internal static ColourEffectSystem ForRoom(
        ColourEffectSessionState session,
        RoomFxSelection? fx,
        DoorDefinition? door,
        SuperMetroid.Core.Progression.SamusEquipmentFlags equippedItems,
        bool areaMiniBossDefeated,
        GameplaySoundRequests? sounds)
    {
        return ForEffect(session, fx, door, equippedItems, areaMiniBossDefeated, null, sounds);
    }

    /// <summary> The gameplay executor's own colour effect system, from a supplied effect or else the room's selection. </summary>
    internal static ColourEffectSystem ForEffect(
        ColourEffectSessionState session,
        RoomFxSelection? fx,
        DoorDefinition? door,
        SuperMetroid.Core.Progression.SamusEquipmentFlags equippedItems,
        bool areaMiniBossDefeated,
        RoomEffectDefinition? suppliedEffect,
        GameplaySoundRequests? sounds)
    {
        var system = new ColourEffectSystem(session, sounds);
        var effect = suppliedEffect ?? fx?.Select(door);
        if (effect is not null)
        {
            foreach (var colour in effect.ColourEffects)
            {
                // Unlike `Start`, a refused effect here is just left out, so a room with its
                // mini-boss dead loads without that effect.
                system.TryStart(colour, equippedItems, areaMiniBossDefeated, ColourEffectTarget.OfGameplay(colour));
            }
        }

        return system;
    }

    /// <summary> Starts one effect, which runs through its animation until the animation ends or its condition ends it. </summary>
    private bool TryStart(ColourEffectId effect, SuperMetroid.Core.Progression.SamusEquipmentFlags equippedItems, bool areaMiniBossDefeated, ColourEffectTarget target)
    {
        var definition = ColourEffectAnimations.Definition(effect);
        // Only effects with this start rule are skipped; every other start runs whether or not the
        // mini-boss is dead.
        if (definition.Start == ColourEffectStart.SkippedOnceAreaMiniBossIsDead && areaMiniBossDefeated)
        {
            return false;
        }

        // A heat start ignores the requested id and plays the pulse for the worn suit. The effect
        // keeps its own id while running different frames.
        var frames = FramesStartedBy[definition.Start](effect, equippedItems);
        effects.Add(new RoomColourEffect(effect, frames, target));
        return true;
    }

    /// <summary> Which frames each way of starting plays. </summary>
    private static IdentityTable<ColourEffectStart, Func<ColourEffectId, SuperMetroid.Core.Progression.SamusEquipmentFlags, ColourEffectId>> FramesStartedBy => framesStartedBy ??= new(new Dictionary<ColourEffectStart, Func<ColourEffectId, SuperMetroid.Core.Progression.SamusEquipmentFlags, ColourEffectId>>
    {
        [ColourEffectStart.Plain] = (effect, _) => effect,
        [ColourEffectStart.ChoosesHeatAnimationForSuit] = (_, equipped) => ColourEffectHeatAnimations.Pulse(ColourEffectHeatAnimations.SuitFor(equipped)),
        [ColourEffectStart.SkippedOnceAreaMiniBossIsDead] = (effect, _) => effect,
    });

    /// <summary> Runs each effect's wait, condition and draw; a condition stays getting called while its animation runs. </summary>
    public void Step(ColourEffectInputs conditions)
    {
        Ensure.NotNull(conditions, nameof(conditions));
        RunTurns(effect => CheckCondition(effect, conditions));
    }

    /// <summary> Runs the room-less effect a screen holds, which watches for nothing the world ends with. </summary>
    internal void StepScreen()
    {
        // No condition is checked, so a screen effect ends only when its animation does.
        RunTurns(_ => { });
    }

    /// <summary> Runs every effect's turn, collapses a settled one, and ends the ones a condition and their animation ended. </summary>
    private void RunTurns(Action<RoomColourEffect> checkCondition)
    {
        // Owner-shown frames are rebuilt from scratch each step, so an owner only sees effects
        // that drew during this step.
        shownOnOwners.Clear();
        foreach (var effect in effects)
        {
            // The condition runs before the turn, so an effect its condition ends draws nothing
            // and raises no cue on that step.
            checkCondition(effect);
            if (!effect.Ended)
            {
                var drawn = effect.TakeTurn(CarryOut);
                // A turn may draw no frame. Only owner targets are published here; room-picture
                // effects are shaded from `effects` and `settled` instead.
                if (drawn is { } frame && effect.Target is ColourEffectTarget.OnOwner on)
                {
                    on.Show(new ShownColourEffectFrame(effect.Colours, frame), shownOnOwners);
                }
            }
        }

        foreach (var effect in effects)
        {
            if (effect.Settled)
            {
                // `settled` holds at most one effect per colours: a newer settled effect replaces
                // an earlier one with the same colours, and within one step the later one in the
                // list wins.
                settled.RemoveAll(earlier => earlier.Colours == effect.Colours);
                settled.Add(effect);
            }
        }

        // Settled effects are copied into `settled` before ended ones are dropped, so an effect
        // that settled keeps showing its last frame after it leaves `effects`.
        effects.RemoveAll(effect => effect.Ended);
    }

    /// <summary> The suit-colour effect shown now, in its current frames. </summary>
    internal IReadOnlyList<ShownColourEffectFrame> SuitShown => shownOnOwners.Suit;

    /// <summary> The shutter-flash effect shown now, in its current frames. </summary>
    internal IReadOnlyList<ColourEffectFrame> ShutterFlashShown => shownOnOwners.ShutterFlash;

    /// <summary> The glow effects shown now, each with its frame, carrying whom each is on. </summary>
    internal IReadOnlyList<ShownEnemyGlow> GlowsShown => shownOnOwners.Glows;

    /// <summary> The frame the effect with <paramref name="colours"/> is showing now; the last one showing wins. </summary>
    internal ColourEffectFrame? FrameOf(ColourEffectColours colours)
    {
        ColourEffectFrame? frame = null;
        foreach (var shown in ShownFrames())
        {
            if (shown.Colours == colours)
            {
                frame = shown.Frame;
            }
        }

        return frame;
    }

    /// <summary> The frames showing now, each with the colours it runs. </summary>
    internal IReadOnlyList<ShownColourEffectFrame> Shown => ShownFrames();

    /// <summary> Whether a running effect still animates these colours. </summary>
    internal bool Animates(ColourEffectColours colours)
    {
        // A settled effect is not counted unless it is still in `effects` and still animates its
        // colours.
        return effects.Exists(effect => effect.AnimatesColours && effect.Colours == colours);
    }

    /// <summary> A room-colour effect showing now, with its frame. </summary>
    private readonly record struct ShowingEffect(RoomColourEffect Effect, ColourEffectFrame Frame);

    /// <summary> Shades the room pictures with each showing effect's colours and frame. </summary>
    public void ShadeGameplay(GameplayShadingBuilder frame)
    {
        Ensure.NotNull(frame, nameof(frame));
        foreach (var (effect, f) in ShowingEffects())
        {
            // Only room-picture effects shade here; owner and screen targets are shown through
            // their own lists.
            if (effect.Target == ColourEffectTarget.RoomPictures)
            {
                frame.Shade(GameplayPictures.Room, ColourEffectShades.Of(effect.Colours, f));
            }
        }
    }

    /// <summary> The frames showing now, each with the colours and the room-colour effect it runs. </summary>
    private List<ShownColourEffectFrame> ShownFrames()
    {
        return ShowingEffects()
            .Select(showing => new ShownColourEffectFrame(showing.Effect.Colours, showing.Frame))
            .ToList();
    }

    /// <summary> Each room-colour effect showing now, with its frame: the ones that settled, then the ones a step turn left showing. </summary>
    private IEnumerable<ShowingEffect> ShowingEffects()
    {
        foreach (var effect in settled)
        {
            if (effect.Frame is { } settledFrame)
            {
                yield return new ShowingEffect(effect, settledFrame);
            }
        }

        foreach (var effect in effects)
        {
            if (!effect.Ended && effect.Frame is { } frame)
            {
                yield return new ShowingEffect(effect, frame);
            }
        }
    }

    /// <summary> Reads a condition's values off the conditions and applies its behaviour. </summary>
    private void CheckCondition(RoomColourEffect effect, ColourEffectInputs conditions)
    {
        effect.WatchedCondition.React(CheckConditionReactions, new CheckConditionContext(conditions, effect, this));
    }

    /// <summary> What a condition's behaviour reads: the inputs, the effect it watches and the system running it. </summary>
    private readonly record struct CheckConditionContext(ColourEffectInputs Conditions, RoomColourEffect Effect, ColourEffectSystem Owner);

    /// <summary> Every condition's behaviour, held as a visitor over the condition. </summary>
    private static ColourEffectConditionReactions<CheckConditionContext> CheckConditionReactions { get; } = new(
        (_, _) => { },
        (high, context) =>
        {
            // While SamusY is below the condition's height, the effect restarts on every step,
            // keeping it on its opening frames.
            if (context.Conditions.SamusY < high.Height)
            {
                context.Effect.Restart();
            }
        },
        (_, context) =>
        {
            // Only an effect aimed at a lit Torizo can end this way. On any other target this
            // condition never ends it.
            if (context.Effect.Target is ColourEffectTarget.OnLitTorizo { Torizo: { } torizo } && torizo.IsDefeated)
            {
                context.Effect.End();
            }
        },
        (_, context) =>
        {
            if (context.Conditions.AreaMiniBossDefeated)
            {
                context.Effect.End();
            }
        },
        (_, context) => context.Owner.BurnSamusInHeat(context.Effect, context.Conditions.EquippedItems, context.Conditions.Samus, context.Conditions.FrameCounter));

    /// <summary> Acts on a cue an animation raised: queues its sound or publishes its heat phase. </summary>
    private void CarryOut(ColourEffectCue cue)
    {
        cue.React(CarryOutReactions, this);
    }

    /// <summary> What each kind of cue does, held as a visitor over the cue. </summary>
    private static ColourEffectCueReactions<ColourEffectSystem> CarryOutReactions { get; } = new(
        (queueSound, owner) => owner.sounds?.QueueSound(queueSound.Sound, ColourEffectSoundPriorities.CueSound),
        (publishHeatPhase, owner) => owner._session.PublishedHeatPhase = publishHeatPhase.Phase);

    /// <summary> A Samus without a heat suit takes periodic damage; when the published heat phase has changed, the heat animation switches to it. </summary>
    private void BurnSamusInHeat(RoomColourEffect effect, SuperMetroid.Core.Progression.SamusEquipmentFlags equippedItems, IRoomSamusAccess samus, int frameCounter)
    {
        // Either suit stops the damage, but the heat phase switch below still runs with a suit on.
        if (!equippedItems.HasAny(SuperMetroid.Core.Progression.SamusEquipmentFlags.VariaSuit
                                  | SuperMetroid.Core.Progression.SamusEquipmentFlags.GravitySuit))
        {
            var player = samus.Current;
            player.TakePeriodicDamage(ColourEffectHeatData.DamagePerUpdate);
            // The sound plays only on due frames and only while health is above 70. At 70 or
            // below, damage goes on silently.
            if (ColourEffectHeatData.HeatDamageSound.IsDue(frameCounter) && player.Health > 70)
            {
                sounds?.QueueSound((SoundEffectId)RoomSound.IncrementalEnergy, ColourEffectHeatData.DamageSoundPriority);
            }
        }

        // The phase is published by an animation cue into the session and only acted on here when
        // it differs from the one last applied. Restarting on every step would hold the heat
        // animation on its first frame.
        if (_session.PublishedHeatPhase == _session.ShimmerHeatPhase)
        {
            return;
        }

        // Record the phase before restarting, so the next step sees no change and lets the
        // restarted animation run. The session outlives the room, so the applied phase carries
        // over to the next room.
        _session.ShimmerHeatPhase = _session.PublishedHeatPhase;
        var suit = ColourEffectHeatAnimations.SuitFor(equippedItems);
        effect.Restart(ColourEffectHeatAnimations.Pulse(suit), ColourEffectHeatAnimations.Phase(suit, _session.PublishedHeatPhase));
    }
}
