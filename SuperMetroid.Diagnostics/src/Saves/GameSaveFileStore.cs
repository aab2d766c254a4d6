using System.IO;
using System.Text.Json;
using SuperMetroid.Core;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Saves;

namespace SuperMetroid.Diagnostics.Saves;

/// <summary>
/// Reads and writes the JSON save file: every slot of a <see cref="SaveSlotStore" />, the selected
/// slot and the file's history. A legacy save-RAM image beside a save file that does not exist yet
/// is migrated into it on load.
/// </summary>
public static class GameSaveFileStore
{
	/// <summary>The revision of <see cref="GameSaveFileDocument" /> this build writes and reads.</summary>
	public const int SchemaVersion = 1;

	/// <summary>The extension of the legacy save-RAM image a save file migrates from.</summary>
	public const string LegacySramExtension = ".srm";

	/// <summary>
	/// Loads the save slots of <paramref name="jsonPath" />. With no such file, a legacy save-RAM
	/// image of the same name is decoded and written there as JSON; with neither, the store is empty.
	/// </summary>
	public static GameSaveLoadResult Load(string jsonPath, IAreaMapSource maps)
	{
		Ensure.NotNull(jsonPath);
		Ensure.NotNull(maps);
		// The JSON file wins whenever it exists, so a legacy image beside it is not read again.
		if (File.Exists(jsonPath))
			return new GameSaveLoadResult(jsonPath, false, Read(File.ReadAllBytes(jsonPath), maps));

		var legacy = LegacySramPath(jsonPath);
		if (!File.Exists(legacy))
			return new GameSaveLoadResult(jsonPath, false, new SaveSlotStore(maps));

		// The migrated store is written before it is returned, so the next Load takes the first
		// branch; the result's flag is true only on this path.
		var migrated = SaveRamCodec.Decode(File.ReadAllBytes(legacy), maps);
		WriteAtomic(migrated, jsonPath);
		return new GameSaveLoadResult(jsonPath, true, migrated);
	}

	/// <summary>The legacy image a save file migrates from: "game.save.json" from "game.srm".</summary>
	public static string LegacySramPath(string jsonPath)
	{
		Ensure.NotNull(jsonPath);
		// A name ending in the JSON extension, in any case, loses exactly that suffix; any other
		// name loses only its last extension, so "saves/game.dat" gives "saves/game.srm".
		var stem = jsonPath.EndsWith(GameSaveJsonFormat.FileExtension, StringComparison.OrdinalIgnoreCase)
			? jsonPath[..^GameSaveJsonFormat.FileExtension.Length]
			: Path.ChangeExtension(jsonPath, null);
		return stem + LegacySramExtension;
	}

	/// <summary>
	/// Writes the store to a file beside <paramref name="path" /> and then moves it over the save, so
	/// a failed write never leaves a half-written save behind.
	/// </summary>
	public static void WriteAtomic(SaveSlotStore saves, string path)
	{
		Ensure.NotNull(saves);
		Ensure.NotNull(path);
		// If serialisation throws, nothing is written. If the write fails, only the .tmp file is
		// affected and the existing save stays as it was. A .tmp left by an earlier failure is
		// simply overwritten.
		var temporary = path + ".tmp";
		File.WriteAllBytes(temporary, JsonSerializer.SerializeToUtf8Bytes(ToDocument(saves), DiagnosticsJsonContext.Options));
		// overwrite: true lets the move replace an existing save; without it the move throws once
		// a save exists.
		File.Move(temporary, path, overwrite: true);
	}

	internal static SaveSlotStore Read(ReadOnlySpan<byte> json, IAreaMapSource maps)
	{
		var document = JsonSerializer.Deserialize<GameSaveFileDocument>(json, DiagnosticsJsonContext.Options)
			?? throw new SaveLoadException("The save file holds no save.");
		// Any schema number other than SchemaVersion, older or newer, is refused.
		if (document.SchemaVersion != SchemaVersion)
			throw new SaveLoadException($"The save file is schema {document.SchemaVersion}; this build reads {SchemaVersion}.");
		// Select is lazy, so each slot is converted, and may throw, only when Imported enumerates
		// it.
		var slots = document.Slots.Select(entry => FromDocument(GameSaveJsonFormat.SlotNamed(entry.Key), entry.Value));
		return SaveSlotStore.Imported(slots, GameSaveJsonFormat.SlotNamed(document.SelectedSlot), document.History, maps);
	}

	internal static GameSaveFileDocument ToDocument(SaveSlotStore saves)
	{
		var slots = new Dictionary<string, GameSaveFileSlotDocument>(StringComparer.Ordinal);
		// Slots are visited in SaveSlots.All order and empty slots are left out, so a store with
		// no saves writes an empty Slots object.
		foreach (var slot in SaveSlots.All)
		{
			if (saves.ReadSlot(slot) is { } saved)
				slots.Add(GameSaveJsonFormat.SlotKey(slot), ToDocument(saved));
		}
		// The selected slot is written as a key even when that slot holds no save.
		return new GameSaveFileDocument(SchemaVersion, GameSaveJsonFormat.SlotKey(saves.ReadSelectedSlot()), saves.History, slots);
	}

	private static GameSaveFileSlotDocument ToDocument(SuperMetroidSaveSlot slot)
	{
		var inventory = slot.Inventory;
		var bindings = slot.ControllerBindings;
		// The document records hold game time hours first and the inventory collected before
		// equipped. FromDocument feeds them into constructors that take other orders, so a change
		// on either side must keep the pairing.
		return new GameSaveFileSlotDocument(
			new SaveGameTimeJsonDocument(slot.GameTime.Hours, slot.GameTime.Minutes, slot.GameTime.Seconds, slot.GameTime.Frames),
			new SaveInventoryJsonDocument(inventory.CollectedItems, inventory.EquippedItems, inventory.CollectedBeams, inventory.EquippedBeams),
			new SaveResourcesJsonDocument(inventory.Health, inventory.MaxHealth, inventory.Missiles, inventory.MaxMissiles,
				inventory.SuperMissiles, inventory.MaxSuperMissiles, inventory.PowerBombs, inventory.MaxPowerBombs,
				inventory.ReserveEnergy, inventory.MaxReserveEnergy),
			inventory.ReserveMode,
			slot.HudItem,
			new SaveControllerJsonDocument(bindings[ControllerAction.Shoot], bindings[ControllerAction.Jump],
				bindings[ControllerAction.Dash], bindings[ControllerAction.ItemSelect], bindings[ControllerAction.ItemCancel],
				bindings[ControllerAction.AimUp], bindings[ControllerAction.AimDown]),
			ToDocument(slot.Progression),
			slot.StartupRoute,
			slot.Checkpoint.Name,
			slot.MoonwalkEnabled,
			slot.IconCancelEnabled,
			slot.Language);
	}

	/// <summary>
	/// Only areas with at least one boss defeated and areas with explored cells are written, so
	/// untouched areas leave no entries. Story events are stored by enum name, so renaming a member
	/// makes older saves fail to load.
	/// </summary>
	private static SaveProgressionJsonDocument ToDocument(PersistentProgress progress) => new()
	{
		Events = [.. progress.Events.Members.Select(storyEvent => storyEvent.ToString())],
		ZebetitesDestroyed = progress.ZebetitesDestroyed,
		DefeatedBosses =
		[
			.. AreaIds.All.Where(area => progress.BossesDefeatedIn(area) != Core.Progression.DefeatedBosses.None)
				.Select(area => new SaveAreaBossesJsonDocument(area, progress.BossesDefeatedIn(area)))
		],
		CollectedItems = [.. progress.CollectedItems.Members.Select(item => item.Name)],
		OpenedDoors = [.. progress.OpenedDoors.Members.Select(door => door.Name)],
		UsedStations = [.. progress.UsedStations.Members.Select(station => station.Name)],
		AcquiredMaps = [.. AreaIds.All.Where(progress.HasAreaMap)],
		ExploredAreas =
		[
			.. AreaIds.All.Select(area => new ExploredAreaJsonDocument(area,
					[.. progress.ExploredCells(area).Select(MapCoordinateJsonDocument.FromCell)]))
				.Where(area => area.Tiles.Length > 0)
		],
	};

	/// <summary>
	/// Every catalogue lookup here and in the progression overload throws on an unknown name, so a
	/// save naming a removed checkpoint or door fails as a whole and does not load partly.
	/// </summary>
	private static SuperMetroidSaveSlot FromDocument(SaveSlot slot, GameSaveFileSlotDocument saved)
	{
		var resources = saved.Resources;
		var controller = saved.Controller;
		// GameClockReading takes frames first, and SamusInventory takes equipped before collected
		// and maximum reserve energy before current, unlike the document's order.
		return new SuperMetroidSaveSlot(
			slot,
			new SamusInventory(saved.Inventory.EquippedItems, saved.Inventory.CollectedItems, saved.Inventory.EquippedBeams,
				saved.Inventory.CollectedBeams, saved.ReserveMode, resources.Health, resources.MaxHealth, resources.Missiles,
				resources.MaxMissiles, resources.SuperMissiles, resources.MaxSuperMissiles, resources.PowerBombs,
				resources.MaxPowerBombs, resources.MaxReserveEnergy, resources.ReserveEnergy),
			saved.HudItem,
			new GameClockReading(saved.GameTime.Frames, saved.GameTime.Seconds, saved.GameTime.Minutes, saved.GameTime.Hours),
			FromDocument(saved.Progression),
			saved.StartupRoute,
			Named(LoadStationDefinitions.All, saved.Checkpoint, "checkpoint"))
		{
			ControllerBindings = new ControllerBindings(new Dictionary<ControllerAction, ControllerButton>
			{
				[ControllerAction.Shoot] = controller.Shoot,
				[ControllerAction.Jump] = controller.Jump,
				[ControllerAction.Dash] = controller.Dash,
				[ControllerAction.ItemSelect] = controller.ItemSelect,
				[ControllerAction.ItemCancel] = controller.ItemCancel,
				[ControllerAction.AimUp] = controller.AimUp,
				[ControllerAction.AimDown] = controller.AimDown,
			}).RequireUniquePermutation(),
			MoonwalkEnabled = saved.MoonwalkEnabled,
			IconCancelEnabled = saved.IconCancelEnabled,
			Language = saved.Language,
		};
	}

	private static PersistentProgress FromDocument(SaveProgressionJsonDocument saved)
	{
		// Progress starts empty and is filled by adding each saved fact, so a document with empty
		// lists gives a fresh PersistentProgress with only ZebetitesDestroyed set.
		var progress = new PersistentProgress { ZebetitesDestroyed = saved.ZebetitesDestroyed };
		foreach (var storyEvent in saved.Events)
		{
			// Enum.TryParse also accepts numeric strings, so IsDefined rejects a number that names
			// no member; name matching here is case-sensitive.
			progress.Events.Add(Enum.TryParse(storyEvent, out StoryEvent known) && Enum.IsDefined(known)
				? known
				: throw new SaveLoadException($"The save names story event '{storyEvent}', which this build does not have."));
		}
		foreach (var bosses in saved.DefeatedBosses)
			progress.SetDefeatedBosses(bosses.Area, bosses.Bosses);
		foreach (var item in saved.CollectedItems)
			progress.CollectedItems.Add(Named(ItemLocationDefinitions.All, item, "item location"));
		foreach (var door in saved.OpenedDoors)
			progress.OpenedDoors.Add(Named(LockedDoorDefinitions.All, door, "door"));
		foreach (var station in saved.UsedStations)
			progress.UsedStations.Add(Named(LoadStationDefinitions.All, station, "station"));
		foreach (var area in saved.AcquiredMaps)
			progress.SetAreaMap(area, true);
		foreach (var explored in saved.ExploredAreas)
		{
			// Tiles are set per area as saved; areas missing from the list stay unexplored.
			foreach (var tile in explored.Tiles)
				progress.SetExplored(explored.Area, tile.Cell, true);
		}
		return progress;
	}

	/// <summary>The catalogue entry a saved name names; the entries spell their names as ToString.</summary>
	private static T Named<T>(IReadOnlyList<T> catalogue, string name, string what) where T : class =>
		catalogue.FirstOrDefault(entry => entry.ToString() == name)
			?? throw new SaveLoadException($"The save names {what} '{name}', which this build does not have.");
}
