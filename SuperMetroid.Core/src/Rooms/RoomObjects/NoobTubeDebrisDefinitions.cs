/*
 * Lays out the tube's debris as pieces, each with a start offset, a velocity and a starting state,
 * and drives the tube itself as a phase machine. Each update first runs the current phase's wake
 * handler, then advances the animation, and when an animation ends the phase's end handler picks
 * the next step. A tube already broken is removed at the end of Starting. Otherwise it waits for a
 * power bomb, then for a new input, then cracks, shatters and removes itself.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

[StateGraphCatalog]
public static partial class NoobTubeDebrisDefinitions
{
    /// <summary>
    /// Shard offsets are given relative to this point and added to it; bubble offsets are not.
    /// </summary>
    private static readonly Offset16<RoomPixels> CrackOffset = new(96, 48);

    internal static SignedEightEight BubbleInitialYVelocity { get; } = SignedEightEight.FromPixels(-5);

    /// <summary>
    /// The crack sits at the crack point without moving and starts in its Crack segment rather than
    /// in flight.
    /// </summary>
    public static NoobTubePiece Crack { get; } = new(
        NoobTubeProjectileDefinition.Crack,
        CrackOffset,
        PixelVelocity<RoomPixels>.Zero,
        new NoobTubePieceStart.AtSegment(NoobTubeProjectileSegment.Crack));

    /// <summary>
    /// Each shard starts at CrackOffset plus its own offset: the first lands at (96 − 56, 48 + 8) =
    /// (40, 56). Every horizontal offset and velocity here is zero or negative, so no shard moves
    /// toward larger x.
    /// </summary>
    public static ImmutableArray<NoobTubePiece> Shards { get; } = ImmutableCollectionsMarshal.AsImmutableArray(
    [
        Shard(
            new Offset16<RoomPixels>(-56, 8),
            new PixelVelocity<RoomPixels>(SignedEightEight.FromPixelFraction(-3, 2), SignedEightEight.FromPixelFraction(5, 4)),
            NoobTubeShard.DownOutward),
        Shard(
            new Offset16<RoomPixels>(-64, -12),
            new PixelVelocity<RoomPixels>(SignedEightEight.FromPixelFraction(-3, 2), SignedEightEight.FromPixels(-1)),
            NoobTubeShard.UpOutward),
        Shard(
            new Offset16<RoomPixels>(-20, -26),
            new PixelVelocity<RoomPixels>(SignedEightEight.FromPixelFraction(-5, 8), SignedEightEight.FromPixelFraction(-13, 8)),
            NoobTubeShard.UpSteep),
        Shard(
            new Offset16<RoomPixels>(-40, -24),
            new PixelVelocity<RoomPixels>(SignedEightEight.FromPixelFraction(-9, 8), SignedEightEight.FromPixelFraction(-9, 8)),
            NoobTubeShard.UpDiagonalInner),
        Shard(
            new Offset16<RoomPixels>(-64, -32),
            new PixelVelocity<RoomPixels>(SignedEightEight.FromPixelFraction(-9, 8), SignedEightEight.FromPixelFraction(-9, 8)),
            NoobTubeShard.UpDiagonalOuter),
        Shard(
            new Offset16<RoomPixels>(-48, 28),
            new PixelVelocity<RoomPixels>(SignedEightEight.FromPixelFraction(-5, 4), SignedEightEight.FromPixelFraction(7, 4)),
            NoobTubeShard.DownDiagonal),
        Shard(
            new Offset16<RoomPixels>(-24, 16),
            new PixelVelocity<RoomPixels>(SignedEightEight.FromPixelFraction(-3, 8), SignedEightEight.FromPixelFraction(9, 4)),
            NoobTubeShard.DownOuter),
        Shard(
            new Offset16<RoomPixels>(-40, -8),
            new PixelVelocity<RoomPixels>(SignedEightEight.FromPixelFraction(-11, 8), SignedEightEight.FromPixelFraction(-3, 8)),
            NoobTubeShard.Outward),
        Shard(
            new Offset16<RoomPixels>(0, -24),
            new PixelVelocity<RoomPixels>(SignedEightEight.Zero, SignedEightEight.FromPixelFraction(-9, 8)),
            NoobTubeShard.Up),
        Shard(
            new Offset16<RoomPixels>(-8, 16),
            new PixelVelocity<RoomPixels>(SignedEightEight.FromPixelFraction(-1, 4), SignedEightEight.FromPixelFraction(3, 2)),
            NoobTubeShard.DownInner),
    ]);

    /// <summary>
    /// Bubble offsets are used as given, not shifted by CrackOffset, and each bubble starts with no
    /// horizontal speed and BubbleInitialYVelocity.
    /// </summary>
    public static ImmutableArray<NoobTubePiece> Bubbles { get; } = ImmutableCollectionsMarshal.AsImmutableArray(
    [
        Bubble(new(40, 80)),
        Bubble(new(80, 72)),
        Bubble(new(104, 84)),
        Bubble(new(120, 32)),
        Bubble(new(152, 64)),
        Bubble(new(184, 84)),
    ]);

    public static SignedEightEight CrackFallVelocity { get; } = SignedEightEight.FromPixelFraction(3, 4);
    public static SignedEightEight ShardFallYVelocity { get; } = SignedEightEight.FromPixelFraction(3, 4);
    public const int ShardMirrorSpan = 256;
    internal static readonly RandomAngle FallingSwayStart = new(
        RandomSampleField.RangePart(256),
        RotationAngle.Zero,
        RotationAngle.FromStepFraction(1, 2));

    private static NoobTubePiece Shard(
        Offset16<RoomPixels> fromCrack,
        PixelVelocity<RoomPixels> velocity,
        NoobTubeShard shard)
    {
        // The flight start carries the shard's kind, so pieces that share one projectile
        // definition still know which shard they are.
        return new(
            NoobTubeProjectileDefinition.Shard,
            CrackOffset + fromCrack,
            velocity,
            new NoobTubePieceStart.ShardFlight(shard));
    }

    private static NoobTubePiece Bubble(Offset16<RoomPixels> offset)
    {
        return new(
            NoobTubeProjectileDefinition.ReleasedAirBubble,
            offset,
            new(SignedEightEight.Zero, BubbleInitialYVelocity),
            new NoobTubePieceStart.AtSegment(NoobTubeProjectileSegment.ReleasedAirBubble));
    }
}

[StateGraph]
internal sealed partial class NoobTubeObject(NoobTubeObjects owner) : SilentSequencedRoomObject<NoobTubeSegment, TerrainChangeFrame>(NoobTubeAnimations.Segments), IShootableRoomObject
{
    /// <summary>
    /// Shared controller that carries out the room-wide effects: locking Samus, spawning debris,
    /// the earthquake, water physics and the broken event.
    /// </summary>
    private readonly NoobTubeObjects _owner = owner;
    internal NoobTubePhase Phase { get; set; } = NoobTubePhase.Starting;
    internal readonly StrikeAwaitingRoomObject<ResidentObjectProjectileHit> strike = new();

    /// <summary>
    /// Only records the hit; the WaitingForPowerBomb wake handler takes it on a later Update.
    /// </summary>
    public void Strike(ResidentObjectProjectileHit hit)
    {
        strike.Land(hit);
    }

    internal override void Update(RoomObjectPlace place, RoomObjectStepContext context)
    {
        Ensure.NotNull(place);

        // Wake runs before the base update, so strikes and input are handled before the animation
        // advances in the same update.
        Wake(place, context);
        base.Update(place, context);
    }

    private protected override void SequenceEnded(RoomObjectPlace place, RoomObjectStepContext context)
    {
        // Both handler tables have entries for the same five phases, so a new phase needs an entry
        // in each.
        SequenceEndedForNoobTubePhase[Phase](place, context);
    }

    private protected override void Show(TerrainChangeFrame frame, RoomObjectPlace place, RoomObjectStepContext context)
    {
        context.Draw(place, frame.Draw);
    }

    /// <summary>
    /// Built on first access and kept for the instance; the handlers capture this object, so they
    /// read the current strike, phase and owner.
    /// </summary>
    private IdentityTable<NoobTubePhase, Action<RoomObjectPlace, RoomObjectStepContext>> WakeForNoobTubePhase => field ??= new(new Dictionary<NoobTubePhase, Action<RoomObjectPlace, RoomObjectStepContext>>
    {
        [NoobTubePhase.WaitingForPowerBomb] = (place, context) =>
        {
            var hit = strike.Take();
            // A missing hit makes Family null, which fails both this test and the next, so no hit
            // means nothing happens; a hit of any other family only gets the ineffective-shot
            // sound.
            if (hit?.Family == SamusProjectileFamily.PowerBomb)
            {
                Phase = NoobTubePhase.WaitingForInput;
                // Ends the Intact animation; the WaitingForInput end handler does nothing, so the
                // tube then idles until input arrives.
                EndOnNextUpdate();
            }
            else if (hit is not null)
            {
                context.QueueSound(
                    NoobTubeObjectDefinitions.IneffectiveShotSound,
                    SoundRequestPriority.Normal);
            }
        },
        [NoobTubePhase.Starting] = (_, _) => { },
        [NoobTubePhase.WaitingForInput] = (place, context) =>
        {
            // Only newly pressed actions count, and any one of the six masked actions starts the
            // break; Up and Down are not in the mask.
            if ((context.Frame.ControllerNewInput
                & (GameplayAction.Left | GameplayAction.Right | GameplayAction.Shoot | GameplayAction.Jump | GameplayAction.Dash | GameplayAction.ItemCancel)) != 0)
            {
                // Samus is locked before the crack spawns and before the cracking animation is
                // queued.
                _owner.LockSamus();
                _owner.SpawnCrack(place);
                Phase = NoobTubePhase.Cracking;
                PlayFromNextUpdate(NoobTubeAnimations.Cracking);
            }
        },
        [NoobTubePhase.Cracking] = (_, _) => { },
        [NoobTubePhase.Shattered] = (_, _) => { },
    });

    private void Wake(RoomObjectPlace place, RoomObjectStepContext context)
    {
        WakeForNoobTubePhase[Phase](place, context);
    }

    private IdentityTable<NoobTubePhase, Action<RoomObjectPlace, RoomObjectStepContext>> SequenceEndedForNoobTubePhase => field ??= new(new Dictionary<NoobTubePhase, Action<RoomObjectPlace, RoomObjectStepContext>>
    {
        [NoobTubePhase.Starting] = (place, context) =>
        {
            // For a tube already broken, turns water physics on and deletes the object at once,
            // skipping the Intact and cracking steps.
            if (_owner.IsBroken())
            {
                _owner.EnableWaterPhysics();
                context.RoomObjects.DeleteObject(place);
            }
            else
            {
                Phase = NoobTubePhase.WaitingForPowerBomb;
                Play(NoobTubeAnimations.Intact, place, context);
            }
        },
        [NoobTubePhase.WaitingForPowerBomb] = (_, _) => { },
        [NoobTubePhase.WaitingForInput] = (_, _) => { },
        [NoobTubePhase.Cracking] = (place, context) =>
        {
            // The end of cracking plays the break sound, releases shards and bubbles, shakes the
            // room and moves on to the Shattered frame.
            context.QueueSound(
                NoobTubeObjectDefinitions.BreakSound,
                NoobTubeObjectDefinitions.BreakSoundPriority);
            _owner.SpawnShardsAndBubbles(place);
            _owner.TriggerEarthquake();
            Phase = NoobTubePhase.Shattered;
            Play(NoobTubeAnimations.Shattered, place, context);
        },
        [NoobTubePhase.Shattered] = (place, context) =>
        {
            // Records the broken event, then repeats the water and deletion steps of the
            // already-broken path in Starting, also giving control back to Samus.
            _owner.SetBrokenEvent();
            _owner.EnableWaterPhysics();
            _owner.UnlockSamus();
            context.RoomObjects.DeleteObject(place);
        },
    });
}
