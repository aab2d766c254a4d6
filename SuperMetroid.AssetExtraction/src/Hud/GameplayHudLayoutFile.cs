/*
 * Encode flattens a HUD artwork's layout parts into a version-2 JSON document, and Read turns such
 * a document back into a presentation. In the document, icon anchors and over-template flags sit
 * in two maps keyed by strings from HudIconKeys.Installed.Of, and the three ammo anchors are
 * separate fields. Read checks the version, the corner count and the icon keys before building
 * anything. It then passes every position through InBand, so one out-of-range value rejects the
 * whole file. Digit widths are not stored; Read sets them itself.
 */
using System;
using System.Buffers;
using System.Collections.Immutable;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Hud.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>Reads and writes the JSON layout of the gameplay HUD: the anchors of the energy tanks, digits, AUTO indicator, item icons and minimap, each of which must lie inside the HUD band.</summary>
public static partial class GameplayHudLayoutFile
{
    public static byte[] Encode(GameplayHudArtwork artwork)
    {
        GameplayHudPresentationParts parts = Ensure.NotNull(artwork, nameof(artwork)).LayoutParts;
        var icons = new Dictionary<string, Position16<ScreenPixels>>(StringComparer.Ordinal);
        var overTemplate = new Dictionary<string, bool>(StringComparer.Ordinal);
        foreach (HudIcon icon in Enum.GetValues<HudIcon>())
        {
            // Dictionary.Add throws on a repeated key, so if two icons mapped to the same key,
            // Encode would fail rather than drop one.
            icons.Add(HudIconKeys.Installed.Of(icon), parts.Icons[icon].Anchor);
            overTemplate.Add(HudIconKeys.Installed.Of(icon), parts.Icons[icon].ShowsOverTemplate);
        }

        // Only the anchors are written; the ammo digit widths are not, and the version 2 set here
        // is the only version Read accepts.
        var document = new GameplayHudLayoutDocument
        {
            Version = 2,
            EnergyTankCorners = parts.EnergyTankCorners.AsSpan().ToArray(),
            HealthAnchor = parts.HealthAnchor,
            MissileAmmoAnchor = parts.AmmoFields[HudAmmoCounter.Missiles].Anchor,
            SuperMissileAmmoAnchor = parts.AmmoFields[HudAmmoCounter.SuperMissiles].Anchor,
            PowerBombAmmoAnchor = parts.AmmoFields[HudAmmoCounter.PowerBombs].Anchor,
            AutoReserveCorner = parts.AutoReserveCorner,
            IconAnchors = icons,
            IconsShowOverTemplate = overTemplate,
            MinimapAnchor = parts.MinimapAnchor,
        };
        return JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<GameplayHudLayoutDocument>(ArtworkJson.Options));
    }

    public static GameplayHudPresentation Read(Stream json)
    {
        Ensure.NotNull(json, nameof(json));
        byte[] bytes;
        // The stream is copied from its current position to the end, because
        // JsonAssetDocument.Read works on a byte array.
        using (var buffer = new MemoryStream())
        {
            json.CopyTo(buffer);
            bytes = buffer.ToArray();
        }
        GameplayHudLayoutDocument document;
        // Turning the JsonException into an InvalidDataException means a caller only handles one
        // exception type for a bad file.
        try { document = JsonAssetDocument.Read<GameplayHudLayoutDocument>(bytes, ArtworkJson.Options); }
        catch (JsonException ex) { throw new InvalidDataException("Invalid gameplay HUD layout JSON.", ex); }
        if (document.Version != 2)
        {
            throw new InvalidDataException("Gameplay HUD layout requires version 2.");
        }
        // Encode writes as many corners as the parts hold, so Read rejects any file whose count is
        // not 14.
        if (document.EnergyTankCorners is null || document.EnergyTankCorners.Length != 14)
        {
            throw new InvalidDataException("Gameplay HUD layout requires every energy tank's corner.");
        }
        HudIcon[] allIcons = Enum.GetValues<HudIcon>();
        // Equal counts, plus every enum key being present, rule out extra keys. With five icons, a
        // map of five entries that holds one unknown key must lack a real one, so it fails the
        // ContainsKey test.
        if (document.IconAnchors is null || document.IconsShowOverTemplate is null
            || document.IconAnchors.Count != allIcons.Length
            || document.IconsShowOverTemplate.Count != allIcons.Length
            || allIcons.Any(icon => !document.IconAnchors.ContainsKey(HudIconKeys.Installed.Of(icon))
                || !document.IconsShowOverTemplate.ContainsKey(HudIconKeys.Installed.Of(icon))))
        {
            throw new InvalidDataException("Gameplay HUD layout requires exactly the five named item icons.");
        }

        // The missile counter gets 3 digits and the super missile and power bomb counters 2 each,
        // fixed here rather than read from the file.
        return new GameplayHudPresentation(new GameplayHudPresentationParts
        {
            EnergyTankCorners = document.EnergyTankCorners
                .Select((corner, index) => InBand(corner, $"energy tank {index}"))
                .ToArray().ToImmutableArray(),
            HealthAnchor = InBand(document.HealthAnchor, "health digits"),
            AmmoFields = new IdentityTable<HudAmmoCounter, HudAmmoField>(new Dictionary<HudAmmoCounter, HudAmmoField>
            {
                [HudAmmoCounter.Missiles] = new(InBand(document.MissileAmmoAnchor, "missile digits"), 3),
                [HudAmmoCounter.SuperMissiles] = new(InBand(document.SuperMissileAmmoAnchor, "Super Missile digits"), 2),
                [HudAmmoCounter.PowerBombs] = new(InBand(document.PowerBombAmmoAnchor, "Power Bomb digits"), 2),
            }),
            AutoReserveCorner = InBand(document.AutoReserveCorner, "AUTO indicator"),
            Icons = allIcons.ToImmutableDictionary(icon => icon, icon => new HudIconPlacement(
                InBand(document.IconAnchors[HudIconKeys.Installed.Of(icon)], $"{icon} icon"),
                document.IconsShowOverTemplate[HudIconKeys.Installed.Of(icon)])),
            MinimapAnchor = InBand(document.MinimapAnchor, "minimap"),
        });
    }

    /// <summary>
    /// Returns the corner unchanged so it can wrap each value inline. X must be 0 to 255 and Y 8 to
    /// 31, so (10, 4) is rejected while (255, 31) passes.
    /// </summary>
    private static Position16<ScreenPixels> InBand(Position16<ScreenPixels> corner, string name)
    {
        if (corner.X < 0 || corner.X >= 256 || corner.Y < 8 || corner.Y >= 32)
        {
            throw new InvalidDataException($"Gameplay HUD {name} lies outside the band the HUD's values are drawn over.");
        }
        return corner;
    }
}
