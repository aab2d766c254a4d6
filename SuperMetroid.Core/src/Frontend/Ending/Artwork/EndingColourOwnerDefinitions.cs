/*
 * Static lookup tables that say which ending sprites and which scenery layers each colour change
 * touches, so the ending's colour code can find the owners of a palette load, fade, flash,
 * crossfade or colour effect by key. Each table is a Dictionary frozen once at type
 * initialisation, and keys without an entry simply have none, so reading one through the
 * FrozenDictionary indexer throws KeyNotFoundException. Owners are paired as a sprite list plus a
 * scenery list, either of which may be empty. Restores ties loads back to the fades and colour
 * effects that must be re-applied after that load.
 */
namespace SuperMetroid.Core.Frontend.Ending.Artwork;

using System.Collections.Frozen;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.Core.Fx.ColourEffects;
using ColourEffectColours = SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours;

// =============================================================================
// EndingColourOwnerDefinitions.cs
// Which actors and scenery each of the ending's colour changes covers.
// =============================================================================

/// <summary>
/// Which sprites and which scenery a colour effect recolours, and which a
/// palette load, restore, fade or flash covers.  A whole-screen palette load
/// covers every sprite as well as every backdrop.
/// </summary>
internal static partial class EndingColourOwnerDefinitions
{
    /// <summary>
    /// Fourteen sprite colourings, used only to build WholeScreen. AsImmutableArray wraps the new
    /// array without copying it, which stays immutable because no other reference to that array
    /// exists.
    /// </summary>
    private static readonly ImmutableArray<EndingSpriteColouring> EveryActor = ImmutableCollectionsMarshal.AsImmutableArray(new[] {
        EndingSpriteColouring.ClearTimeDigits,
        EndingSpriteColouring.ClearTimeLabel,
        EndingSpriteColouring.CompletionText,
        EndingSpriteColouring.Clouds,
        EndingSpriteColouring.ExplosionLava,
        EndingSpriteColouring.ExplodingPlanet,
        EndingSpriteColouring.ExplosionAfterglow,
        EndingSpriteColouring.AnimalEscape,
        EndingSpriteColouring.Logo,
        EndingSpriteColouring.SuitlessSamus,
        EndingSpriteColouring.SuitedSamus,
        EndingSpriteColouring.FallingSamus,
        EndingSpriteColouring.ShootingSamus,
        EndingSpriteColouring.ShootingStars,
    });

    /// <summary>
    /// Eleven scenery layers, the scenery half of WholeScreen. A new EndingScenery value reaches
    /// the whole-screen loads only if it is also listed here.
    /// </summary>
    private static readonly ImmutableArray<EndingScenery> EveryScenery = ImmutableCollectionsMarshal.AsImmutableArray(new[] {
        EndingScenery.SideCloudEscapeFloor,
        EndingScenery.TopAndBottomCloudEscapeFloor,
        EndingScenery.PlanetExplosionFloor,
        EndingScenery.FlyawayFloor,
        EndingScenery.PostCreditsShotFloor,
        EndingScenery.ExplosionPictures,
        EndingScenery.CreditsRows,
        EndingScenery.WaitingBackdrop,
        EndingScenery.WavySamus,
        EndingScenery.PostCreditsText,
        EndingScenery.LogoPicture,
    });

    /// <summary>
    /// Static initialisers in one file run in textual order, so this must stay below EveryActor and
    /// EveryScenery. If it were moved above them, both arrays would still be default when read, and
    /// default ImmutableArray values throw on most use. Across partial declarations that order is
    /// not defined, so it must also stay in this file.
    /// </summary>
    private static readonly EndingEffectOwners WholeScreen = new(EveryActor, EveryScenery);

    /// <summary>
    /// Eight loads. Escape, Explosion, Credits and PostCredits share the one WholeScreen instance,
    /// while the other four cover only the listed layers. For example, ExplosionBackgrounds
    /// recolours PlanetExplosionFloor, ExplosionPictures and FlyawayFloor but no sprite. The
    /// indexer-style initialiser means a repeated key silently replaces the earlier entry instead
    /// of throwing.
    /// </summary>
    internal static readonly FrozenDictionary<EndingColourLoad, EndingEffectOwners> Loads =
        new Dictionary<EndingColourLoad, EndingEffectOwners> {
            [EndingColourLoad.Escape] = WholeScreen,
            [EndingColourLoad.Explosion] = WholeScreen,
            [EndingColourLoad.ExplosionBackgrounds] = new(ImmutableArray<EndingSpriteColouring>.Empty, ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                EndingScenery.PlanetExplosionFloor,
                EndingScenery.ExplosionPictures,
                EndingScenery.FlyawayFloor,
            })),
            [EndingColourLoad.FinalGunship] = new(ImmutableArray<EndingSpriteColouring>.Empty, ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                EndingScenery.FlyawayFloor,
            })),
            [EndingColourLoad.Credits] = WholeScreen,
            [EndingColourLoad.PostCredits] = WholeScreen,
            [EndingColourLoad.RestoredShot] = new(ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                EndingSpriteColouring.ShootingStars,
            }), ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                EndingScenery.PostCreditsShotFloor,
            })),
            [EndingColourLoad.LogoInitial] = new(ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                EndingSpriteColouring.Logo,
            }), ImmutableArray<EndingScenery>.Empty),
        }.ToFrozenDictionary();

    /// <summary>
    /// Only the four partial loads have entries; no whole-screen load appears here. In each entry
    /// the restored items own nothing outside the load's own owners. ExplosionBackgrounds covers
    /// PlanetExplosionFloor and restores the ExplosionBackground fade, which owns just that floor.
    /// FinalGunship covers FlyawayFloor and restores GunshipEmergingFromExplosion, which owns
    /// FlyawayFloor. RestoredShot restores the Shot fade with exactly its owners. LogoInitial has
    /// an entry with both lists empty, so it restores nothing but, unlike Escape, does not miss a
    /// lookup.
    /// </summary>
    internal static readonly FrozenDictionary<EndingColourLoad, EndingRestoredEffects> Restores =
        new Dictionary<EndingColourLoad, EndingRestoredEffects> {
            [EndingColourLoad.ExplosionBackgrounds] = new(ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                EndingFade.ExplosionBackground,
            }), ImmutableArray<ColourEffectColours>.Empty),
            [EndingColourLoad.FinalGunship] = new(ImmutableArray<EndingFade>.Empty,
                ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                    ColourEffectColours.GunshipEmergingFromExplosion,
                })),
            [EndingColourLoad.RestoredShot] = new(ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                EndingFade.Shot,
            }), ImmutableArray<ColourEffectColours>.Empty),
            [EndingColourLoad.LogoInitial] = new(
                ImmutableArray<EndingFade>.Empty, ImmutableArray<ColourEffectColours>.Empty),
        }.ToFrozenDictionary();

    /// <summary>
    /// Eight fades, each owning one sprite or one scenery layer, except Shot. Shot owns both
    /// ShootingStars and PostCreditsShotFloor, the same pair the RestoredShot load covers. A fade
    /// missing from this table has no owners to look up.
    /// </summary>
    internal static readonly FrozenDictionary<EndingFade, EndingEffectOwners> Fades =
        new Dictionary<EndingFade, EndingEffectOwners> {
            [EndingFade.ExplosionBackground] = new(ImmutableArray<EndingSpriteColouring>.Empty, ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                EndingScenery.PlanetExplosionFloor,
            })),
            [EndingFade.ExplosionLava] = new(ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                EndingSpriteColouring.ExplosionLava,
            }), ImmutableArray<EndingScenery>.Empty),
            [EndingFade.ExplodingPlanet] = new(ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                EndingSpriteColouring.ExplodingPlanet,
            }), ImmutableArray<EndingScenery>.Empty),
            [EndingFade.WaitingBackdrop] = new(ImmutableArray<EndingSpriteColouring>.Empty, ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                EndingScenery.WaitingBackdrop,
            })),
            [EndingFade.SuitlessSamus] = new(ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                EndingSpriteColouring.SuitlessSamus,
            }), ImmutableArray<EndingScenery>.Empty),
            [EndingFade.SuitedSamus] = new(ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                EndingSpriteColouring.SuitedSamus,
            }), ImmutableArray<EndingScenery>.Empty),
            [EndingFade.Shot] = new(ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                EndingSpriteColouring.ShootingStars,
            }), ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                EndingScenery.PostCreditsShotFloor,
            })),
            [EndingFade.ShootingSamus] = new(ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                EndingSpriteColouring.ShootingSamus,
            }), ImmutableArray<EndingScenery>.Empty),
        }.ToFrozenDictionary();

    /// <summary>
    /// Five flashes. SilhouetteBackdrop has both lists empty, so it recolours no sprite or listed
    /// scenery. ExplosionWhiteout and WhiteoutCleared own the same FlyawayFloor layer, so one can
    /// undo what the other covered.
    /// </summary>
    internal static readonly FrozenDictionary<EndingFlash, EndingEffectOwners> Flashes =
        new Dictionary<EndingFlash, EndingEffectOwners> {
            [EndingFlash.PlanetGlow] = new(ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                EndingSpriteColouring.ExplodingPlanet,
            }), ImmutableArray<EndingScenery>.Empty),
            [EndingFlash.SilhouetteBackdrop] = new(ImmutableArray<EndingSpriteColouring>.Empty,
                ImmutableArray<EndingScenery>.Empty),
            [EndingFlash.ExplosionWhiteout] = new(ImmutableArray<EndingSpriteColouring>.Empty, ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                EndingScenery.FlyawayFloor,
            })),
            [EndingFlash.WhiteoutCleared] = new(ImmutableArray<EndingSpriteColouring>.Empty, ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                EndingScenery.FlyawayFloor,
            })),
            [EndingFlash.LogoBackground] = new(ImmutableArray<EndingSpriteColouring>.Empty, ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                EndingScenery.LogoPicture,
            })),
        }.ToFrozenDictionary();

    /// <summary>
    /// Not keyed like the tables, since there is a single crossfade. Its owners are the Logo sprite
    /// and the LogoPicture layer, the union of what the LogoInitial load and the LogoBackground
    /// flash cover on their own.
    /// </summary>
    internal static readonly EndingEffectOwners LogoCrossfade = new(ImmutableCollectionsMarshal.AsImmutableArray(new[] {
        EndingSpriteColouring.Logo,
    }), ImmutableCollectionsMarshal.AsImmutableArray(new[] {
        EndingScenery.LogoPicture,
    }));

    /// <summary>
    /// Eleven colour effects, each owning exactly one sprite or one scenery layer. Several effects
    /// share a layer. Four recolour ExplosionPictures, and ExplodingZebesLava and
    /// ExplodingZebesCrust both recolour SideCloudEscapeFloor. GunshipEmergingFromExplosion is also
    /// the colour effect that the FinalGunship load restores.
    /// </summary>
    internal static readonly FrozenDictionary<ColourEffectColours, EndingEffectOwners> ColourEffects =
        new Dictionary<ColourEffectColours, EndingEffectOwners> {
            [ColourEffectColours.WideZebesExplosionForeground] = new(ImmutableArray<EndingSpriteColouring>.Empty,
                ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                    EndingScenery.ExplosionPictures,
                })),
            [ColourEffectColours.WideZebesExplosionBackground] =
                new(ImmutableArray<EndingSpriteColouring>.Empty, ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                    EndingScenery.ExplosionPictures,
                })),
            [ColourEffectColours.ZebesExplosionFinale] = new(ImmutableArray<EndingSpriteColouring>.Empty,
                ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                    EndingScenery.ExplosionPictures,
                })),
            [ColourEffectColours.SpaceDuringZebesExplosion] = new(ImmutableArray<EndingSpriteColouring>.Empty,
                ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                    EndingScenery.ExplosionPictures,
                })),
            [ColourEffectColours.ExplodingZebesLava] =
                new(ImmutableArray<EndingSpriteColouring>.Empty, ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                    EndingScenery.SideCloudEscapeFloor,
                })),
            [ColourEffectColours.ExplodingZebesCrust] =
                new(ImmutableArray<EndingSpriteColouring>.Empty, ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                    EndingScenery.SideCloudEscapeFloor,
                })),
            [ColourEffectColours.ExplodingZebesGreyClouds] =
                new(ImmutableArray<EndingSpriteColouring>.Empty, ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                    EndingScenery.TopAndBottomCloudEscapeFloor,
                })),
            [ColourEffectColours.GunshipEmergingFromExplosion] =
                new(ImmutableArray<EndingSpriteColouring>.Empty, ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                    EndingScenery.FlyawayFloor,
                })),
            [ColourEffectColours.ZebesPlanetAfterglow] = new(ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                EndingSpriteColouring.ExplosionAfterglow,
            }), ImmutableArray<EndingScenery>.Empty),
            [ColourEffectColours.ZoomedOutExplodingZebes] =
                new(ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                    EndingSpriteColouring.ExplodingPlanet,
                }), ImmutableArray<EndingScenery>.Empty),
            [ColourEffectColours.PostCreditsSuperMetroidIcon] =
                new(ImmutableCollectionsMarshal.AsImmutableArray(new[] {
                    EndingSpriteColouring.Logo,
                }), ImmutableArray<EndingScenery>.Empty),
        }.ToFrozenDictionary();
}
