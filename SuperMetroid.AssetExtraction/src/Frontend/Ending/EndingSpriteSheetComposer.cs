/*
 * Builds the sprite sheet sources for each ending scene. It picks a page description for the sheet
 * and composes the OBJ character page from that page's transfers. It then gathers coloured frames
 * for each family's drawn poses and the completion text's typed letters, then the logo when the
 * page asks for it, then the shooting stars when the scene draws them. Afterwards it collects the
 * palettes each colouring's frames use and hands them, with the page's base sprite colours, to the
 * shade builder. FrameNames lists names in the same order as Sources builds frames, so the two
 * must change together.
 */
using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Cinematics;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.AssetExtraction.Fx.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Ending;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

/// <summary>
/// The ending scenes' sprite sheets: each page's shown poses, the letters of its typed
/// texts and its shooting stars, with their palettes and shades.
/// </summary>
internal static partial class EndingSpriteSheetComposer
{
  /// <summary>
  /// Shared by Sources and FrameNames, so the star frames appear in the same order in both.
  /// </summary>
  private static IEnumerable<EndingShootingStarLook> StarSheetFrames => EndingShootingStarFrames.Visible;

  /// <summary>The frames, colours and shades of <paramref name="sheet"/>'s sprite sheet.</summary>
  internal static SpriteSheetSources Sources(SpriteSheetId sheet, ImportEndingObjectArtwork objects, EndingPaletteSet palettes, EndingFontCharacters font, IPaletteFxColorSource paletteFx)
  {
    Ensure.NotNull(objects);
    Ensure.NotNull(palettes);
    EndingPage page = Page(sheet);
    EndingSheetDraws draws = EndingSceneActors.Of(sheet);
    var transfers = new EndingTransferArtwork(objects, font);
    // One object selection drives both the sprite sizes and the character page's layout, so every
    // frame below is cut and sized against the same setting.
    int objectSelection = EndingSheetObjectSelectionDefinitions.Of(sheet);
    ScreenObjectSizes sizes = ObjectSelectionCodec.Sizes(objectSelection);
    // The page's own transfers form the character page for its families and stars; the logo, if
    // any, gets a separate page below.
    SpriteArtwork characters = Characters(page.Transfers, transfers, objectSelection);

    var frames = new List<ColouredFrame<EndingSpriteColouring>>();
    // Collects the names of typed letters that have no parts; they get no frame but still reach
    // the sheet as Blank.
    var blank = new List<string>();
    // ShownFamilies cuts each family down to the poses the scene draws, and throws if the scene
    // draws a pose the family lacks.
    foreach (ICinematicSpriteFrames family in ShownFamilies(sheet, page.Families.Select(objects.SpritesOf), draws))
    {
      AddFamily(frames, blank, family, draws, objects.CompletionTextSprites.Typings, characters, sizes);
    }

    if (page.Logo)
    {
      // The logo is composed from LogoTransfers (credits art, then the post-shot parts), so its
      // frames index a different character page than the page's other frames.
      SpriteArtwork logoCharacters = Characters(LogoTransfers, transfers, objectSelection);
      foreach (ICinematicSpriteFrames family in ShownFamilies(sheet, [objects.SpritesOf(CinematicSpriteFamily.Logo)], draws))
      {
        AddFamily(frames, blank, family, draws, objects.CompletionTextSprites.Typings, logoCharacters, sizes);
      }
    }

    if (draws.Stars)
    {
      // Stars use the sprite set of the ShootingStars colouring, and every star frame is built at
      // part offset 0.
      int stars = EndingScreenInks.SpriteSet(EndingSpriteColouring.ShootingStars);
      // Each star frame is one part, coloured only as ShootingStars.
      frames.AddRange(StarSheetFrames.Select(frame =>
      {
        string name = EndingShootingStarFrames.SheetFrameName(frame);
        return new ColouredFrame<EndingSpriteColouring>(
          new SheetFrameSource(name, new SpriteFrame(name, ImmutableCollectionsMarshal.AsImmutableArray(
            new SpriteFramePart[] { EndingShootingStarParts.Appearance(frame).ToFramePart(0, sizes, false) })), characters, stars, 0),
          EndingSpriteColouring.ShootingStars,
          [EndingSpriteColouring.ShootingStars]);
      }));
    }

    // Groups the frames by colouring, mapping each colouring to its sprite set.
    ColouringPictures<EndingSpriteColouring> coloured = ColouringPictures<EndingSpriteColouring>.Of(
      frames, EndingScreenInks.SpriteSet);
    // Records which OBJ palettes each colouring's frames actually draw in, for the shade lookup
    // below.
    Dictionary<EndingSpriteColouring, SortedSet<int>> ownSets = OwnSets(frames);
    RgbColor[] @base = page.SpriteColours(palettes);
    var sources = new List<SheetFrameSource>();
    sources.AddRange(frames.Select(frame => frame.Frame));
    // For each colouring, Shades gets the palettes its frames use; a colouring with no frames with
    // palettes gets an empty set instead of a missing key.
    return new SpriteSheetSources(
      sources,
      @base,
      sizes,
      Blank: blank)
    { Shades = EndingScreenShades.Sprites(
        EndingScreenShades.Screen(palettes, paletteFx), @base, coloured,
        colouring => ownSets.TryGetValue(colouring, out SortedSet<int>? own) ? own : []) };
  }

  /// <summary>Every frame <see cref="Sources"/> gives <paramref name="sheet"/>, in its order.</summary>
  internal static IEnumerable<string> FrameNames(SpriteSheetId sheet)
  {
    // Must mirror Sources: families in page order, then the logo family, then stars.
    EndingPage page = Page(sheet);
    EndingSheetDraws draws = EndingSceneActors.Of(sheet);
    IEnumerable<CinematicSpriteFamily> families = page.Logo
      ? page.Families.Append(CinematicSpriteFamily.Logo)
      : page.Families;
    // Each family contributes its shown poses, then its typed letters; the letters include blank
    // ones that Sources lists only in Blank, so these names match Sources' frames plus its blank
    // list.
    IEnumerable<string> names = families.SelectMany(family =>
      ShownPoses(sheet, family, draws).Select(pose => CinematicSpriteSheet.FrameName(family, pose))
        .Concat(LetterNames(family, draws)));
    // Stars are appended only when the scene draws them, the same check Sources makes.
    return draws.Stars ? names.Concat(StarSheetFrames.Select(EndingShootingStarFrames.SheetFrameName)) : names;
  }

  /// <summary>
  /// The poses of <paramref name="family"/> the sheet's scene draws, in cartridge order; a drawn
  /// pose the family doesn't compose is an error.
  /// </summary>
  private static IEnumerable<CinematicSpritePose> ShownPoses(SpriteSheetId sheet, CinematicSpriteFamily family, EndingSheetDraws draws)
  {
    // The scene's drawn poses for this family, taken from the keys of its colouring map.
    var drawn = new HashSet<CinematicSpritePose>(draws.Poses(family).Keys);
    // The poses the family itself composes; a drawn pose outside this set is rejected below.
    var familyPoses = new HashSet<CinematicSpritePose>(CinematicSpritePoses.Of(family));
    foreach (CinematicSpritePose pose in drawn)
    {
      if (!familyPoses.Contains(pose))
      {
        // Fails the whole sheet rather than silently dropping a pose the scene expects to draw.
        throw new InvalidDataException($"The scene of {sheet} shows pose {pose}, which none of its families composes.");
      }
    }

    // The cartridge's own order.
    return familyPoses.Where(drawn.Contains)
      .OrderBy(CinematicSpritemapSources.CartridgeOrder);
  }

  /// <summary>
  /// Each of <paramref name="families"/>, cut down to the poses the sheet's scene shows.
  /// </summary>
  private static ICinematicSpriteFrames[] ShownFamilies(
    SpriteSheetId sheet, IEnumerable<ICinematicSpriteFrames> families, EndingSheetDraws draws) =>
    [.. families.Select(family => CinematicShownFrames.Of(family,
      new HashSet<CinematicSpritePose>(ShownPoses(sheet, family.Family, draws)),
      static _ => true))];

  /// <summary>
  /// Adds the family's poses, each coloured as the scene draws it, and for the completion text family
  /// every letter of the scene's typed texts; letters without parts go to <paramref name="blank"/>.
  /// </summary>
  private static void AddFamily(List<ColouredFrame<EndingSpriteColouring>> frames, List<string> blank, ICinematicSpriteFrames family, EndingSheetDraws draws, System.Collections.Generic.IReadOnlyDictionary<EndingTextTyping, SpriteComposition> typings, SpriteArtwork characters, ScreenObjectSizes sizes)
  {
    // Every pose left in family.Frames must be a key here; ShownFamilies has already cut the
    // frames down to drawn poses, which keeps the lookup from missing.
    Dictionary<CinematicSpritePose, List<EndingSpriteColouring>> colourings = draws.Poses(family.Family);
    foreach ((CinematicSpritePose pose, SpriteComposition picture) in family.Frames
      .OrderBy(pair => CinematicSpritemapSources.CartridgeOrder(pair.Key)))
    {
      string name = CinematicSpriteSheet.FrameName(family.Family, pose);
      // The first colouring chooses the frame's sprite set; the full list is kept so OwnSets
      // credits the frame's palettes to every colouring.
      EndingSpriteColouring[] colours = [.. colourings[pose]];
      frames.Add(new ColouredFrame<EndingSpriteColouring>(
        new SheetFrameSource(name, picture.ToFrame(name, 0, sizes), characters, EndingScreenInks.SpriteSet(colours[0]), 0),
        colours[0], colours));
    }

    // Only the completion text family carries typed-text letters, the same check LetterNames uses.
    if (family.Family != EndingSpriteSheets.Cinematic(EndingSpriteFamily.EndingCompletionText))
    {
      return;
    }

    foreach ((EndingTypedText text, List<EndingSpriteColouring> colours) in draws.Texts)
    {
      // The typing steps of one text. Each step yields one letter, so index i of the glyphs below
      // pairs with step i.
      IReadOnlyList<EndingTextTyping> takings = EndingTextAnimations.Typings(text);

      var glyph = new List<SpriteFrame>();
      // Each step's composition is rendered as a frame named after the whole text, giving
      // TypedTextGlyphs one frame per step.
      glyph.AddRange(takings.Select(step => typings[step].ToFrame(text.ToString(), 0, sizes)));
      // Splits the typed frames into per-letter part lists at a zero offset; letters.Length is
      // what the loop walks, and takings[index] names each entry.
      SpriteFramePart[][] letters = TypedTextGlyphs.Of(text.ToString(), glyph, Offset16<ScreenPixels>.Zero);
      for (int index = 0; index < letters.Length; index++)
      {
        string letter = EndingTypedTextDrawing.LetterFrameName(takings[index]);

        // A letter with no parts gets no frame but keeps its name in blank, so the sheet still
        // accounts for every name FrameNames gives.
        if (letters[index].Length == 0)
        {
          blank.Add(letter);
          continue;
        }
        frames.Add(new ColouredFrame<EndingSpriteColouring>(
          new SheetFrameSource(letter, new SpriteFrame(letter, ImmutableCollectionsMarshal.AsImmutableArray(
            letters[index].ToArray())), characters, EndingScreenInks.SpriteSet(colours[0]), 0),
          colours[0], [.. colours]));
      }
    }
  }

  /// <summary>
  /// Uses the same family check and the same text order as AddFamily, so the letter names line up
  /// with the frames and blanks it produces.
  /// </summary>
  private static IEnumerable<string> LetterNames(CinematicSpriteFamily family, EndingSheetDraws draws) =>
    family != EndingSpriteSheets.Cinematic(EndingSpriteFamily.EndingCompletionText)
      ? []
      : draws.Texts.SelectMany(text =>
        EndingTextAnimations.Typings(text.Key).Select(EndingTypedTextDrawing.LetterFrameName));

  /// <summary>
  /// The OBJ palettes each colouring's frames draw in.
  /// </summary>
  private static Dictionary<EndingSpriteColouring, SortedSet<int>> OwnSets(List<ColouredFrame<EndingSpriteColouring>> frames)
  {
    // For each frame, every part with a palette adds that palette under every colouring the frame
    // lists. For example, a frame coloured [A, B] with parts in palettes 2 and 5 adds {2, 5} to
    // both A and B. Parts without a palette are skipped.
    var sets = new Dictionary<EndingSpriteColouring, SortedSet<int>>();
    foreach (ColouredFrame<EndingSpriteColouring> frame in frames)
    {
      foreach (SpriteFramePart part in frame.Frame.Frame.Parts)
      {
        if (part.Palette is not int palette)
        {
          continue;
        }
        foreach (EndingSpriteColouring colouring in frame.Colourings)
        {
          if (!sets.TryGetValue(colouring, out SortedSet<int>? set))
          {
            set = [];
            sets.Add(colouring, set);
          }
          set.Add(palette);
        }
      }
    }
    return sets;
  }

  /// <summary>
  /// The OBJ character page <paramref name="transfers"/> compose, for <paramref name="objectSelection"/>.
  /// </summary>
  private static SpriteArtwork Characters(IReadOnlyList<EndingTransfer> transfers, EndingTransferArtwork artwork, int objectSelection) =>
    ObjCharacterImage.Page(EndingScreenImage.Compose(transfers, artwork), objectSelection);

  /// <summary>
  /// The credits' character art, then the post-shot parts in upload order.
  /// </summary>
  private static IReadOnlyList<EndingTransfer> LogoTransfers =>
    [
      new EndingSheetTransfer(EndingTransferKind.CreditsCharacterArt),
      .. EndingPostShotUploads.InOrder.Select(part => new EndingPostShotPartTransfer(part))];

  /// <summary>
  /// The page <paramref name="sheet"/> draws: the escape's clouds, the planet's explosion with its
  /// completion text and animals, a reward's message, or the post-credits shooting.
  /// </summary>
  private static EndingPage Page(SpriteSheetId sheet) => sheet switch
  {
    EndingSpriteSheets.Clouds => new(
      [new EndingSheetTransfer(EndingTransferKind.EscapeClouds)],
      [CinematicSpriteFamily.EndingCloud], false, EscapeColours),
    EndingSpriteSheets.Explosion => new(
      [new EndingSheetTransfer(EndingTransferKind.ExplosionObjects), new EndingSheetTransfer(EndingTransferKind.EndingFont)],
      [CinematicSpriteFamily.EndingExplosion, CinematicSpriteFamily.EndingCompletionText, CinematicSpriteFamily.EndingAnimalEscape],
      false, EscapeColours),
    EndingSpriteSheets.FallingSamusAndLogo => Shooting,
    _ => Reward(Enum.GetValues<EndingReward>().FirstOrDefault(
      reward => EndingSpriteSheets.Reward(reward) == sheet,
      (EndingReward)(-1)) is var reward && Enum.IsDefined(reward)
        ? reward
        : throw new ArgumentOutOfRangeException(nameof(sheet), sheet, "Not an ending sprite sheet.")),
  };

  /// <summary><B>The Rewards' Message</B>.</summary>
  private static EndingPage Reward(EndingReward reward) =>
    new(
      [new EndingSheetTransfer(EndingTransferKind.CreditsCharacterArt),
        new EndingRewardCharactersTransfer(reward)],
      [CinematicSpriteFamily.EndingReward], false, PostCreditsColours);

  /// <summary><B>Post Credits Scroll</B>, with the logo's sprites.</summary>
  private static EndingPage Shooting =>
    new EndingPage([new EndingSheetTransfer(EndingTransferKind.CreditsCharacterArt)], [CinematicSpriteFamily.EndingReward], true, PostCreditsColours);

  /// <summary>The escape palette's sprite colours.</summary>
  private static RgbColor[] EscapeColours(EndingPaletteSet palettes) => SpritesOf(palettes, EndingPaletteId.Escape);

  /// <summary>The post-credits palette's sprite colours.</summary>
  private static RgbColor[] PostCreditsColours(EndingPaletteSet palettes) => SpritesOf(palettes, EndingPaletteId.PostCredits);

  /// <summary>
  /// Spreads the palette's sprite colours into a fresh array, which the sheet then holds as its
  /// base colours.
  /// </summary>
  private static RgbColor[] SpritesOf(EndingPaletteSet palettes, EndingPaletteId palette) =>
    [.. palettes[palette].Sprites];

  /// <summary>
  /// Transfers compose the page's character page, and Families are added in this order. Logo
  /// appends the logo family, drawn from its own character page. SpriteColours picks the base
  /// colours from the palette set.
  /// </summary>
  private sealed record EndingPage(
    IReadOnlyList<EndingTransfer> Transfers,
    IReadOnlyList<CinematicSpriteFamily> Families,
    bool Logo,
    Func<EndingPaletteSet, RgbColor[]> SpriteColours);
}
