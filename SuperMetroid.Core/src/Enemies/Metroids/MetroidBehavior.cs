using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Metroids;

/// <summary>
/// The Metroid: it homes on a point just above Samus, closes in once it touches her and latches on
/// to drain her energy. A bomb knocks a latched Metroid off; ice shots freeze it once they have
/// done enough damage, and only a frozen Metroid can be killed. Its shell and electricity are
/// effect actors that follow the body.
/// </summary>
internal sealed partial class MetroidBehavior : IEnemySpecies, IEnemySpawnFactory<MetroidSpawnSettings>
{
    private readonly EnemyRoomBinding _room;
    private readonly EnemyTerrain _terrain;
    private readonly EnemyAudioQueue _audio;
    private readonly RoomEffectActors _effectActors;
    private readonly EnemyFrameContext _frameContext;
    private readonly EnemyDeathsAndDrops _deathsAndDrops;

    internal MetroidBehavior(
        EnemyRoomBinding room,
        EnemyTerrain terrain,
        EnemyAudioQueue audio,
        RoomEffectActors effectActors,
        EnemyFrameContext frameContext,
        EnemyDeathsAndDrops deathsAndDrops)
    {
        _room = Ensure.NotNull(room, nameof(room));
        _terrain = Ensure.NotNull(terrain, nameof(terrain));
        _audio = Ensure.NotNull(audio, nameof(audio));
        _effectActors = Ensure.NotNull(effectActors, nameof(effectActors));
        _frameContext = Ensure.NotNull(frameContext, nameof(frameContext));
        _deathsAndDrops = Ensure.NotNull(deathsAndDrops, nameof(deathsAndDrops));
    }

    /// <inheritdoc />
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.Metroid];

    /// <inheritdoc />
    public EnemyOccupant Create(
        RoomEnemyOccupant occupant,
        MetroidSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common) =>
        EnemyOccupant.Running(new MetroidEntity(this, occupant, place, common, Ensure.NotNull(settings, nameof(settings))));

    /// <summary>
    /// A fresh Metroid homing on Samus, drawn in front of her, with its electricity and shell
    /// spawned at its place.
    /// </summary>
    internal MetroidEnemyState InitializeMetroid(
        RoomEnemyOccupant occupant,
        MetroidSpawnSettings settings,
        RoomEnemyPlace place)
    {
        Ensure.NotNull(occupant, nameof(occupant));
        Ensure.NotNull(settings, nameof(settings));
        Ensure.NotNull(place, nameof(place));
        place.Stacking = EnemyStacking.InFrontOfSamus;
        var graphics = SpriteGraphics.SpawnedBy(occupant, PictureShading.Standard);
        var electricity = _effectActors.SpawnRoomEffectActor(place.Position.Whole, RoomEffectActorKind.MetroidElectricity, graphics);
        var shell = _effectActors.SpawnRoomEffectActor(place.Position.Whole, RoomEffectActorKind.MetroidShell, graphics);
        return new MetroidEnemyState(electricity, shell)
        {
            Playback = EnemyAnimationPlayback.Start(place, MetroidAnimations.StartingWith(MetroidSegment.ChasingSamus)),
            Movement = MetroidMovement.Homing,
            Velocity = FixedVector<RoomPixels>.Zero,
            Drain = FractionalEnergyDrain.Start,
            IceDamageToFreeze = settings.IceDamageToFreeze
        };
    }

    /// <summary>The shot reaction of a Metroid: <paramref name="resolve"/> runs before its vulnerability is read.</summary>
    internal static EnemyShotReaction ShotReaction(EnemyShotStage resolve) =>
        new() { BeforeVulnerability = Ensure.NotNull(resolve, nameof(resolve)) };

    /// <summary>The power-bomb reaction of a Metroid: a lethal blast is followed by <paramref name="finishDeath"/>.</summary>
    internal static EnemyPowerBombReaction PowerBombReaction(Action<EnemyPowerBombContext> finishDeath)
    {
        Ensure.NotNull(finishDeath, nameof(finishDeath));
        return new EnemyPowerBombReaction { Lethal = new EnemyPowerBombLethal.AfterStage(context => finishDeath(context)) };
    }

    /// <summary>Runs one frame of the Metroid's movement, with its outer bodies following.</summary>
    internal void RunMetroidMainAi(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        MetroidEnemyState state,
        IEnemyAiFrame frame)
    {
        Ensure.NotNull(occupant, nameof(occupant));
        Ensure.NotNull(place, nameof(place));
        Ensure.NotNull(state, nameof(state));
        Ensure.NotNull(frame, nameof(frame));
        var samus = frame.Samus;
        switch (state.Movement)
        {
            case MetroidMovement.Homing:
                Home(place, state, samus, frame.Level);
                break;
            case MetroidMovement.ClosingOnSamus:
                CloseOn(place, state, samus);
                break;
            case MetroidMovement.AttachedToSamus:
                Drain(place, state, samus);
                break;
            case MetroidMovement.PowerBombEscape:
                Escape(place, state);
                break;
            default:
                throw new InvalidOperationException($"Undefined {nameof(MetroidMovement)} {state.Movement}.");
        }

        FollowWithOuterBodies(place, state);
    }

    /// <summary>Steps the Metroid's pulse, answering its cries and draining sounds.</summary>
    internal void AdvanceMetroidTypedAnimation(RoomEnemyPlace place, MetroidEnemyState state) =>
        EnemyAnimationPlayback.AdvanceApplyingCues<MetroidEnemyState, MetroidSegment, MetroidCue>(
            place,
            state,
            MetroidAnimations.Segments,
            static metroid => metroid.Playback,
            static (metroid, playback) => metroid.Playback = playback,
            (_, cue) => ApplyMetroidCue(cue));

    /// <summary>While hurt the Metroid does not move; its outer bodies keep to it.</summary>
    internal static void ApplyMetroidHurt(RoomEnemyPlace place, MetroidEnemyState state) =>
        FollowWithOuterBodies(Ensure.NotNull(place, nameof(place)), Ensure.NotNull(state, nameof(state)));

    /// <summary>A frozen Metroid lets go of Samus and stays put, its outer bodies with it.</summary>
    internal static void RunMetroidFrozen(RoomEnemyPlace place, MetroidEnemyState state)
    {
        Ensure.NotNull(place, nameof(place));
        Ensure.NotNull(state, nameof(state));
        state.Velocity = FixedVector<RoomPixels>.Zero;
        if (state.Movement is MetroidMovement.ClosingOnSamus or MetroidMovement.AttachedToSamus)
        {
            state.Movement = MetroidMovement.Homing;
        }

        FollowWithOuterBodies(place, state);
    }

    /// <summary>
    /// Ends the Metroid's outer bodies and, if it held Samus, lets her go.
    /// </summary>
    internal static void FinishMetroidDeath(MetroidEnemyState state, SamusState samus)
    {
        Ensure.NotNull(state, nameof(state));
        if (state.Movement == MetroidMovement.AttachedToSamus)
        {
            Release(Ensure.NotNull(samus, nameof(samus)));
        }

        state.Electricity.End();
        state.Shell.End();
    }

    /// <summary>
    /// Before its vulnerability: an unfrozen Metroid takes no damage. Ice shots wear down its
    /// resistance to freezing and freeze it once worn through; other shots push it away from
    /// Samus. A frozen Metroid is left to its vulnerability. True when the shot was handled here.
    /// </summary>
    internal bool ResolveMetroidOrdinaryShot(in EnemyShotContext context, MetroidEnemyState state)
    {
        Ensure.NotNull(state, nameof(state));
        var place = context.Enemy;
        if (place.IsFrozen)
        {
            return false;
        }

        if (context.Family == SamusProjectileFamily.Beam
            && context.ProjectileType.BeamCombination.HasIce)
        {
            state.IceDamageToFreeze = Math.Max(0, state.IceDamageToFreeze - Math.Max(0, context.ProjectileDamage));
            if (state.IceDamageToFreeze == 0)
            {
                Freeze(place, state, context.Samus);
            }
            else
            {
                place.HurtFlash.Restart(MetroidBehaviorDefinitions.IceFlashDuration);
            }

            return true;
        }

        Recoil(place, state, context.Samus, MetroidBehaviorDefinitions.ShotRecoilPerDistance);
        _audio.QueueEnemySound(EnemySoundEffectDefinitions.MetroidRecoilSoundEffect);
        return true;
    }

    /// <summary>
    /// A touch while Samus body-attacks throws the Metroid off; otherwise a homing Metroid begins
    /// closing on her.
    /// </summary>
    internal void ResolveMetroidTouch(RoomEnemyPlace place, MetroidEnemyState state, SamusState samus)
    {
        Ensure.NotNull(place, nameof(place));
        Ensure.NotNull(state, nameof(state));
        Ensure.NotNull(samus, nameof(samus));
        if (place.IsFrozen)
        {
            return;
        }

        if (samus.HorizontalSpeed.BodyAttack != 0)
        {
            Recoil(place, state, samus, MetroidBehaviorDefinitions.BodyAttackThrowPerDistance);
            return;
        }

        if (state.Movement == MetroidMovement.Homing)
        {
            state.Movement = MetroidMovement.ClosingOnSamus;
        }
    }

    /// <summary>A bomb knocks a Metroid that holds or is closing on Samus off her.</summary>
    internal void ReactToMetroidBomb(EnemyBombContext context, MetroidEnemyState state)
    {
        Ensure.NotNull(context, nameof(context));
        Ensure.NotNull(state, nameof(state));
        if (state.Movement is not (MetroidMovement.AttachedToSamus or MetroidMovement.ClosingOnSamus))
        {
            return;
        }

        if (state.Movement == MetroidMovement.AttachedToSamus)
        {
            Release(context.Samus);
        }

        state.Velocity = FixedVector<RoomPixels>.Zero;
        state.EscapeMovesLeft = UpdateCountdown.Lasting(MetroidBehaviorDefinitions.EscapeDuration);
        state.Movement = MetroidMovement.PowerBombEscape;
        context.Enemy.HurtFlash.Restart(MetroidBehaviorDefinitions.EscapeFlashDuration);
        state.Playback = EnemyAnimationPlayback.Start(context.Enemy, MetroidAnimations.StartingWith(MetroidSegment.ChasingSamus));
    }

    /// <summary>
    /// Pulls toward a point just above Samus, each axis limited to the fastest homing speed, and
    /// stops an axis that meets terrain.
    /// </summary>
    private void Home(RoomEnemyPlace place, MetroidEnemyState state, SamusState samus, RoomLevelData level)
    {
        var target = Target(samus);
        var vertical = EnemyMath.LimitedEitherWay(
            state.Velocity.Y - EnemyMath.HomingPull(place.Position.Y.Whole - target.Y),
            MetroidBehaviorDefinitions.FastestHoming);
        state.Velocity = state.Velocity.WithY(vertical);
        if (_terrain.MoveEnemyVertically(level, place, vertical))
        {
            state.Velocity = state.Velocity.WithY(SignedSixteenSixteen.Zero);
        }

        var horizontal = EnemyMath.LimitedEitherWay(
            state.Velocity.X - EnemyMath.HomingPull(place.Position.X.Whole - target.X),
            MetroidBehaviorDefinitions.FastestHoming);
        state.Velocity = state.Velocity.WithX(horizontal);
        if (_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, horizontal))
        {
            state.Velocity = state.Velocity.WithX(SignedSixteenSixteen.Zero);
        }
    }

    /// <summary>
    /// Covers a share of the distance to its hold on Samus each frame; once within the latch
    /// distance on both axes it latches on and starts draining.
    /// </summary>
    private static void CloseOn(RoomEnemyPlace place, MetroidEnemyState state, SamusState samus)
    {
        var target = Target(samus);
        var gap = target - place.Position.Whole;
        if (Math.Abs(gap.X) <= MetroidBehaviorDefinitions.LatchDistance
            && Math.Abs(gap.Y) <= MetroidBehaviorDefinitions.LatchDistance)
        {
            place.Position = place.Position.WithWhole(target);
            state.Velocity = FixedVector<RoomPixels>.Zero;
            state.Movement = MetroidMovement.AttachedToSamus;
            samus.MetroidAttachmentShade = SamusMetroidAttachmentShade.SpeedBoostNext;
            state.Playback = EnemyAnimationPlayback.Start(place, MetroidAnimations.StartingWith(MetroidSegment.DrainingSamus));
            return;
        }

        state.Velocity = new FixedVector<RoomPixels>(
            ClosingSpeed(gap.X),
            ClosingSpeed(gap.Y));
        place.Position = place.Position.Advance(state.Velocity);
    }

    /// <summary>
    /// Holds on above Samus, draining her energy by the share her suit lets through, with the
    /// draining sound on its cadence while she has energy to spare.
    /// </summary>
    private void Drain(RoomEnemyPlace place, MetroidEnemyState state, SamusState samus)
    {
        place.Position = place.Position.WithWhole(Target(samus));
        if (state.DrainTakesEnergy(DrainFraction(samus.EquippedItems)) && samus.Health > 0)
        {
            samus.Health--;
        }

        if (MetroidCadenceDefinitions.DrainSound.IsDue(_frameContext.EnemyPassCount)
            && samus.Health >= MetroidBehaviorDefinitions.DrainSoundLeastHealth)
        {
            _audio.QueueEnemySound((SoundEffectId)RoomSound.IncrementalEnergy, SoundRequestPriority.Normal);
        }
    }

    /// <summary>Shakes through the escape moves, then homes again.</summary>
    private static void Escape(RoomEnemyPlace place, MetroidEnemyState state)
    {
        if (state.EscapeMovesLeft.IsOver)
        {
            state.Movement = MetroidMovement.Homing;
            return;
        }

        place.Position += MetroidReactions.EscapeDisplacement(state.EscapeMovesLeft.UpdatesLeft);
        if (state.EscapeMovesLeft.Count())
        {
            state.Movement = MetroidMovement.Homing;
        }
    }

    private void ApplyMetroidCue(MetroidCue cue)
    {
        switch (cue.Kind)
        {
            case MetroidCueKind.PlayDrainingSound:
                _audio.QueueEnemySound(EnemySoundEffectDefinitions.MetroidAnimationSoundEffect);
                break;
            case MetroidCueKind.PlayRandomCry:
                _audio.QueueEnemySound(MetroidBehaviorDefinitions.Cry.Choose(_room.Random.Generate()));
                break;
            default:
                throw new InvalidOperationException($"Undefined {nameof(MetroidCueKind)} {cue.Kind}.");
        }
    }

    /// <summary>Freezes the Metroid, letting go of Samus if it held her.</summary>
    private static void Freeze(RoomEnemyPlace place, MetroidEnemyState state, SamusState samus)
    {
        if (state.Movement == MetroidMovement.AttachedToSamus)
        {
            Release(samus);
        }

        state.Movement = MetroidMovement.Homing;
        state.Velocity = FixedVector<RoomPixels>.Zero;
        place.Freeze.Restart(MetroidBehaviorDefinitions.FrozenDuration);
        place.MarkFrozen();
    }

    /// <summary>
    /// Sends the Metroid away from Samus at a speed that grows with its distance from her, letting
    /// go of her if it held on.
    /// </summary>
    private static void Recoil(RoomEnemyPlace place, MetroidEnemyState state, SamusState samus, SignedSixteenSixteen perDistance)
    {
        if (state.Movement == MetroidMovement.AttachedToSamus)
        {
            Release(samus);
        }

        var away = place.Position.Whole - samus.Position.Whole;
        state.Velocity = new FixedVector<RoomPixels>(perDistance * away.X, perDistance * away.Y);
        state.Movement = MetroidMovement.Homing;
        state.Playback = EnemyAnimationPlayback.StartUnlessPlaying(
            place, state.Playback, MetroidAnimations.StartingWith(MetroidSegment.ChasingSamus));
    }

    private static void Release(SamusState samus) =>
        samus.MetroidAttachmentShade = SamusMetroidAttachmentShade.Inactive;

    /// <summary>The point a Metroid homes on and holds: Samus's place, raised by the aim above her.</summary>
    private static Position16<RoomPixels> Target(SamusState samus)
    {
        return samus.Position.Whole - new Offset16<RoomPixels>(0, MetroidBehaviorDefinitions.AimAboveSamus);
    }

    private static SignedSixteenSixteen ClosingSpeed(int distance) =>
        SignedSixteenSixteen.FromTwoHundredFiftySixthsOfPixel(distance * MetroidBehaviorDefinitions.ClosingSpeedPerDistance);

    private static EnergyAmount DrainFraction(SamusEquipmentFlags equipped) =>
        equipped.HasFlag(SamusEquipmentFlags.GravitySuit)
            ? MetroidBehaviorDefinitions.GravityDrainFraction
            : equipped.HasFlag(SamusEquipmentFlags.VariaSuit)
                ? MetroidBehaviorDefinitions.VariaDrainFraction
                : MetroidBehaviorDefinitions.PowerSuitDrainFraction;

    private static void FollowWithOuterBodies(RoomEnemyPlace place, MetroidEnemyState state)
    {
        state.Electricity.Position = place.Position;
        state.Shell.Position = place.Position;
    }
}
