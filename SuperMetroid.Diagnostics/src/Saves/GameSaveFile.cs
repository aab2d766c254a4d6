using SuperMetroid.Core;
using SuperMetroid.Core.Frontend;
using SuperMetroid.Core.Saves;

namespace SuperMetroid.Diagnostics.Saves;

/// <summary>
/// JSON-backed save-slot persistence.
/// </summary>
public sealed record GameSaveFile(string Path) : ISessionSaveStorage
{
	/// <summary>Writes the current store back to <see cref="Path"/>.</summary>
	public void Persist(SaveSlotStore saves) => GameSaveFileStore.WriteAtomic(saves, Path);
}

/// <summary>
/// Result of loading save slots from a JSON file, noting whether legacy SRAM was migrated.
/// </summary>
public readonly record struct GameSaveLoadResult(
	string JsonPath,
	bool MigratedLegacySram,
	SaveSlotStore Saves);
