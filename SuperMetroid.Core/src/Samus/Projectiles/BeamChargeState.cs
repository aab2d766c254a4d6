namespace SuperMetroid.Core.Samus.Projectiles;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Spatial;

/// <summary>
/// Samus's beam charge state: the charge level counted one update at a time, the charge pulse, and the
/// flare components shown around the beam. A Hyper Beam plays the flare components backwards.
/// </summary>
internal sealed partial class BeamChargeState : IStateGraphNode
{
    /// <summary>
    /// One play per component, built once; starting and clearing the flare resets these plays in
    /// place rather than replacing them.
    /// </summary>
    private IdentityTable<ChargeFlareComponent, IChargeFlarePlay> Flares { get; } = new(ChargeFlarePlays.Of);

    /// <summary>The level the beam is charged to.</summary>
    public BeamChargeLevel Level { get; internal set; } = BeamChargeLevel.None;

    /// <summary>The previous charge level.</summary>
    public BeamChargeLevel PreviousCharge { get; internal set; } = BeamChargeLevel.None;

    /// <summary>
    /// Only the level is reset. PreviousCharge and the flare are left as they are.
    /// </summary>
    internal void ClearCount()
    {
        Level = BeamChargeLevel.None;
    }

    /// <summary>Counts one charging update, up to the Hyper Beam count of 120 updates.</summary>
    internal void CountChargeUpdate()
    {
        // Only a counted charge below 120 advances. Any other level, or a count already at 120,
        // throws rather than holding its place. For example, 119 becomes 120, and the next call
        // throws.
        if (Level is BeamChargeLevel.CountedCharge counted && counted.Updates < 120)
            Level = BeamChargeLevel.Charged(counted.Updates + 1);
        else
            throw new InvalidOperationException($"A {Level} charge counts no further update.");
    }

    public int UpdatesHeld => Level.UpdatesHeld;

    /// <summary>Whether a charge is counting.</summary>
    internal bool IsCharging => Level.IsCharging;

    /// <summary>Whether the count has reached at least the given number of updates.</summary>
    internal bool HasCharged(int updates) => Level.HasCharged(updates);

    /// <summary>The blinking pattern of the charge flare around the beam.</summary>
    public ChargedShotGlow ChargedShotGlow { get; internal set; }

    /// <summary>The place in the beam's charge pulse animation.</summary>
    internal AnimationPlace ChargePulse { get; set; } = AnimationPlace.StartOfAnimation;

    /// <summary>Shows the next pulse shade as the beam charges.</summary>
    internal void PlayChargePulse(SamusChargeKind kind, SamusSuit suit, SamusColours colours)
    {
        // A property cannot be passed by ref, so the place is copied out, advanced, then written
        // back.
        AnimationPlace place = ChargePulse;
        SamusGlowPlay.ShowNextShade(SamusGlowSegment.In(SamusGlowAnimationDefinitions.ChargePulses[kind], suit), ref place, colours);
        ChargePulse = place;
    }

    /// <summary>Points the beam's charge pulse at the start of its animation, for as the beam starts charging.</summary>
    internal void RestartChargePulse() => ChargePulse = AnimationPlace.StartOfAnimation;

    /// <summary>
    /// Each flare component's backward count while a Hyper Beam flare is playing; null otherwise.
    /// </summary>
    private IdentityTable<ChargeFlareComponent, IHyperBeamFlareCount>? HyperBeamCount { get; set; }

    /// <summary>The sprite a flare component shows now — from the Hyper Beam count once one is under way, and from its plain play before that.</summary>
    internal ProjectileSpriteId? FlareComposition(ChargeFlareComponent component, HorizontalDirection facing) =>
        HyperBeamCount is null ? Flares[component].Composition(facing) : HyperBeamCount[component].Composition(facing);

    /// <summary>
    /// Plays one flare component's play forward one animation frame.
    /// </summary>
    internal void PlayFlareForward(ChargeFlareComponent component) => Flares[component].PlayForward();

    /// <summary>
    /// Plays one flare component's Hyper Beam count backward one animation frame, first starting every
    /// component's count from its current place if none is under way.
    /// </summary>
    internal bool PlayHyperBeamFlareBackward(ChargeFlareComponent component)
    {
        // Built on first use only, with every component counting back from wherever its plain play
        // is now. Later calls reuse these counts, so a flare cut off partway runs back from that
        // point.
        HyperBeamCount ??= new IdentityTable<ChargeFlareComponent, IHyperBeamFlareCount>(each => Flares[each].CountBackwardFromHere());
        return HyperBeamCount[component].PlayBackward();
    }

    /// <summary>
    /// Starts the flare around the beam afresh at its start, as it begins to be charged.
    /// </summary>
    internal void StartChargeFlare()
    {
        // With no Hyper Beam count, FlareComposition reads the plain plays again.
        HyperBeamCount = null;
        foreach (IChargeFlarePlay play in Flares.Values)
            play.Start();
    }

    /// <summary>
    /// Starts Hyper Beam's full flare — every component's count set on its last frame, ready to play
    /// backwards, as the beam's level becomes Hyper Beam.
    /// </summary>
    internal void StartHyperBeamFlare()
    {
        // Unlike PlayHyperBeamFlareBackward, these counts start from the last frame whatever the
        // plain plays' places are.
        Level = BeamChargeLevel.HyperBeam;
        HyperBeamCount = new IdentityTable<ChargeFlareComponent, IHyperBeamFlareCount>(each => Flares[each].CountBackwardFromLast());
    }

    /// <summary>Takes the flare around the beam away altogether.</summary>
    internal void ClearFlare()
    {
        // Nulled so that FlareComposition reads the cleared plays and not a stale Hyper Beam
        // count.
        HyperBeamCount = null;
        foreach (IChargeFlarePlay play in Flares.Values)
            play.Clear();
    }

    /// <summary>
    /// Clears the charge count and the flare around the beam.
    /// </summary>
    internal void ClearChargeAndFlare()
    {
        ClearCount();
        ClearFlare();
    }

}
