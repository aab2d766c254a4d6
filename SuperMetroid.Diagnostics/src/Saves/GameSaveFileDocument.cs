using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Saves;

namespace SuperMetroid.Diagnostics.Saves;

/// <summary>
/// A JSON save file as it lies on disk: its schema, the selected slot, the file's history and one
/// entry per saved slot, keyed by the slot's stable key.
/// </summary>
public sealed record GameSaveFileDocument(
	int SchemaVersion,
	string SelectedSlot,
	SaveFileHistory History,
	Dictionary<string, GameSaveFileSlotDocument> Slots);

/// <summary>
/// One saved slot in a JSON save file: the save sections of Core's save documents, and the slot's
/// remaining facts by name.
/// </summary>
public sealed record GameSaveFileSlotDocument(
	SaveGameTimeJsonDocument GameTime,
	SaveInventoryJsonDocument Inventory,
	SaveResourcesJsonDocument Resources,
	ReserveTankMode ReserveMode,
	HudItem HudItem,
	SaveControllerJsonDocument Controller,
	SaveProgressionJsonDocument Progression,
	SaveStartupRoute StartupRoute,
	string Checkpoint,
	bool MoonwalkEnabled,
	bool IconCancelEnabled,
	TextLanguage Language);
