/*
 * Checks the save store end to end. A slot set is written to a JSON save file and loaded back, and
 * a legacy save RAM image beside that file is migrated into it on load. The save RAM codec drops a
 * slot whose checksum fails. Each test uses its own temporary directory, deleted on dispose, and a
 * map source with no discoverable cell. Slot builds one fixed slot, and each test varies only its
 * letter and progress.
 */
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Saves;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Diagnostics.Saves;

namespace SuperMetroid.Tests.Diagnostics;

public sealed class SaveFileTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets a fresh directory and no test
    /// sees another's files.
    /// </summary>
    private readonly string directory = Directory.CreateTempSubdirectory("p003-saves-").FullName;

    public void Dispose() => Directory.Delete(directory, recursive: true);

    [Fact]
    public void SaveFileIsWrittenAndReadBack()
    {
        var path = Path.Combine(directory, "game" + GameSaveJsonFormat.FileExtension);
        var progress = new PersistentProgress { ZebetitesDestroyed = 2 };
        progress.SetEvent(StoryEvent.ZebesAwake);
        progress.SetDefeatedBosses(AreaId.Brinstar, DefeatedBosses.AreaBoss | DefeatedBosses.AreaMiniBoss);
        progress.OpenedDoors.Add(LockedDoorDefinitions.KraidGreyDoorFacingLeft);
        progress.UsedStations.Add(LoadStationDefinitions.CrateriaSave);
        progress.SetAreaMap(AreaId.Norfair, true);
        progress.SetExplored(AreaId.Crateria, new Position16<MapTiles>(3, 4), true);
        var slot = Slot(SaveSlot.B, progress);

        // Only slot B holds a save, and B is also the selected slot.
        GameSaveFileStore.WriteAtomic(SaveSlotStore.Imported([slot], SaveSlot.B, SaveFileHistory.GameCompleted, Maps.None), path);
        var loaded = GameSaveFileStore.Load(path, Maps.None);

        Assert.False(loaded.MigratedLegacySram);
        Assert.Equal(SaveSlot.B, loaded.Saves.ReadSelectedSlot());
        Assert.Equal(SaveFileHistory.GameCompleted, loaded.Saves.History);
        Assert.Null(loaded.Saves.ReadSlot(SaveSlot.A));
        var back = loaded.Saves.ReadSavedSlot(SaveSlot.B);
        // Taking progression from the loaded slot lets the rest of the slot be compared whole,
        // while progression is checked field by field below.
        Assert.Equal(slot with { Progression = back.Progression }, back);
        Assert.Equal(new[] { StoryEvent.ZebesAwake }, back.Progression.Events.Members);
        Assert.Equal(2, back.Progression.ZebetitesDestroyed);
        Assert.Equal(DefeatedBosses.AreaBoss | DefeatedBosses.AreaMiniBoss, back.Progression.BossesDefeatedIn(AreaId.Brinstar));
        Assert.Equal(new[] { LockedDoorDefinitions.KraidGreyDoorFacingLeft }, back.Progression.OpenedDoors.Members);
        Assert.Equal(new[] { LoadStationDefinitions.CrateriaSave }, back.Progression.UsedStations.Members);
        Assert.True(back.Progression.HasAreaMap(AreaId.Norfair));
        Assert.Equal(new[] { new Position16<MapTiles>(3, 4) }, back.Progression.ExploredCells(AreaId.Crateria));
    }

    [Fact]
    public void LegacySaveRamIsMigratedIntoTheSaveFile()
    {
        var path = Path.Combine(directory, "game" + GameSaveJsonFormat.FileExtension);
        var slot = Slot(SaveSlot.C, new PersistentProgress());
        var image = SaveRamCodec.Encode(SaveSlotStore.Imported([slot], SaveSlot.C, SaveFileHistory.PowerOnFoundNoValidSave, Maps.None), Maps.None);
        // The RAM image goes where the store looks for a legacy file beside the JSON path, and no
        // JSON file exists yet.
        File.WriteAllBytes(GameSaveFileStore.LegacySramPath(path), image);

        var migrated = GameSaveFileStore.Load(path, Maps.None);

        // The load found no JSON file, read the legacy image and wrote the JSON file from it.
        Assert.True(migrated.MigratedLegacySram);
        Assert.True(File.Exists(path));
        Assert.Equal(SaveFileHistory.PowerOnFoundNoValidSave, migrated.Saves.History);
        var back = migrated.Saves.ReadSavedSlot(SaveSlot.C);
        Assert.Equal(slot with { Progression = back.Progression }, back);
        // A second load reads the JSON file the migration wrote.
        Assert.False(GameSaveFileStore.Load(path, Maps.None).MigratedLegacySram);
    }

    [Fact]
    public void SaveRamSlotWithABrokenChecksumIsLeftOut()
    {
        var image = SaveRamCodec.Encode(SaveSlotStore.Imported([Slot(SaveSlot.A, new PersistentProgress())], SaveSlot.A, SaveFileHistory.None, Maps.None), Maps.None);
        // One damaged directory copy is tolerated: the mirror still vouches for the slot.
        var damagedDirectory = image.ToArray();
        // Only the copy is damaged here, at byte 0, and the slot still decodes.
        damagedDirectory[0] ^= 1;
        Assert.NotNull(SaveRamCodec.Decode(damagedDirectory, Maps.None).ReadSlot(SaveSlot.A));
        // Now byte 0x20 of the image itself is damaged, and the slot is left out.
        image[0x20] ^= 1;
        Assert.Null(SaveRamCodec.Decode(image, Maps.None).ReadSlot(SaveSlot.A));
    }

    /// <summary>
    /// Fixes inventory, HUD item, clock, route, station and settings, so a loaded slot can be
    /// compared with the one saved.
    /// </summary>
    private static SuperMetroidSaveSlot Slot(SaveSlot slot, PersistentProgress progress) => new(
        slot,
        new SamusInventory(SamusEquipmentFlags.MorphBall, SamusEquipmentFlags.MorphBall | SamusEquipmentFlags.Bombs,
            SamusBeamFlags.Charge, SamusBeamFlags.Charge | SamusBeamFlags.Ice, ReserveTankMode.Manual,
            150, 199, 12, 15, 2, 5, 1, 5, 100, 40),
        HudItem.SuperMissile,
        new GameClockReading(5, 6, 7, 8),
        progress,
        SaveStartupRoute.MainGame,
        LoadStationDefinitions.CrateriaSave)
    {
        ControllerBindings = ControllerBindings.Default,
        MoonwalkEnabled = true,
        IconCancelEnabled = false,
        Language = TextLanguage.Japanese,
    };

    /// <summary>Maps with no discoverable cell, so the save RAM packs no explored-map byte.</summary>
    private sealed class Maps(AreaId area) : IAreaMapSource, IAreaMapView
    {
        public static Maps None { get; } = new(AreaId.Crateria);

        public AreaId Area => area;

        /// <summary>
        /// Any area gives a new view of that area with the same empty answers.
        /// </summary>
        public IAreaMapView Get(AreaId area) => new Maps(area);

        public MapCell Cell(Position16<MapTiles> cell) => default;

        public bool IsDiscoverable(Position16<MapTiles> cell) => false;

        public bool IsRevealedByMapStation(Position16<MapTiles> cell) => false;

        public bool RevealsCellAbove(Position16<MapTiles> cell) => false;
    }
}
