using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Botwoon.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Kraid;
using SuperMetroid.AssetExtraction.Bosses.Kraid.Artwork;
using SuperMetroid.AssetExtraction.Enemies;
using DraygonShades = SuperMetroid.Core.Bosses.Draygon.Artwork.DraygonShades;
using DraygonHealthBandDefinitions = SuperMetroid.Core.Bosses.Draygon.DraygonHealthBandDefinitions;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Botwoon;
using SuperMetroid.Core.Bosses.Botwoon.Artwork;
using SuperMetroid.Core.Bosses.Crocomire.Artwork;
using SuperMetroid.Core.Bosses.Kraid.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.BossBodies;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>
/// The sheet shades a boss's body and its own sprites carry, laid over what the standard sheets say.
/// </summary>
internal static partial class BossSheetShades
{
    const int KraidBodyFirstInk = 112;
    const int KraidRocksRow = 3;
    const int DraygonBackgroundFirstInk = 80;
    const int DraygonHealthFirstColour = 9;
    const int DraygonIntroRow = 1;
    const int DraygonSpriteRow = 7;
    const int CrocomireBodyFirstInk = 112;
    const int CrocomireWallRow = 2;
    const int CrocomireProjectileRow = 5;
    const int CrocomireSkeletonArmRow = 1;
    const int CrocomireWallSpikesRow = 3;
    const int BotwoonRow = 7;

    /// <summary>
    /// Only Kraid's shading reads the used inks and the standard colours; the others ignore both.
    /// </summary>
    delegate IReadOnlyList<SheetShade> BodyShading(BossSourceArtwork bosses, HashSet<int> used, ReadOnlySpan<RgbColor> standard);

    /// <summary>Draygon's parts, each of which draws his own sprites.</summary>
    static readonly HashSet<EnemyDefinitionId> DraygonParts = [EnemyDefinitionId.DraygonBody, EnemyDefinitionId.DraygonFadeMid, EnemyDefinitionId.DraygonHurtFlash, EnemyDefinitionId.DraygonDeathFlash];

    /// <summary>Kraid's parts, each of which carries his sprite rows.</summary>
    static readonly HashSet<EnemyDefinitionId> KraidParts = [EnemyDefinitionId.KraidBodyLeftBottom, EnemyDefinitionId.KraidBodyRightBottom, EnemyDefinitionId.KraidBodyLeftTop, EnemyDefinitionId.KraidBodyRightTop, EnemyDefinitionId.KraidFakeKraid, EnemyDefinitionId.KraidRisingBody, EnemyDefinitionId.KraidMoveLose, EnemyDefinitionId.KraidMoveWin];

    /// <summary>
    /// The shades to copy into the sheets for each boss body.
    /// </summary>
    /// <remarks>
    /// <para>Kraid's body raster is ink <b>112</b> through <b>127</b>, and his eyes at <b>113</b> through <b>115</b> glow. His three eyes need three colours, so each of his bands lays its own eye colours in.</para>
    /// </remarks>
    static readonly Dictionary<BossBodyOwner, BodyShading> BodyShades = new()
    {
        [BossBodyOwner.Draygon] = static (bosses, _, _) => DraygonBackground(bosses),
        [BossBodyOwner.Phantoon] = static (bosses, _, _) => PhantoonSheetShades.Body(bosses),
        [BossBodyOwner.Crocomire] = static (bosses, _, _) => CrocomireBody(bosses),
        [BossBodyOwner.Kraid] = KraidBody,
    };

    /// <summary>
    /// The sheets a boss's own block paints, each with the class's colours laid over what the standard sheets say, keyed by the class that loads them.
    /// </summary>
    static readonly IReadOnlyDictionary<EnemyDefinitionId, Func<BossSourceArtwork, int, IReadOnlyList<SheetShade>>> OwnRowShades = new Dictionary<EnemyDefinitionId, Func<BossSourceArtwork, int, IReadOnlyList<SheetShade>>>
    {
        [EnemyDefinitionId.BotwoonTail] = static (bosses, firstInk) => [.. Botwoon(bosses, firstInk)],
        [EnemyDefinitionId.SporeSpawn] = static (bosses, _) => SporeSpawnSheetShades.Sprites(bosses),
        [EnemyDefinitionId.CrocomireCorpse] = static (bosses, _) => CrocomireSprites(bosses),
        [EnemyDefinitionId.CrocomireHighUnfrozenWreckage] = static (bosses, _) => CrocomireSprites(bosses),
    }.Concat(DraygonParts.Select(static part => KeyValuePair.Create<EnemyDefinitionId, Func<BossSourceArtwork, int, IReadOnlyList<SheetShade>>>(part, (bosses, _) => [.. DraygonSprites(bosses)])))
    .Concat(KraidParts.Select(static part => KeyValuePair.Create<EnemyDefinitionId, Func<BossSourceArtwork, int, IReadOnlyList<SheetShade>>>(part, KraidSprites))).ToDictionary();

    /// <summary>
    /// A boss's sheets named by the boss rather than by the entry drawing them, built from the boss's own sprites and palettes.
    /// </summary>
    static readonly Dictionary<EnemyDefinitionId, Func<BossSourceArtwork, IReadOnlyList<SheetShade>>> SpawnedObjectShades = new Dictionary<EnemyDefinitionId, Func<BossSourceArtwork, IReadOnlyList<SheetShade>>>
    {
        [EnemyDefinitionId.BotwoonTail] = static bosses => [.. Botwoon(bosses, 112)],
        [EnemyDefinitionId.SporeSpawn] = SporeSpawnSheetShades.Sprites,
        [EnemyDefinitionId.CrocomireCorpse] = CrocomireWall,
        [EnemyDefinitionId.CrocomireHighUnfrozenWreckage] = CrocomireWall,
    }.Concat(DraygonParts.Select(static part => KeyValuePair.Create<EnemyDefinitionId, Func<BossSourceArtwork, IReadOnlyList<SheetShade>>>(part, static bosses => [.. DraygonSprites(bosses)])))
    .Concat(KraidParts.Select(static part => KeyValuePair.Create<EnemyDefinitionId, Func<BossSourceArtwork, IReadOnlyList<SheetShade>>>(part, KraidRocks))).ToDictionary();

    /// <summary>A boss's sheets whose rows carry this set's own colours.</summary>
    static readonly Dictionary<EnemyDefinitionId, Func<BossSourceArtwork, LoadedSetColours, IReadOnlyList<SheetRowShade>>> SpawnedRowShades = new()
    {
        [EnemyDefinitionId.CrocomireCorpse] = CrocomireProjectiles,
        [EnemyDefinitionId.CrocomireHighUnfrozenWreckage] = CrocomireProjectiles,
    };

    /// <summary>The classes that paint rows from their own palette block.</summary>
    internal static IEnumerable<EnemyDefinitionId> OwnRowEnemies => OwnRowShades.Keys;

    /// <summary>The shades of a boss body, given the inks its picture uses once placed in <paramref name="palette"/>.</summary>
    internal static IReadOnlyList<SheetShade> Body(BossBodyOwner owner, BossSourceArtwork bosses, ReadOnlySpan<ComposedInk> inks, SpriteImageColours palette, ReadOnlySpan<RgbColor> standard)
    {
        Ensure.NotNull(bosses, nameof(bosses));
        // A boss with no body entry gets no shades, and its inks are never placed.
        if (!BodyShades.TryGetValue(owner, out var shading))
        {
            return [];
        }

        // The span is copied to an array because LINQ cannot run over it. Inks that place at the
        // same palette position collapse into one entry.
        HashSet<int> used = [.. inks.ToArray().Select(ink => ink.PlaceIn(palette))];
        return shading(bosses, used, standard);
    }

    static IReadOnlyList<SheetShade> CrocomireBody(BossSourceArtwork bosses)
    {
        // His fight body, and the same body in white for when he is hurt.
        var body = Crocomire(bosses.CrocomireColors, CrocomireColorCatalog.Band.FightBody);
        return
        [
            SheetShade.Run(CrocomireShades.FightBody, CrocomireBodyFirstInk, body),
            SheetShade.Run(CrocomireShades.BodyHurt, CrocomireBodyFirstInk, [.. body.Select(static _ => RgbColor.White)]),
        ];
    }

    /// <summary>
    /// Kraid's body: his health bands with his eyes' glow laid in, and his death arm.
    /// </summary>
    static List<SheetShade> KraidBody(BossSourceArtwork bosses, HashSet<int> used, ReadOnlySpan<RgbColor> standard)
    {
        var kraid = bosses.KraidColors;
        List<SheetShade> shades = [];
        var eyes = kraid.Eyes().Shaded;

        // His health bands, each with his eyes' colours over inks 113 to 115.
        foreach (var band in KraidPalettes.HealthSequence)
        {
            // 16 colours from the band's first colour in the Health palette, the ones that cover
            // inks 112 to 127.
            var colours = Band(kraid, KraidPaletteSource.Health, band);
            // The band starts at ink 112, so indexes 1 to 3 land on inks 113 to 115. This must
            // happen before the check, which reads the eyes from these colours.
            eyes.CopyTo(colours.AsSpan(1, 3));
            shades.Add(SheetShade.Run(band.Shade, KraidBodyFirstInk, colours));
            // A failing band throws, so no partial list comes back from KraidBody or from Body.
            RequireUniqueEyes(standard, used, colours, band.Shade);
        }

        // His death arm, from its own palette.
        shades.Add(SheetShade.Run(KraidShades.DeathArm, KraidBodyFirstInk, Enumerable.Range(0, 16).Select(colour => kraid.Resolve(KraidPaletteSource.DeathArm, colour)).ToArray()));
        return shades;
    }

    /// <summary>The sheets one of <see cref="OwnRowShades"/>'s classes paints from its own palette block, from <paramref name="firstInk"/> up.</summary>
    internal static IReadOnlyList<SheetShade> OwnRow(BossSourceArtwork bosses, EnemyDefinitionId enemy, int firstInk)
    {
        Ensure.NotNull(bosses, nameof(bosses));
        // A class without an entry gets an empty list, not an error.
        return OwnRowShades.TryGetValue(enemy, out var sprites) ? sprites(bosses, firstInk) : [];
    }

    /// <summary>Crocomire's skeleton arm, drawn on row 0, and his wall spikes.</summary>
    static IReadOnlyList<SheetShade> CrocomireSprites(BossSourceArtwork bosses)
    {
        var crocomire = bosses.CrocomireColors;
        // Only the skeleton arm is forced onto draw row 0; the wall spikes carry no DrawRow
        // override.
        return
        [
            SheetShade.Run(CrocomireShades.SkeletonArm, 16, Crocomire(crocomire, CrocomireColorCatalog.Band.SkeletonArm)) with { DrawRow = 0 },
            SheetShade.Run(CrocomireShades.WallSpikes, 48, Crocomire(crocomire, CrocomireColorCatalog.Band.WallSpikes)),
        ];
    }

    /// <summary>Kraid's health bands from his secondary palette, from <paramref name="firstInk"/> up.</summary>
    static IReadOnlyList<SheetShade> KraidSprites(BossSourceArtwork bosses, int firstInk)
    {
        var kraid = bosses.KraidColors;

        // His health bands, on his own rows.
        return [.. KraidPalettes.HealthSequence.Select(band => SheetShade.Run(band.Shade, firstInk, Band(kraid, KraidPaletteSource.Secondary, band)))];
    }

    /// <summary>The sheets a boss's spawned objects draw from the boss's own colours.</summary>
    internal static IReadOnlyList<SheetShade> SpawnedObjects(BossSourceArtwork bosses, EnemyDefinitionId enemy)
    {
        Ensure.NotNull(bosses, nameof(bosses));
        return SpawnedObjectShades.TryGetValue(enemy, out var shades) ? shades(bosses) : [];
    }

    /// <summary>Kraid's rocks, from his initial target palette.</summary>
    static IReadOnlyList<SheetShade> KraidRocks(BossSourceArtwork bosses)
    {
        var kraid = bosses.KraidColors;
        // The rocks take 16 colours at ink 48 from the initial target palette, not from the health
        // bands.
        return [SheetShade.Run(KraidShades.Rocks, 48, Enumerable.Range(0, 16).Select(colour => kraid.Resolve(KraidPaletteSource.InitialTarget, colour)).ToArray())];
    }

    /// <summary>Crocomire's wall, from the first 16 colours of his initial wall band.</summary>
    static IReadOnlyList<SheetShade> CrocomireWall(BossSourceArtwork bosses) =>
        [SheetShade.Run(CrocomireShades.Wall, 32, Crocomire(bosses.CrocomireColors, CrocomireColorCatalog.Band.InitialWall)[..16])];

    /// <summary>
    /// The sheet rows with this set's own colours that these classes' spawned graphics read.
    /// </summary>
    internal static IReadOnlyList<SheetRowShade> SpawnedRows(BossSourceArtwork bosses, LoadedSetColours colours, EnemyDefinitionId enemy)
    {
        Ensure.NotNull(bosses, nameof(bosses));
        Ensure.NotNull(colours, nameof(colours));
        return SpawnedRowShades.TryGetValue(enemy, out var rows) ? rows(bosses, colours) : [];
    }

    static IReadOnlyList<SheetRowShade> CrocomireProjectiles(BossSourceArtwork bosses, LoadedSetColours colours)
    {
        var crocomire = Crocomire(bosses.CrocomireColors, CrocomireColorCatalog.Band.InitialProjectile);
        // Only the first 16 colours of the projectile band go to row 5; the slice throws if the
        // band has fewer.
        return [new SheetRowShade(CrocomireShades.Projectiles, CrocomireProjectileRow, colours.With(CrocomireProjectileRow, 0, crocomire[..16]))];
    }

    /// <summary>
    /// Draygon's background drawing and its white flash, at 16 inks, and his health bands.
    /// </summary>
    internal static List<SheetShade> DraygonBackground(BossSourceArtwork bosses)
    {
        var draygon = bosses.DraygonColors;
        List<SheetShade> shades =
        [
            SheetShade.Run(DraygonShades.Body, DraygonBackgroundFirstInk, Enumerable.Range(0, 16).Select(draygon.ResolveBackground).ToArray()),
            SheetShade.Run(DraygonShades.BodyWhite, DraygonBackgroundFirstInk, Enumerable.Range(0, 16).Select(draygon.ResolveWhiteFlash).ToArray()),
        ];

        // His health bands, highest first.
        foreach (var band in DraygonHealthBandDefinitions.HighestFirst)
        {
            // 89 is ink 80 plus colour 9. Each health band lays 4 colours over inks 89 to 92
            // inside the background run, added highest band first.
            shades.Add(SheetShade.Run(DraygonShades.Health(band), 89, Enumerable.Range(0, 4).Select(colour => draygon.ResolveHealthBand(band, colour)).ToArray()));
        }

        return shades;
    }

    /// <summary>Draygon's intro, sprite and white-flash colours, which his own entry draws from.</summary>
    static IEnumerable<SheetShade> DraygonSprites(BossSourceArtwork bosses)
    {
        var draygon = bosses.DraygonColors;
        // 25 colours from ink 16 reach ink 40, filling one 16-ink row and 9 inks of the next.
        yield return SheetShade.Run(DraygonShades.Intro, 16, Enumerable.Range(0, 25).Select(draygon.ResolveIntro).ToArray());
        yield return SheetShade.Run(DraygonShades.Sprite, 112, Enumerable.Range(0, 16).Select(draygon.ResolveSprite).ToArray());
        // The white flash shares inks 112 to 127 with the sprite run, and uses the same colours as
        // BodyWhite does at ink 80.
        yield return SheetShade.Run(DraygonShades.SpriteWhite, 112, Enumerable.Range(0, 16).Select(draygon.ResolveWhiteFlash).ToArray());
    }

    static RgbColor[] Crocomire(CrocomireColorCatalog crocomire, CrocomireColorCatalog.Band band) => [.. Enumerable.Range(0, CrocomireColorCatalog.Counts[band]).Select(colour => crocomire.Get(band, colour))];

    /// <summary>Botwoon's health bands, 16 colours each from <paramref name="firstInk"/> up.</summary>
    static IEnumerable<SheetShade> Botwoon(BossSourceArtwork bosses, int firstInk)
    {
        var botwoon = bosses.BotwoonColors;
        foreach (var band in BotwoonHealthBandDefinitions.InOrderShown)
        {
            // Every band starts at the same firstInk, so the bands are alternatives over the same
            // 16 inks.
            yield return SheetShade.Run(BotwoonShades.Health(band), firstInk, Enumerable.Range(0, 16).Select(colour => botwoon.HealthColor(band, colour)).ToArray());
        }
    }

    /// <summary>One of Kraid's health bands: 16 colours from its first colour.</summary>
    /// <param name="source">The palette the band's colours are read from.</param>
    static RgbColor[] Band(KraidColorCatalog kraid, KraidPaletteSource source, KraidHealthSequenceBand band) => [.. Enumerable.Range(band.FirstColour, 16).Select(colour => kraid.Resolve(source, colour))];

    /// <summary>
    /// Kraid's glow, read as colours rather than inks, must pass under every band.
    /// </summary>
    /// <remarks>
    /// The eyes sit on the same inks under every band, so whether a view of the head is lit is a read of the three colours in those inks. Two eyes of one colour, or an eye colour the body already wears, would make the glow ambiguous.
    /// </remarks>
    static void RequireUniqueEyes(ReadOnlySpan<RgbColor> standard, HashSet<int> used, RgbColor[] colours, PictureShade band)
    {
        // The eye inks, 113 to 115, are the ones left out of the body check below.
        var eyes = Enumerable.Range(113, 3).ToHashSet();
        // A copy of the standard colours with this band laid over ink 112 onward, so the check
        // reads what the sheet will show; standard itself is left unchanged. With a 16-colour
        // band, standard needs at least 128 entries or the copy throws.
        var shown = standard.ToArray(); colours.CopyTo(shown, KraidBodyFirstInk);
        var eye = eyes.Select(ink => shown[ink]).ToArray();
        // The three eye inks must show three distinct colours; any repeat rejects the whole band.
        if (eye.Distinct().Count() != eye.Length) throw new InvalidDataException($"Kraid's band {band} gives two eyes one colour, which his glow cannot tell apart.");
        foreach (var ink in used)
        {
            // A used ink fails if it shows one of the eye colours, for example ink 120 wearing the
            // colour at 114. The first ink of each 16-ink row is skipped, as the console draws it
            // transparent. The eye inks are skipped because they are meant to hold those colours.
            // Used inks outside 112 to 127 are checked against the standard colours.
            if (ink % 16 is not 0 && !eyes.Contains(ink) && eye.Contains(shown[ink])) throw new InvalidDataException($"Kraid's band {band} shows an eye colour at ink {ink} of his body, which his glow would recolour.");
        }
    }
}
