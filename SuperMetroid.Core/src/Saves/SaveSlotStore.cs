using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Map;

namespace SuperMetroid.Core.Saves;

// The SRAM slot images and their valid flags in one model. An empty slot is absent (ReadSlot returns
// null), never a valid slot with zero progress.
public sealed partial class SaveSlotStore : IStateGraphNode
{
    private readonly Dictionary<SaveSlot, SuperMetroidSaveSlot> slots = new();
    /// <summary>
    /// Selection is not tied to validity; an empty slot may be selected.
    /// </summary>
    private SaveSlot selectedSlot;
    private IAreaMapSource maps;

    public SaveSlotStore(IAreaMapSource maps) => this.maps = Ensure.NotNull(maps);

    // The caller supplies the imported saves and the Map owner; the store narrows neither.
    public static SaveSlotStore Imported(IEnumerable<SuperMetroidSaveSlot> saved, SaveSlot selectedSlot,
        SaveFileHistory history, IAreaMapSource maps)
    {
        Ensure.NotNull(saved);
        SaveSlotStore ret = new(maps) { selectedSlot = selectedSlot, History = history };
        foreach (SuperMetroidSaveSlot s in saved)
        {
            Ensure.NotNull(s, "save");
            // A second save naming the same slot throws, and the partly filled store is discarded
            // rather than returned.
            if (!ret.slots.TryAdd(s.Slot, s))
            {
                throw new ArgumentException($"Two imported saves name slot {s.Slot}.", nameof(saved));
            }
        }
        return ret;
    }

    public SaveFileHistory History { get; private set; }

    // Re-wired after the Map owner restores its map bytes.
    internal void BindMaps(IAreaMapSource maps) => this.maps = Ensure.NotNull(maps);

    // The validated slot image, or null when the slot holds no valid save.
    // The returned image is a DETACHED COPY (progression deep-copied): a live copy and the stored image
    // must not alias.
    public SuperMetroidSaveSlot? ReadSlot(SaveSlot slot) =>
        slots.TryGetValue(slot, out SuperMetroidSaveSlot saved) ? Detached(saved, slot) : null;

    /// <summary>
    /// The throwing counterpart of ReadSlot, for callers that require a save to be present.
    /// </summary>
    public SuperMetroidSaveSlot ReadSavedSlot(SaveSlot slot)
    {
        if (!slots.TryGetValue(slot, out SuperMetroidSaveSlot saved))
        {
            throw new InvalidDataException($"Save slot {slot} holds no valid save.");
        }
        return Detached(saved, slot);
    }

    // Retention owns the image's lifetime and is handed the store's one AreaMapSource.
    public void SaveSlot(SaveSlot slot, SuperMetroidSaveSnapshot snapshot) =>
        slots[slot] = SaveSlotRetention.Retain(snapshot, slot, maps);

    // The source image is the validated slot read; the destination receives a detached copy.
    // Same-slot copy is an argument error.
    public void CopySlot(SaveSlot sourceSlot, SaveSlot destinationSlot)
    {
        if (sourceSlot == destinationSlot)
        {
            throw new ArgumentException("File copy requires two different save slots.");
        }
        if (!slots.TryGetValue(sourceSlot, out SuperMetroidSaveSlot saved))
        {
            throw new InvalidOperationException($"Cannot copy empty save slot {sourceSlot}.");
        }
        // An occupied destination is overwritten without a check.
        slots[destinationSlot] = Detached(saved, destinationSlot);
    }

    /// <summary>
    /// Clearing an empty slot is a no-op.
    /// </summary>
    public void ClearSlot(SaveSlot slot) => slots.Remove(slot);

    public void SelectSlot(SaveSlot slot) => selectedSlot = slot;

    public SaveSlot ReadSelectedSlot() => selectedSlot;
    internal bool HasCompletedGame => History == SaveFileHistory.GameCompleted;
    public void CompleteGame() => History = SaveFileHistory.GameCompleted;

    public void RestoreHistory(SaveFileHistory history) => History = history;

    // A read-only test of slot validity and whether any history is recorded.
    public Compatibility.PowerOnEarthquakeSoundDelay EarthquakeSoundDelayAtPowerOn() =>
        Compatibility.PowerOnEarthquakeSoundDelay.FoundAtPowerOn(AnySlotValid,
            History != default);

    public bool DetermineCompletionDemoSetUnlocked()
    {
        // Besides answering, this call rewrites History when every slot is empty, replacing any
        // earlier value, including GameCompleted.
        if (!AnySlotValid)
        {
            // With no valid slot the history records that power-on found no valid save.
            History = SaveFileHistory.PowerOnFoundNoValidSave;
            return false;
        }
        return HasCompletedGame;
    }

    /// <summary>
    /// Validity is presence: ClearSlot removes the entry, so a cleared slot stops counting.
    /// </summary>
    private bool AnySlotValid => slots.Count > 0;

    /// <summary>
    /// The copy takes the target slot's identity and its own Progression, so edits to a read or
    /// copied image never reach the stored one.
    /// </summary>
    private static SuperMetroidSaveSlot Detached(SuperMetroidSaveSlot saved, SaveSlot slot) =>
        saved with { Slot = slot, Progression = saved.Progression.Copy() };
}
