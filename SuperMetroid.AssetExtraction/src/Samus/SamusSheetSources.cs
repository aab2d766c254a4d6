/*
 * Maps each Samus sprite sheet id to the function that builds that sheet's sources from shared
 * inputs. The table is built once, on first use of the class: fixed composers for five sheets,
 * then one entry per projectile sheet. For looks up the id and runs that function.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Samus;

internal static partial class SamusSheetSources
{
    /// <summary>
    /// An id with no entry makes the indexer throw KeyNotFoundException.
    /// </summary>
    internal static SpriteSheetSources For(SamusSheetInputs inputs, SpriteSheetId sheet) =>
        Sheets[sheet](inputs);

    internal static IReadOnlyDictionary<SpriteSheetId, Func<SamusSheetInputs, SpriteSheetSources>> Sheets { get; } = Bind();

    private static Dictionary<SpriteSheetId, Func<SamusSheetInputs, SpriteSheetSources>> Bind()
    {
        var sheets = new Dictionary<SpriteSheetId, Func<SamusSheetInputs, SpriteSheetSources>>
        {
            [SpriteSheetId.SamusGrappleBeam] = GrappleSheetComposer.Sources,
            [SpriteSheetId.SamusBody] = SamusBodySheetComposer.Sources,
            [SpriteSheetId.SamusOverlay] = SamusOverlaySheetComposer.Sources,
            [SpriteSheetId.SamusAtmosphere] = SamusAtmosphereSheetComposer.Sources,
            [SpriteSheetId.SamusDeath] = SamusDeathSheetComposer.Sources,
        };
        // Add throws on a duplicate id, so a projectile id that repeats a fixed entry fails the
        // static initialization.
        foreach (var projectiles in ProjectileSheetComposer.Sheets)
        {
            // Each loop iteration captures its own projectiles value, so every lambda passes its
            // own sheet id.
            sheets.Add(projectiles, inputs => ProjectileSheetComposer.Sources(inputs, projectiles));
        }

        return sheets;
    }
}
