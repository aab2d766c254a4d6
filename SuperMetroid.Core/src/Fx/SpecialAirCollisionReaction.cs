/*
 * Defines a closed set of special-air collision reactions as static singletons, since the
 * constructor is private. Each instance pairs a display name, which ToString returns, with an
 * internal effect kind that defaults to None. The internal predicates classify a reaction only by
 * that effect. Reactions that share an effect therefore differ only by identity and name.
 */
namespace SuperMetroid.Core.Fx;

// The boundary for special-air collision: factories supply the exact
// upstream reaction.
public sealed partial class SpecialAirCollisionReaction
{
    /// <summary>
    /// Nothing and PassesThrough both carry the None effect, so every predicate returns false for
    /// them.
    /// </summary>
    public static SpecialAirCollisionReaction Nothing { get; } = new(nameof(Nothing));

    public static SpecialAirCollisionReaction PassesThrough { get; } = new(nameof(PassesThrough));

    /// <summary>
    /// All four speed-block reactions share the SpeedBlock effect, so IsSpeedBlock is true for each
    /// of them.
    /// </summary>
    public static SpecialAirCollisionReaction BrinstarSlowRespawningSpeedBlock { get; } =
        new(nameof(BrinstarSlowRespawningSpeedBlock), SpecialAirCollisionEffect.SpeedBlock);

    public static SpecialAirCollisionReaction BrinstarSlowPermanentSpeedBlock { get; } =
        new(nameof(BrinstarSlowPermanentSpeedBlock), SpecialAirCollisionEffect.SpeedBlock);

    public static SpecialAirCollisionReaction DachoraRespawningSpeedBlock { get; } =
        new(nameof(DachoraRespawningSpeedBlock), SpecialAirCollisionEffect.SpeedBlock);

    public static SpecialAirCollisionReaction PermanentSpeedBlock { get; } =
        new(nameof(PermanentSpeedBlock), SpecialAirCollisionEffect.SpeedBlock);

    /// <summary>
    /// The Chozo hand reactions also take the default None effect.
    /// </summary>
    public static SpecialAirCollisionReaction LowerNorfairChozoHand { get; } =
        new(nameof(LowerNorfairChozoHand));

    public static SpecialAirCollisionReaction WreckedShipChozoHand { get; } =
        new(nameof(WreckedShipChozoHand));

    public static SpecialAirCollisionReaction QuicksandSurface { get; } =
        new(nameof(QuicksandSurface), SpecialAirCollisionEffect.QuicksandSurface);

    /// <summary>
    /// Only this reaction makes StopsFall true, and it also counts for PlacesSandReaction.
    /// </summary>
    public static SpecialAirCollisionReaction SubmergingQuicksand { get; } =
        new(nameof(SubmergingQuicksand), SpecialAirCollisionEffect.SubmergingQuicksand);

    /// <summary>
    /// Slow and fast sandfall share one effect, so of the predicates only PlacesSandReaction is
    /// true for them.
    /// </summary>
    public static SpecialAirCollisionReaction SlowSandfall { get; } =
        new(nameof(SlowSandfall), SpecialAirCollisionEffect.Sandfall);

    public static SpecialAirCollisionReaction FastSandfall { get; } =
        new(nameof(FastSandfall), SpecialAirCollisionEffect.Sandfall);

    private readonly string _name;
    private readonly SpecialAirCollisionEffect _effect;

    /// <summary>
    /// Omitting the effect yields None, which leaves every predicate false.
    /// </summary>
    private SpecialAirCollisionReaction(string name, SpecialAirCollisionEffect effect = SpecialAirCollisionEffect.None)
    {
        _name = name;
        _effect = effect;
    }

    // Whether this reaction is a speed block.
    internal bool IsSpeedBlock => _effect == SpecialAirCollisionEffect.SpeedBlock;

    // Whether this reaction belongs to the sand system rather than to the
    // special-air collision factory.
    internal bool PlacesSandReaction => _effect is SpecialAirCollisionEffect.QuicksandSurface
        or SpecialAirCollisionEffect.SubmergingQuicksand
        or SpecialAirCollisionEffect.Sandfall;

    // Whether this reaction is a quicksand surface.
    internal bool IsQuicksandSurface => _effect == SpecialAirCollisionEffect.QuicksandSurface;

    // Whether this reaction is submerging quicksand, which stops the fall.
    internal bool StopsFall => _effect == SpecialAirCollisionEffect.SubmergingQuicksand;

    public override string ToString() => _name;
}

/// <summary>
/// PlacesSandReaction groups the last three values.
/// </summary>
internal enum SpecialAirCollisionEffect
{
    None,
    SpeedBlock,
    QuicksandSurface,
    SubmergingQuicksand,
    Sandfall
}
