/*
 * Holds three fixed lists of ending colour values, each built once by a static property
 * initializer and exposed only as a read-only list.
 */
using SuperMetroid.Core.Frontend.Ending.Artwork;
using System.Collections.Generic;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// Colour loads, fades and flashes, each list in the order the ending sequence uses them.
/// </summary>
[StateGraph]
internal static partial class EndingShadeLayeringDefinitions
{
    /// <summary>
    /// There is no setter, so this list is never reassigned; its eight entries run from Escape to
    /// LogoInitial.
    /// </summary>
    internal static IReadOnlyList<EndingColourLoad> Loads { get; } =
    [
        EndingColourLoad.Escape,
        EndingColourLoad.Explosion,
        EndingColourLoad.ExplosionBackgrounds,
        EndingColourLoad.FinalGunship,
        EndingColourLoad.Credits,
        EndingColourLoad.PostCredits,
        EndingColourLoad.RestoredShot,
        EndingColourLoad.LogoInitial
    ];

    /// <summary>
    /// Eight fades, from the explosion background to shooting Samus.
    /// </summary>
    internal static IReadOnlyList<EndingFade> Fades { get; } =
    [
        EndingFade.ExplosionBackground,
        EndingFade.ExplosionLava,
        EndingFade.ExplodingPlanet,
        EndingFade.WaitingBackdrop,
        EndingFade.SuitlessSamus,
        EndingFade.SuitedSamus,
        EndingFade.Shot,
        EndingFade.ShootingSamus
    ];

    /// <summary>
    /// Five flashes, ending on the logo background.
    /// </summary>
    internal static IReadOnlyList<EndingFlash> Flashes { get; } =
    [
        EndingFlash.PlanetGlow,
        EndingFlash.SilhouetteBackdrop,
        EndingFlash.ExplosionWhiteout,
        EndingFlash.WhiteoutCleared,
        EndingFlash.LogoBackground
    ];
}
