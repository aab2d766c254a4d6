using SuperMetroid.AssetExtraction.Areas.Ceres.Artwork;
using SuperMetroid.AssetExtraction.Areas.Tourian.Artwork;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses;
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.AssetExtraction.World.RoomStates;
using SuperMetroid.Core;
using SuperMetroid.Core.Areas.Ceres.Artwork;
using SuperMetroid.Core.Areas.Tourian.Artwork;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.World.RoomStates;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
///   Shades a room's <i>artwork</i>: the palette FX of the tileset's live room states, the door fade
///   background, and the colour runs of the enemies placed in those rooms — Kraid, Spore Spawn,
///   Phantoon, the Ceres elevator room's glow, the Tourian statues, Mother Brain and Ridley.
/// </summary>
internal static partial class RoomSheetShades
{
  /// <summary>Gets a room sheet's shades from the palette fades this chapter's tileset carries.</summary>
  /// <exception cref="InvalidDataException">The tileset carries a fade without the installed colours that time it.</exception>
  internal static IReadOnlyList<SheetShade> Room(RoomBlockSheetInputs inputs, TilesetDefinition tileset)
  {
    Ensure.NotNull(inputs);
    // Materialised once because the palette FX step and every entry of EnemyRoomShades each walk
    // the rooms again, and each walk would otherwise re-query every retail room state.
    SelectedRoom[] rooms = RoomsOf(tileset).ToArray();

    // Shades come in this order: palette FX, then the door fade background, then enemy shades in
    // EnemyRoomShades order, whatever order the rooms place them in.
    var shades = new List<SheetShade>(PaletteFxRoomShades.Of(rooms, inputs.Maps.RoomPaletteFx));
    shades.AddRange(DoorFadeBackgroundShades.Of());
    // Each entry adds its shades at most once, however many rooms place it. If both Ceres Ridley
    // and Ridley are placed, Ridley's shades are still added once.
    foreach (var (enemies, shade) in EnemyRoomShades)
      if (enemies.Any(enemy => Places(rooms, enemy)))
        shades.AddRange(shade(inputs));

    return shades;
  }

  /// <summary>
  ///   Gets a written picture sheet's artwork shades: each writer's own compositing, in the writers'
  ///   order, followed by the door fade background.
  /// </summary>
  /// <exception cref="InvalidDataException">A writer is undefined.</exception>
  internal static IReadOnlyList<SheetShade> Written(RoomBlockSheetInputs inputs, IEnumerable<TileWordWriter> writers)
  {
    Ensure.NotNull(inputs);

    var shades = new List<SheetShade>();

    shades.AddRange(
      from writer in Ensure.NotNull(writers).OrderBy(WrittenPictureSheetComposer.WriterOrder.PlaceOf)
      from shade in WrittenBy(inputs, writer)
      select shade);

    // Here the door fade comes last, while Room puts it right after the palette FX.
    shades.AddRange(DoorFadeBackgroundShades.Of());
    return shades;
  }

  /// <summary>Gets a written picture's own compositing.</summary>
  /// <exception cref="InvalidDataException">The writer is undefined.</exception>
  private static IReadOnlyList<SheetShade> WrittenBy(RoomBlockSheetInputs inputs, TileWordWriter writer) =>
    // The Zebes escape text carries no compositing of its own.
    writer switch
    {
      TileWordWriter.ZebesEscapeText or TileWordWriter.TorizoChozoTalk => [],
      TileWordWriter.CeresEscapeText => RidleySheetShades.CeresWarning(inputs.Maps.CeresRidleyColors),
      _ => throw new InvalidDataException($"Undefined tile word writer {writer}."),
    };

  /// <summary>Gets whether any of the rooms places the enemy.</summary>
  private static bool Places(IEnumerable<SelectedRoom> rooms, EnemyDefinitionId enemy) =>
    rooms.Any(room => room.State.EnemyPopulation.Placements.Span.Any(record => record.DefinitionId == enemy));

  /// <summary>Gets the Ceres elevator room's glow's eight frames, from the Ceres door colours.</summary>
  /// <exception cref="InvalidDataException">The build carries no Ceres door colours to shade them from.</exception>
  private static IEnumerable<SheetShade> ElevatorRoomGlow(RoomBlockSheetInputs inputs)
  {
    // This is an iterator, so the check and the throw run when AddRange enumerates the frames, not
    // when the method is called.
    CeresDoorVisuals door = inputs.Objects.Areas.CeresDoorVisual
      ?? throw new InvalidDataException("The Ceres elevator room's glow is shaded from the installed Ceres door colours.");

    for (var step = 0; step < 8; ++step)
    {
      // A copy for each frame. The for loop shares one variable across iterations, so this keeps
      // the colour lambda on this frame's index.
      var shown = step;
      // Each of the eight frames is a run of six colours, door animation colours 0 to 5 of that
      // frame.
      yield return SheetShade.Run(CeresDoorShades.ElevatorRoomGlow(shown), 41, Enumerable.Range(0, 6).Select(colour => door.AnimationColor(shown, colour)).ToArray());
    }
  }

  /// <summary>Gets the Tourian statues' looks, from the installed statue palettes.</summary>
  /// <exception cref="InvalidDataException">The build carries no statue colours to shade them from.</exception>
  private static IEnumerable<SheetShade> TourianStatueLooks(RoomBlockSheetInputs inputs)
  {
    // This throws only on enumeration, and so only when a room places the entrance statue.
    TourianStatuePalettes statues = inputs.Objects.Areas.TourianStatueColors
      ?? throw new InvalidDataException("The Tourian statues' looks are shaded from the installed statue colours.");

    // The eight grey colours are built once and shared by both grey runs.
    RgbColor[] grey = Enumerable.Range(0, 8).Select(statues.GreyColor).ToArray();

    // The cleared runs are three default-valued colours and are not read from the statue palettes.
    yield return SheetShade.Run(TourianStatueShades.KraidCleared, 124, new RgbColor[3]);
    yield return SheetShade.Run(TourianStatueShades.KraidGrey, 112, grey);
    yield return SheetShade.Run(TourianStatueShades.DraygonCleared, 105, new RgbColor[3]);
    yield return SheetShade.Run(TourianStatueShades.DraygonGrey, 96, grey);
  }

  /// <summary>Gets the tileset's rooms' fade compositings, from the installed colours of those that make one.</summary>
  /// <exception cref="InvalidDataException">A compositing on the build depends on a boss the build does not carry.</exception>
  internal static IReadOnlyList<SheetShade> RoomEffects(RoomBlockSheetInputs inputs, TilesetDefinition tileset)
  {
    Ensure.NotNull(inputs);

    IReadOnlyList<SheetShade> blends = RoomFxBlendSheetShades.Of(inputs.Maps.RoomFxPaletteBlends);
    // Phantoon's power-on shades are added only if some room state of this tileset places
    // Phantoon.
    IReadOnlyList<SheetShade> boss = Places(RoomsOf(tileset), EnemyDefinitionId.BasePhantoonEnemy) ? PhantoonSheetShades.PowerOn(inputs.Bosses) : [];

    // The order is blends, boss, then door fade. Hud puts the door fade first.
    return [.. blends, .. boss, .. DoorFadeBackgroundShades.Of()];
  }

  /// <summary>Gets the HUD's shades: the door fade background, then the room FX blends.</summary>
  internal static IReadOnlyList<SheetShade> Hud(RoomBlockSheetInputs inputs) =>
    [.. DoorFadeBackgroundShades.Of(), .. RoomFxBlendSheetShades.Of(Ensure.NotNull(inputs).Maps.RoomFxPaletteBlends)];

  /// <summary>Gets a written picture sheet with its sheet shaded by the given shades.</summary>
  internal static ComposedWrittenPictureSheet With(ComposedWrittenPictureSheet sheet, IReadOnlyList<SheetShade> shades) =>
    Ensure.NotNull(sheet) with { Sheet = ShadedSheets.With(sheet.Sheet, shades) };

  /// <summary>Gets a room background with its sheet shaded by the given shades.</summary>
  internal static ComposedRoomBackground With(ComposedRoomBackground background, IReadOnlyList<SheetShade> shades) =>
    Ensure.NotNull(background) with { Sheet = ShadedSheets.With(background.Sheet, shades) };

  /// <summary>Gets the live room states of the tileset.</summary>
  private static IEnumerable<SelectedRoom> RoomsOf(TilesetDefinition tileset)
  {
    // This yields one entry per matching state, so a room with several states on this tileset
    // appears more than once. A tileset with no states gives no rooms.
    return from room in RetailRooms.All
           from state in RoomStateLists.GetStates(room)
           where RoomTilesets.Get(state.GraphicsSet) == tileset
           select new SelectedRoom(room, state);
  }

  /// <summary>The enemies whose placement in a tileset's rooms adds their shades.</summary>
  private static readonly EnemyRoomShade[] EnemyRoomShades =
  [
    new([EnemyDefinitionId.Kraid], inputs => KraidBackdropShades.Of(inputs.Bosses.KraidColors
      ?? throw new InvalidDataException("Kraid's room is shaded from the installed Kraid colours."))),
    new([EnemyDefinitionId.SporeSpawn], inputs => SporeSpawnSheetShades.Room(inputs.Bosses)),
    new([EnemyDefinitionId.BasePhantoonEnemy], inputs => PhantoonSheetShades.PowerOn(inputs.Bosses)),
    new([EnemyDefinitionId.CeresDoor], ElevatorRoomGlow),
    new([EnemyDefinitionId.TourianEntranceStatue], TourianStatueLooks),
    new([EnemyDefinitionId.MotherBrainBody], inputs => MotherBrainSheetShades.Room(inputs.Maps)),
    new([EnemyDefinitionId.RidleyCeres, EnemyDefinitionId.Ridley], inputs => RidleySheetShades.Room(inputs.Maps, inputs.Bosses)),
  ];

  /// <summary>The shades that placing any of some enemies adds.</summary>
  /// <param name="Enemies">The enemies whose placement adds these shades.</param>
  /// <param name="Shades">Gets the enemy's shades, from the installed colours they apply.</param>
  private sealed record EnemyRoomShade(EnemyDefinitionId[] Enemies, Func<RoomBlockSheetInputs, IEnumerable<SheetShade>> Shades);
}
