/*
 * Creates charge-flare players for each ChargeFlareComponent from shared animation definitions and
 * picture functions. Builders maps the three components to factories, and Of looks one up and
 * calls it, so each call returns a new player.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.Core.Samus.Projectiles;

internal static partial class ChargeFlarePlays
{
    /// <summary>
    /// Returns the concrete type, so callers can reach the internal Picture and RestartAtLoop
    /// members that the table's IChargeFlarePlay cannot expose.
    /// </summary>
    internal static ChargeFlarePlay<MainFlareSegment, MainFlarePicture> MainFlare() => new(
        ChargeFlareAnimationDefinitions.MainFlareSegments, 
        ChargeFlareAnimationDefinitions.MainFlareAnimation, 
        ChargeFlarePictures.MainFlareFacing);
    
    /// <summary>
    /// Holds factories, not instances, so players never share state. Both spark kinds use
    /// SparkSegments and differ only in animation and picture.
    /// </summary>
    [StateGraphCatalog(IsOrder = true)]
    private static IdentityTable<ChargeFlareComponent, Func<IChargeFlarePlay>> Builders { get; } = new(
        new Dictionary<ChargeFlareComponent, Func<IChargeFlarePlay>>
        {
            [ChargeFlareComponent.MainFlare] = () => MainFlare(),
            [ChargeFlareComponent.SlowSparks] = () => new ChargeFlarePlay<SparkSegment, SparkPicture>(
                ChargeFlareAnimationDefinitions.SparkSegments,
                ChargeFlareAnimationDefinitions.SlowSparksAnimation,
                ChargeFlarePictures.SlowSparks),
            [ChargeFlareComponent.FastSparks] = () => new ChargeFlarePlay<SparkSegment, SparkPicture>(
                ChargeFlareAnimationDefinitions.SparkSegments,
                ChargeFlareAnimationDefinitions.FastSparksAnimation,
                ChargeFlarePictures.FastSparks)
        });

    internal static IChargeFlarePlay Of(ChargeFlareComponent component) => Builders[component]();
}
