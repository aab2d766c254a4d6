/*
 * Models how long the beam button has been held as immutable charge levels. Counted levels for 0
 * through 120 updates are built once and shared, so None and Charged hand out cached instances. A
 * separate hyper beam level always reports itself as charging. Callers test a level against the
 * thresholds in BeamChargeDefinitions through HasCharged.
 */
using System.Linq;

namespace SuperMetroid.Core.Samus.Projectiles;

public abstract partial record BeamChargeLevel : IStateGraphNode
{
    public abstract int UpdatesHeld { get; }
    public abstract bool IsCharging { get; }
    public abstract bool HasCharged(int updates);

    private BeamChargeLevel() { }

    /// <summary>
    /// Holds 121 entries, so index n is the level for n updates, covering every value from 0 up to
    /// SpecialAttackCounter.
    /// </summary>
    private static readonly CountedCharge[] Counts = Enumerable.Range(0, 121)
        .Select(updates => new CountedCharge(updates))
        .ToArray();
    public static BeamChargeLevel None => Counts[0];
    public static BeamChargeLevel Charged(int updates) => Counts[
        Ensure.BetweenInclusive(
            0,
            BeamChargeDefinitions.SpecialAttackCounter,
            updates,
            nameof(updates))];
    public static BeamChargeLevel HyperBeam { get; } = new BeamChargeLevel.HyperBeamFlareLevel();

    internal sealed partial record CountedCharge : BeamChargeLevel
    {
        public CountedCharge(int Updates) { this.Updates = Updates; }
        public int Updates { get; init; }

        public override int UpdatesHeld => Updates;
        public override bool IsCharging => Updates != 0;
        public override bool HasCharged(int updates) => Updates >= updates;

        public void Deconstruct(out int Updates) => Updates = this.Updates;
    }

    internal sealed partial record HyperBeamFlareLevel : BeamChargeLevel
    {
        public override int UpdatesHeld => 0;
        public override bool IsCharging => true;

        /// <summary>
        /// Meets any threshold, so hyper beam passes every charge check even though UpdatesHeld is
        /// 0.
        /// </summary>
        public override bool HasCharged(int updates) => true;
    }
}

public static partial class BeamChargeDefinitions
{
    public const int ChargeSoundStartCounter = 16;
    public const int FullyChargedCounter = 60;
    public const int SpecialAttackCounter = 120;
}
