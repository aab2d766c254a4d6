/*
 * Decides where and how escape explosions go off in a room. Two shared instances, Outdoors and
 * Indoors, differ in update cadence, in whether the chosen block must show scenery, in which
 * effect-actor kinds are left open per block column, and in what happens to the room earthquake
 * afterwards. Each instance's behaviour comes from the definitions passed to the base constructor
 * plus the flag and override its nested class supplies.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Escape;

/// <summary>Where escape explosions go off: outdoors only over scenery, indoors anywhere.</summary>
public abstract partial class EscapeExplosionSite
{
    /// <summary>
    /// Cycled by block column in KindLeftOpen, so it must hold at least one kind or the modulo
    /// there divides by zero.
    /// </summary>
    private readonly IReadOnlyList<RoomEffectActorKind> _kindsLeftOpenByColumnPhase;

    public static EscapeExplosionSite Outdoors { get; } = new OutdoorSite();

    public static EscapeExplosionSite Indoors { get; } = new IndoorSite();

    internal UpdateCadence Cadence { get; }

    private protected EscapeExplosionSite(UpdateCadence cadence, IReadOnlyList<RoomEffectActorKind> kindsLeftOpenByColumnPhase)
    {
        Cadence = cadence;
        _kindsLeftOpenByColumnPhase = kindsLeftOpenByColumnPhase;
    }

    private protected abstract bool OnlyOverScenery { get; }

    /// <summary>
    /// Indoors the short-circuit returns true before the level lookup, so level is not examined at
    /// all there.
    /// </summary>
    internal bool GoesOffOver(RoomLevelData level, Position16<RoomBlocks> block)
        => !OnlyOverScenery || Ensure.NotNull(level).GetObjectCollisionBlock(block).Terrain.Appearance.Shows != RoomBlockShown.Nothing;

    /// <summary>
    /// Picks by column phase: with three kinds, block X 7 gives index 7 % 3 = 1. Indoors the list
    /// has one entry, so every column gets the same kind.
    /// </summary>
    internal RoomEffectActorKind KindLeftOpen(Position16<RoomBlocks> block)
        => _kindsLeftOpenByColumnPhase[block.X % _kindsLeftOpenByColumnPhase.Count];

    /// <summary>
    /// The base only checks the argument and leaves the earthquake alone; the outdoor site
    /// overrides this to keep it shaking.
    /// </summary>
    internal virtual void AfterExplosions(RoomEarthquake earthquake)
        => Ensure.NotNull(earthquake);

    private sealed partial class OutdoorSite : EscapeExplosionSite
    {
        public OutdoorSite() : base(ZebesEscapeDefinitions.OutdoorExplosion, ZebesEscapeExplosionDefinitions.OutdoorKindsLeftOpenByColumnPhase) { }
        private protected override bool OnlyOverScenery => true;

        internal override void AfterExplosions(RoomEarthquake earthquake)
            => Ensure.NotNull(earthquake).KeepShaking();
    }

    private sealed partial class IndoorSite : EscapeExplosionSite
    {
        public IndoorSite() : base(ZebesEscapeDefinitions.IndoorExplosion, [ZebesEscapeExplosionDefinitions.IndoorKindLeftOpen]) { }
        private protected override bool OnlyOverScenery => false;
    }

}
