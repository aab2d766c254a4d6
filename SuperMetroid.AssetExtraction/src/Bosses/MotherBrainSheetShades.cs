using System.IO;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;
using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Bosses.MotherBrain.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Corpses.Artwork;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>
/// The recolours of Mother Brain's encounter: her health bands, the rainbow phases, the drain to grey and the
/// revival, the death and corpse fades, the room's flashes and lights, the baby Metroid's colours and the Zebetite
/// pulses, for the sprite sheet and the background layer.
/// </summary>
internal static partial class MotherBrainSheetShades
{
    /// <summary>A sixteen-colour palette line.</summary>
    private const int Group = 16;

    /// <summary>The first colour of a line that the recolours write.</summary>
    private const int FirstColour = Group / 16;

    /// <summary>The palette lines the brain's, the attack's and the legs' colours sit in.</summary>
    private const int BrainRow = 1 * Group;
    /// <summary>
    /// Inks 32 to 47 and 48 to 63. With FirstColour at 1, a full run of 15 colours skips each
    /// line's colour 0.
    /// </summary>
    private const int AttackRow = 2 * Group;
    private const int LegsRow = 3 * Group;

    /// <summary>The colour the legs' drain and revival runs begin at within their line.</summary>
    private const int DrainedLegsFirstColour = 4;

    /// <summary>The seventh palette line.</summary>
    private const int SeventhRow = 7 * Group;

    /// <summary>The palette line the background body's colours are written to.</summary>
    private const int BodyGroup = 4 * Group;

    /// <summary>The colour the baby Metroid's membrane pulse begins at within its line.</summary>
    private const int MembraneFirstColour = 5;

    /// <summary>The length of a flash's first run of colours, and where its later runs' colours begin.</summary>
    private const int PulseFirstColour = 12;

    /// <summary>The palette line each enemy of Mother Brain's encounter is drawn with.</summary>
    private static readonly Dictionary<EnemyDefinitionId, int> DrawRows = new()
    {
        [EnemyDefinitionId.MotherBrain] = 1,
        [EnemyDefinitionId.MotherBrainNeck] = 0,
        [EnemyDefinitionId.MotherBrainRearLeg] = 7,
        [EnemyDefinitionId.MotherBrainGlassShard] = 2,
        [EnemyDefinitionId.MotherBrainTubeProjectile] = 2,
    };

    /// <summary>
    /// Confirms that the graphics-set data draws one of the encounter's enemies in the palette line its shades
    /// write to.
    /// </summary>
    internal static void RequireDrawRow(EnemyDefinitionId enemy, int row)
    {
        // Enemies missing from the table are rejected rather than passed, so an enemy added to the
        // encounter needs an entry here.
        if (!DrawRows.TryGetValue(enemy, out var drawRow))
        {
            throw new InvalidDataException($"Mother Brain's encounter shades place no row for {enemy}.");
        }

        // Rows here are palette line numbers from 0 to 7, not ink indexes such as BrainRow.
        if (row != drawRow)
        {
            throw new InvalidDataException($"The graphics-set data draws {enemy} in row {row}, but Mother Brain's encounter writes its colours to row {drawRow}.");
        }
    }

    /// <summary>The first ink of each of a flash's three runs.</summary>
    private static readonly int[] FlashFirstInks = [LegsRow + DrainedLegsFirstColour, 5 * Group + 3, SeventhRow + 3];

    /// <summary>The first ink of each of a lights fade's two runs.</summary>
    private static readonly int[] LightsFirstInks = [LegsRow + FirstColour, 5 * Group + FirstColour];

    /// <summary>
    /// The sprite sheet's recolours: the health bands, the rainbow phases, the battle's own, the death and corpse
    /// fades, and the baby Metroid's arrival and fade.
    /// </summary>
    internal static IReadOnlyList<SheetShade> Sprites(ImportAreaMapPresentation maps, BossSourceArtwork bosses)
    {
        Ensure.NotNull(bosses);

        Ensure.NotNull(maps);
        var health = maps.MotherBrainHealthPalette;
        var rainbow = maps.MotherBrainRainbowColours;
        var room = maps.MotherBrainRoomColors;
        var death = bosses.MotherBrainDeathColors;
        var baby = bosses.BabyMetroidCutsceneColors;

        // Entries come out in this order: health, rainbow, room, death body, corpse, baby arrival,
        // baby fade.
        var shades = HealthSprites(health);
        shades.AddRange(RainbowSprites(rainbow));
        // This new list copies the health and rainbow entries. All later shades are added only to
        // it.
        var sprites = new List<SheetShade>(shades);
        sprites.AddRange(RoomSprites(room));

        foreach (var image in Images(MotherBrainFadeDefinitions.DeathBody, death.BodyFadeFrameCount))
        {
            // Death body runs write 14 colours: brain inks 17 to 30 and legs inks 49 to 62.
            sprites.Add(BrainAndLegs(MotherBrainShades.Fade(image), legsFirstInk: LegsRow + FirstColour, brain: Colours(14, colour => death.BodyColor(image.Step, colour)), legs: Colours(14, colour => death.LegColor(image.Step, colour))));
        }

        foreach (var image in Images(MotherBrainFadeDefinitions.CorpseFade, death.CorpseFadeFrameCount))
        {
            // The corpse fade writes 15 brain colours, inks 17 to 31.
            sprites.Add(SheetShade.Run(MotherBrainShades.Fade(image), firstInk: BrainRow + FirstColour, colours: Colours(15, colour => death.CorpseColor(image.Step, colour))));
        }

        // The arrival writes inks 113 to 127. The fade below writes only 14 colours, up to ink
        // 126.
        sprites.Add(SheetShade.Run(MotherBrainShades.BabyArrives, firstInk: 7 * Group + FirstColour, colours: Colours(15, baby.InitialColor)));

        // The six is fixed here, so this checks that BabyFade defines six images rather than
        // comparing against installed rows.
        foreach (var image in Images(MotherBrainFadeDefinitions.BabyFade, 6))
        {
            sprites.Add(SheetShade.Run(MotherBrainShades.Fade(image), firstInk: 7 * Group + FirstColour, colours: Colours(14, colour => baby.FadeColor(image.Step, colour))));
        }

        return sprites;
    }

    /// <summary>The background body's recolours: the health bands, the rainbow phases, and the death fade.</summary>
    internal static IReadOnlyList<SheetShade> BodyLayer(ImportAreaMapPresentation maps, BossSourceArtwork bosses)
    {
        Ensure.NotNull(maps);
        Ensure.NotNull(bosses);

        var health = maps.MotherBrainHealthPalette;
        var rainbow = maps.MotherBrainRainbowColours;
        var death = bosses.MotherBrainDeathColors;

        var body = HealthBackground(health);
        body.AddRange(RainbowBackground(rainbow));

        foreach (var image in Images(MotherBrainFadeDefinitions.DeathBody, death.BodyFadeFrameCount))
        {
            // The background's death fade writes 14 body colours, inks 65 to 78.
            body.Add(Body(MotherBrainShades.Fade(image), Colours(14, colour => death.BodyColor(image.Step, colour))));
        }

        return body;
    }

    /// <summary>The room's flashes and lights.</summary>
    internal static IReadOnlyList<SheetShade> Room(ImportAreaMapPresentation maps)
    {
        Ensure.NotNull(maps);

        return RoomBackground(maps.MotherBrainRoomColors);
    }

    /// <summary>Mother Brain's brain and legs across each of her health bands.</summary>
    internal static List<SheetShade> HealthSprites(MotherBrainHealthPalettePresentation health)
    {
        Ensure.NotNull(health);

        var shades = new List<SheetShade>();

        // This adds one entry per band in HighestFirst order, each writing brain inks 17 to 31 and
        // legs inks 49 to 63.
        foreach (var band in MotherBrainHealthBandDefinitions.HighestFirst)
        {
            shades.Add(BrainAndLegs(MotherBrainShades.Health(band), legsFirstInk: LegsRow + FirstColour,
                brain: Colours(15, colour => health.body.Colour(band, colour)),
                legs: Colours(15, colour => health.backLegs.Colour(band, colour))));
        }

        return shades;
    }

    /// <summary>Her rainbow phases, her restoration, the drain to grey and the revival, and the fake death's fades.</summary>
    internal static List<SheetShade> RainbowSprites(InstalledMotherBrainRainbowPalette rainbow)
    {
        // Brain and leg lengths come from each installed phase, so a phase with a shorter table
        // writes fewer inks.
        SheetShade Phase(PictureShade shade, InstalledMotherBrainRainbowPalette.PaletteFrame phase) =>
            BrainAndLegs(shade, legsFirstInk: LegsRow + FirstColour,
                brain: Colours(phase.Body.Length, colour => phase.Body[colour]),
                legs: Colours(phase.LegCount, phase.Leg));

        Ensure.NotNull(rainbow);

        var shades = new List<SheetShade>();

        foreach (var image in Steps(MotherBrainRainbowImage.All, rainbow.rainbow.Length, "rainbow"))
        {
            shades.Add(Phase(MotherBrainShades.Rainbow(image), rainbow.rainbow[image.Step]));
        }

        // The restoration uses the normal row, written the same way as a rainbow phase.
        shades.Add(Phase(MotherBrainShades.Restored, rainbow.normal));

        foreach (var image in Images(MotherBrainFadeDefinitions.DrainToGrey, rainbow.toGrey.Length))
        {
            // Drain and revival write the legs from ink 52, colour 4 of the fourth line, rather
            // than from ink 49 as the bands and phases do.
            shades.Add(BrainAndLegs(MotherBrainShades.Fade(image), legsFirstInk: LegsRow + DrainedLegsFirstColour,
                brain: Colours(rainbow.toGrey.BodyCount, colour => rainbow.toGrey.Body(image.Step, colour)),
                legs: Colours(rainbow.toGrey.LegCount, colour => rainbow.toGrey.Leg(image.Step, colour))));
        }

        foreach (var image in Images(MotherBrainFadeDefinitions.RevivalFromGrey, rainbow.fromGrey.Length))
        {
            shades.Add(BrainAndLegs(MotherBrainShades.Fade(image), legsFirstInk: LegsRow + DrainedLegsFirstColour,
                brain: Colours(rainbow.fromGrey.BodyCount, colour => rainbow.fromGrey.Body(image.Step, colour)),
                legs: Colours(rainbow.fromGrey.LegCount, colour => rainbow.fromGrey.Leg(image.Step, colour))));
        }

        // The fake death writes three brain colours, inks 17 to 19, in each of eight images.
        foreach (var image in Images(MotherBrainFadeDefinitions.FakeDeathToGrey, 8))
        {
            shades.Add(SheetShade.Run(MotherBrainShades.Fade(image), firstInk: BrainRow + FirstColour,
                colours: Colours(3, index => rainbow.fakeDeathToGrey.Body(image.Step, index))));
        }

        foreach (var image in Images(MotherBrainFadeDefinitions.FakeDeathFromGrey, 8))
        {
            shades.Add(SheetShade.Run(MotherBrainShades.Fade(image), firstInk: BrainRow + FirstColour,
                colours: Colours(3, index => rainbow.fromGrey.Body(image.Step, index))));
        }

        return shades;
    }

    /// <summary>The background's share of Mother Brain's health bands.</summary>
    internal static List<SheetShade> HealthBackground(MotherBrainHealthPalettePresentation health)
    {
        Ensure.NotNull(health);

        var shades = new List<SheetShade>();

        foreach (var band in MotherBrainHealthBandDefinitions.HighestFirst)
        {
            // These are the same body colours as the sprite bands, written to inks 65 to 79 in the
            // fifth line.
            shades.Add(Body(MotherBrainShades.Health(band),
                Colours(15, colour => health.body.Colour(band, colour))));
        }

        return shades;
    }

    /// <summary>The background's share of her rainbow phases, her restoration, the drain to grey and the revival.</summary>
    internal static List<SheetShade> RainbowBackground(InstalledMotherBrainRainbowPalette rainbow)
    {
        Ensure.NotNull(rainbow);

        var shades = new List<SheetShade>();

        foreach (var image in Steps(MotherBrainRainbowImage.All, rainbow.rainbow.Length, "rainbow"))
        {
            var phase = rainbow.rainbow[image.Step];

            shades.Add(Body(MotherBrainShades.Rainbow(image), Colours(phase.Body.Length, colour => phase.Body[colour])));
        }

        shades.Add(Body(MotherBrainShades.Restored, Colours(rainbow.normal.Body.Length, colour => rainbow.normal.Body[colour])));

        foreach (var image in Images(MotherBrainFadeDefinitions.DrainToGrey, rainbow.toGrey.Length))
        {
            shades.Add(Body(MotherBrainShades.Fade(image),
                Colours(rainbow.toGrey.BodyCount, colour => rainbow.toGrey.Body(image.Step, colour))));
        }

        foreach (var image in Images(MotherBrainFadeDefinitions.RevivalFromGrey, rainbow.fromGrey.Length))
        {
            shades.Add(Body(MotherBrainShades.Fade(image),
                Colours(rainbow.fromGrey.BodyCount, colour => rainbow.fromGrey.Body(image.Step, colour))));
        }

        return shades;
    }

    /// <summary>The battle's own shades.</summary>
    internal static IReadOnlyList<SheetShade> RoomSprites(MotherBrainRoomColorPresentation room)
    {
        Ensure.NotNull(room);

        return
        [
            Rows(MotherBrainShades.PhaseTwo,
                new(AttackRow + FirstColour, Colours(15, room.phaseTwoAttack.Colour)),
                new(LegsRow + FirstColour, Colours(15, room.phaseTwoRearLeg.Colour))),
            Rows(MotherBrainShades.RoomEntry,
                new(LegsRow + FirstColour, Colours(15, room.initialGlassShard.Colour)),
                new(SeventhRow + FirstColour, Colours(15, room.initialTubeProjectile.Colour))),
        ];
    }

    /// <summary>The room's flashes, the final room, the lights going out and their recovery.</summary>
    internal static List<SheetShade> RoomBackground(MotherBrainRoomColorPresentation room)
    {
        Ensure.NotNull(room);

        var shades = new List<SheetShade>();

        foreach (var image in Steps(MotherBrainRoomFlashImage.All, room.flash.RowCount, "room flash"))
        {
            shades.Add(Flash(MotherBrainShades.Flash(image), colour => room.flash.Colour(image.Step, colour)));
        }

        shades.Add(Flash(MotherBrainShades.FinalRoom, colour => room.finalRoom.Colour(colour)));
        shades.Add(Lights(MotherBrainShades.LightsOut, _ => RgbColor.Black));

        foreach (var image in MotherBrainFadeDefinitions.RecoveryLights.Images)
        {
            shades.Add(Lights(MotherBrainShades.Fade(image), colour => room.recoveryLights.Colour(image.Step, colour)));
        }

        return shades;
    }

    /// <summary>The baby Metroid's target colours and its membrane pulse.</summary>
    internal static IReadOnlyList<SheetShade> BabyMetroid(BossSourceArtwork bosses)
    {
        Ensure.NotNull(bosses);

        var babyMetroid = bosses.BabyMetroidColors;
        var shades = new List<SheetShade>
        {
            Rows(TourianCorpseShades.BabyMetroidTargets,
                new(17, Colours(15, colour => babyMetroid.TargetColor(BabyMetroidColorTarget.Sidehopper, colour + 1))),
                new(33, Colours(15, colour => babyMetroid.TargetColor(BabyMetroidColorTarget.BabyMetroid, colour + 1)))),
        };

        foreach (var pulse in Steps(BabyMetroidMembranePulse.All, 8, "membrane pulse"))
        {
            // Each membrane step writes four colours, inks 37 to 40, starting at colour 5 of the
            // attack line.
            shades.Add(SheetShade.Run(BabyMetroidShades.Membrane(pulse), AttackRow + MembraneFirstColour, Colours(4, colour => babyMetroid.NormalColor(pulse.Step, colour))));
        }

        return shades;
    }

    /// <summary>The Zebetites' pulse colours.</summary>
    internal static IReadOnlyList<SheetShade> Zebetites(BossSourceArtwork bosses)
    {
        Ensure.NotNull(bosses);

        var zebetites = bosses.ZebetiteColors;

        var shades = new List<SheetShade>();

        // Steps runs before Select, so a count mismatch throws at once, and AddRange enumerates
        // every pulse here.
        shades.AddRange(Steps(ZebetitePulse.All, 8, "Zebetite pulse").Select(pulse =>
            SheetShade.Run(ZebetiteShades.Pulse(pulse), 44, Colours(2, colour => zebetites.Resolve(pulse.Step, colour)))));

        return shades.AsReadOnly();
    }

    /// <summary>
    /// Throws unless the cycle's step count equals the installed rows, and otherwise returns the
    /// list unchanged, so each step's Step can index those rows.
    /// </summary>
    private static IReadOnlyList<T> Steps<T>(IReadOnlyList<T> steps, int installed, string cycle)
    {
        if (installed != steps.Count)
        {
            throw new InvalidDataException($"Mother Brain's {cycle} shows {steps.Count} steps, but the installation holds {installed} rows of its colours.");
        }

        return steps;
    }

    /// <summary>
    /// The same rule for a fade: its image count must equal the installed rows, or the whole build
    /// stops with InvalidDataException.
    /// </summary>
    private static IReadOnlyList<MotherBrainFadeImage> Images(MotherBrainFade fade, int installed)
    {
        if (installed != fade.Images.Count)
        {
            throw new InvalidDataException($"Mother Brain's {fade} shows {fade.Images.Count} images, but the installation holds {installed} rows of its colours.");
        }

        return fade.Images;
    }

    private static SheetShade BrainAndLegs(PictureShade shade, int legsFirstInk, RgbColor[] brain, RgbColor[] legs) =>
        Rows(shade, new(BrainRow + FirstColour, brain), new(legsFirstInk, legs));

    private static SheetShade Body(PictureShade shade, RgbColor[] body) =>
        SheetShade.Run(shade, BodyGroup + FirstColour, body);

    private static SheetShade Flash(PictureShade shade, Func<int, RgbColor> colour)
    {
        // A flash reads 24 source colours. Indexes 0 to 11 go to inks 52 to 63, starting at colour
        // 4 of the fourth line, and indexes 12 to 23 go to both later runs.
        var run = Colours(PulseFirstColour, colour);
        // The second and third runs share this one array, so inks 83 to 94 and inks 115 to 126
        // always receive the same colours.
        var from = Colours(PulseFirstColour, index => colour(PulseFirstColour + index));
        return Rows(shade,
            new(FlashFirstInks[0], run),
            new(FlashFirstInks[1], from),
            new(FlashFirstInks[2], from));
    }

    /// <summary>
    /// Lights read 28 source colours: indexes 0 to 13 fill inks 49 to 62, and 14 to 27 fill inks 81
    /// to 94. LightsOut feeds black to every one of them.
    /// </summary>
    private static SheetShade Lights(PictureShade shade, Func<int, RgbColor> colour) =>
        Rows(shade, new(LightsFirstInks[0], Colours(14, colour)), new(LightsFirstInks[1], Colours(14, index => colour(14 + index))));

    /// <summary>
    /// Every run is tagged with the same shade and then combined under it, so one entry recolours
    /// several lines at once.
    /// </summary>
    private static SheetShade Rows(PictureShade shade, params ColourRun[] runs) =>
        SheetShade.Combined(shade, runs.Select(run => SheetShade.Run(shade, run.FirstInk, run.Colours)));

    /// <summary>
    /// Element i of the result is colour(i), for i from 0 to count - 1. A count of zero gives an
    /// empty array.
    /// </summary>
    private static RgbColor[] Colours(int count, Func<int, RgbColor> colour) => Enumerable.Range(0, count).Select(colour).ToArray();
}
