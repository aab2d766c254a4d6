/*
 * Static lookup tables giving the colour shades an enemy starts with. One table is keyed by enemy
 * definition; the other is keyed by spawn settings, so the two Chozo statue sites can differ. Both
 * are built once by static initialisers and exposed as read-only dictionaries. The shade arrays
 * inside them are shared, not copied.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.MotherBrain.Artwork;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Bosses.Ridley.Artwork;
using SuperMetroid.Core.Bosses.Ridley;
using SuperMetroid.Core.Bosses.SporeSpawn.Artwork;
using SuperMetroid.Core.Bosses.SporeSpawn;
using SuperMetroid.Core.Bosses.Torizo.Artwork;
using SuperMetroid.Core.Bosses.Torizo;
using SuperMetroid.Core.Areas.Tourian.Artwork;
using SuperMetroid.Core.Enemies.Chozo.Artwork;
using SuperMetroid.Core.Enemies.Chozo;
using SuperMetroid.Core.Enemies.Corpses.Artwork;
using SuperMetroid.Core.Enemies.Corpses;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.AssetExtraction.Enemies;

internal static partial class EnemyFirstShownColourDefinitions
{
    /// <summary>
    /// Returns four shades in a fixed order: the given start and hidden shades, then the end shades
    /// of Ridley's eye fade and body fade.
    /// </summary>
    private static PictureShade[] RidleyFirstShades(PictureShade start, PictureShade hidden)
    {
        return
        [
            start,
            hidden,
            RidleyShades.Fade(RidleyFadeDefinitions.EyeFade.End),
            RidleyShades.Fade(RidleyFadeDefinitions.BodyFade.End)
        ];
    }

    /// <summary>
    /// Both Norfair Ridley entries point to this one array instance. It must stay declared above
    /// Shades because static initialisers run in textual order, and moving it below would put null
    /// in those entries.
    /// </summary>
    private static PictureShade[] NorfairRidleyFirstShades { get; } =
        RidleyFirstShades(RidleyShades.NorfairStart, RidleyShades.NorfairHidden);

    /// <summary>
    /// Entries hold one, two or four shades. Both Torizo kinds hold the shared shade, then their
    /// band-less body shade. Indexer-style initialisers overwrite a repeated key without throwing.
    /// </summary>
    internal static IReadOnlyDictionary<EnemyDefinitionId, PictureShade[]> Shades { get; } =
        new Dictionary<EnemyDefinitionId, PictureShade[]>
        {
            [EnemyDefinitionId.MotherBrainBaby] = [MotherBrainShades.BabyArrives],
            [EnemyDefinitionId.EscapedBabyMetroid] = [TourianCorpseShades.BabyMetroidTargets],
            [EnemyDefinitionId.BabyMetroidCorpse] = [TourianCorpseShades.BabyMetroidTargets],
            [EnemyDefinitionId.RidleyCeres] = RidleyFirstShades(RidleyShades.CeresStart,
                RidleyShades.CeresHidden),
            [EnemyDefinitionId.LowerNorfairRidley] = NorfairRidleyFirstShades,
            [EnemyDefinitionId.NorfairReserveRidley] = NorfairRidleyFirstShades,
            [EnemyDefinitionId.TourianStatue] = [TourianStatueShades.Entrance],
            [EnemyDefinitionId.MiniTorizo] =
            [
                TorizoShades.Shared,
                TorizoShades.Body(new TorizoLook(
                    TorizoLookKind.Mini,
                    Band: null))
            ],
            [EnemyDefinitionId.Torizo] =
            [
                TorizoShades.Shared,
                TorizoShades.Body(new TorizoLook(
                    TorizoLookKind.Normal,
                    Band: null))
            ],
            [EnemyDefinitionId.Spores] = [SporeSpawnShades.Spores],
            [EnemyDefinitionId.MotherBrain] =
            [
                MotherBrainShades.RoomEntry,
                MotherBrainShades.PhaseTwo
            ]
        };

    /// <summary>
    /// Each key is built with new, so a lookup matches only if the settings type compares by value.
    /// </summary>
    internal static IReadOnlyDictionary<EnemySpawnSettings, PictureShade[]> ByPlacement { get; } =
        new Dictionary<EnemySpawnSettings, PictureShade[]>
        {
            [new ChozoStatueSpawnSettings(ChozoStatueSite.WreckedShip)] =
            [
                ChozoAndTubeShades.WreckedShipStatue
            ],
            [new ChozoStatueSpawnSettings(ChozoStatueSite.LowerNorfair)] =
            [
                ChozoAndTubeShades.LowerNorfairStatue
            ]
        };
}
