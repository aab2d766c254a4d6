/*
 * Names three charge-flare components and declares internal interfaces for playing a flare forward
 * and for counting it backward.
 */
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

public enum ChargeFlareComponent
{
    MainFlare,
    SlowSparks,
    FastSparks
}

internal interface IChargeFlarePlay
{
    ProjectileSpriteId Composition(HorizontalDirection facing);
    void Start();
    void PlayForward();
    void Clear();
    /// <summary>
    /// Both counting calls may return null instead of a count.
    /// </summary>
    IHyperBeamFlareCount? CountBackwardFromLast();
    IHyperBeamFlareCount? CountBackwardFromHere();
}

internal interface IHyperBeamFlareCount
{
    ProjectileSpriteId? Composition(HorizontalDirection facing);
    bool PlayBackward();
}
