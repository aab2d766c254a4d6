/*
 * Converts between the fixed-size save-RAM byte image and a SaveSlotStore. Decode checks each
 * slot's payload checksum against a primary directory and its mirror, and decodes only the slots
 * that pass. It then reads the selected-slot word pair and the history marker. Encode starts from
 * a zeroed image and writes each stored slot's payload together with its checksum in both
 * directory copies, then the selected slot and the marker. Payloads are read and written as
 * little-endian words at SaveRamLayout offsets, with the progression tables and packed explored
 * map handed to ProgressionTableCodec and SaveRamMapPacking. Both directions need the same
 * IAreaMapSource, because SaveRamMapPacking derives the packed map's layout from the area maps.
 */
using System.IO;

using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Progression;
using SuperMetroid.AssetExtraction.Samus;
using SuperMetroid.Core;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Saves;
using SuperMetroid.Diagnostics.Input;

namespace SuperMetroid.Diagnostics.Saves;

/// <summary>
/// Decodes and encodes the 8 KiB save-RAM image: three self-checked slot records, the selected-slot
/// words, and the file-history marker.
/// </summary>
public static class SaveRamCodec
{
    /// <summary>
    /// A slot that fails both directory checks is left out without an error. A slot that passes but
    /// holds an impossible clock or unusable bindings makes DecodePayload throw, which aborts the
    /// whole decode. The selected slot is read separately from which slots passed.
    /// </summary>
    public static SaveSlotStore Decode(ReadOnlySpan<byte> image, IAreaMapSource maps)
    {
        // The image must be exactly ImageByteLength bytes. A shorter or longer span throws before
        // any slot is read.
        Ensure.LengthEqual(image, SaveRamLayout.ImageByteLength, nameof(image));
        Ensure.NotNull(maps, nameof(maps));

        List<SuperMetroidSaveSlot> slots = [];
        for (var slot = 0; slot < SaveRamLayout.SlotCount; slot++)
        {
            if (IsSlotValid(image, slot))
                slots.Add(DecodeSlot(image, slot, maps));
        }
        // SlotAt cannot throw here, because ReadSelectedSlot only ever returns a number below
        // SlotCount.
        return SaveSlotStore.Imported(slots, SlotAt(ReadSelectedSlot(image)), ReadHistory(image), maps);
    }

    public static byte[] Encode(SaveSlotStore store, IAreaMapSource maps)
    {
        Ensure.NotNull(store, nameof(store));
        Ensure.NotNull(maps, nameof(maps));

        // Every byte starts at zero, so an empty slot keeps a zero payload and zero directory
        // words. A zero payload sums to 0 and needs complement 0xFFFF, so a zero/zero directory
        // pair never validates, and the slot reads back as empty.
        var image = new byte[SaveRamLayout.ImageByteLength];
        foreach (var slot in SaveSlots.All)
        {
            if (store.ReadSlot(slot) is { } saved)
                WriteSlot(image, SlotNumber(slot), EncodePayload(ToSnapshot(saved), maps));
        }
        // The selected slot is written even when the store holds nothing in that slot.
        WriteSelectedSlot(image, SlotNumber(store.ReadSelectedSlot()));
        WriteHistory(image, store.History);
        return image;
    }

    /// <summary>
    /// Recomputes the payload checksum and accepts the slot if either the primary pair or the
    /// mirror pair holds both the sum and its complement. For example, words summing to 0x1234 need
    /// 0x1234 and 0xEDCB in the same copy; a matching sum beside a wrong complement fails that
    /// copy.
    /// </summary>
    internal static bool IsSlotValid(ReadOnlySpan<byte> image, int slot)
    {
        var payload = Payload(image, slot);
        var sum = Checksum(payload);
        // The cast is needed because ~ promotes the ushort to int, which would give a negative
        // number that never equals a stored word.
        var complement = (ushort)~sum;
        var directoryValid = ReadWord(image, slot * 2) == sum && ReadWord(image, SaveRamLayout.SlotTableSize + slot * 2) == complement;
        var mirrorValid = ReadWord(image, SaveRamLayout.MirrorByteOffset + slot * 2) == sum && ReadWord(image, SaveRamLayout.MirrorComplementByteOffset + slot * 2) == complement;
        return directoryValid || mirrorValid;
    }

    internal static SuperMetroidSaveSlot DecodeSlot(ReadOnlySpan<byte> image, int slot, IAreaMapSource maps) =>
        DecodePayload(Payload(image, slot), slot, maps);

    /// <summary>
    /// The clock is checked before anything else is built, so a bad clock throws
    /// InvalidDataException naming the slot number and the four raw words.
    /// </summary>
    internal static SuperMetroidSaveSlot DecodePayload(ReadOnlySpan<byte> payload, int slot, IAreaMapSource maps)
    {
        Ensure.LengthEqual(payload, SaveRamLayout.SlotPayloadSize, nameof(payload));

        var gameTimeFrames = ReadWord(payload, SaveRamLayout.GameTimeFramesOffset);
        var gameTimeSeconds = ReadWord(payload, SaveRamLayout.GameTimeSecondsOffset);
        var gameTimeMinutes = ReadWord(payload, SaveRamLayout.GameTimeMinutesOffset);
        var gameTimeHours = ReadWord(payload, SaveRamLayout.GameTimeHoursOffset);
        if (!GameClockReading.IsReading(gameTimeFrames, gameTimeSeconds, gameTimeMinutes, gameTimeHours))
            throw new InvalidDataException($"Save slot {slot}'s clock words {gameTimeHours}:{gameTimeMinutes}:{gameTimeSeconds}.{gameTimeFrames} are not a reading of the game clock.");

        return new SuperMetroidSaveSlot(
            SlotAt(slot),
            new SamusInventory(
                SamusEquipmentWordCodec.FromSavedEquipmentWord(ReadWord(payload, SaveRamLayout.EquippedItemsOffset)),
                SamusEquipmentWordCodec.FromSavedEquipmentWord(ReadWord(payload, SaveRamLayout.CollectedItemsOffset)),
                SamusEquipmentWordCodec.FromSavedBeamWord(ReadWord(payload, SaveRamLayout.EquippedBeamsOffset)),
                SamusEquipmentWordCodec.FromSavedBeamWord(ReadWord(payload, SaveRamLayout.CollectedBeamsOffset)),
                SaveSlotNumbering.SavedReserveMode(ReadWord(payload, SaveRamLayout.ReserveModeOffset)),
                SamusCountWords.Decode(ReadWord(payload, SaveRamLayout.HealthOffset)),
                SamusCountWords.Decode(ReadWord(payload, SaveRamLayout.MaxHealthOffset)),
                SamusCountWords.Decode(ReadWord(payload, SaveRamLayout.MissilesOffset)),
                SamusCountWords.Decode(ReadWord(payload, SaveRamLayout.MaxMissilesOffset)),
                SamusCountWords.Decode(ReadWord(payload, SaveRamLayout.SuperMissilesOffset)),
                SamusCountWords.Decode(ReadWord(payload, SaveRamLayout.MaxSuperMissilesOffset)),
                SamusCountWords.Decode(ReadWord(payload, SaveRamLayout.PowerBombsOffset)),
                SamusCountWords.Decode(ReadWord(payload, SaveRamLayout.MaxPowerBombsOffset)),
                SamusCountWords.Decode(ReadWord(payload, SaveRamLayout.MaxReserveEnergyOffset)),
                SamusCountWords.Decode(ReadWord(payload, SaveRamLayout.ReserveEnergyOffset))),
            SaveSlotNumbering.SavedHudItem(ReadWord(payload, SaveRamLayout.HudItemOffset)),
            new GameClockReading(gameTimeFrames, gameTimeSeconds, gameTimeMinutes, gameTimeHours),
            DecodeProgression(payload, maps),
            SaveStartupRouteCodec.Route(ReadWord(payload, SaveRamLayout.StartupRouteOffset)),
            LoadStationNumberCodec.Decode(
                AreaNumberCodec.Decode(ReadWord(payload, SaveRamLayout.AreaOffset), "The save's checkpoint"),
                ReadWord(payload, SaveRamLayout.SpawnStationOffset),
                "The save's checkpoint"))
        {
            // The decoded bindings pass through RequireUniquePermutation, as the encode side does,
            // before they are stored. Any nonzero moonwalk, icon-cancel or language word reads as
            // enabled or Japanese, while EncodePayload writes only 0 or 1.
            ControllerBindings = ReadControllerBindings(payload).RequireUniquePermutation(),
            MoonwalkEnabled = ReadWord(payload, SaveRamLayout.MoonwalkOffset) != 0,
            IconCancelEnabled = ReadWord(payload, SaveRamLayout.IconCancelOffset) != 0,
            Language = ReadWord(payload, SaveRamLayout.TextLanguageOffset) != 0 ? TextLanguage.Japanese : TextLanguage.English,
        };
    }

    /// <summary>
    /// Builds a fresh zeroed payload and writes each field at its offset. Words with no snapshot
    /// counterpart get fixed values: NarrowLayout and SavedTextLanguage get 0, and DebugTextSpeed
    /// and IconHighlightTiming get 1. Because of this, decoding then encoding a slot does not keep
    /// whatever those words held before.
    /// </summary>
    internal static byte[] EncodePayload(SuperMetroidSaveSnapshot snapshot, IAreaMapSource maps)
    {
        Ensure.NotNull(snapshot, nameof(snapshot));

        var payload = new byte[SaveRamLayout.SlotPayloadSize];
        WriteWord(payload, SaveRamLayout.EquippedItemsOffset, SamusEquipmentWordCodec.ToEquipmentWord(snapshot.Inventory.EquippedItems));
        WriteWord(payload, SaveRamLayout.CollectedItemsOffset, SamusEquipmentWordCodec.ToEquipmentWord(snapshot.Inventory.CollectedItems));
        WriteWord(payload, SaveRamLayout.EquippedBeamsOffset, SamusEquipmentWordCodec.ToEquipmentWord(snapshot.Inventory.EquippedBeams));
        WriteWord(payload, SaveRamLayout.CollectedBeamsOffset, SamusEquipmentWordCodec.ToEquipmentWord(snapshot.Inventory.CollectedBeams));
        // Eleven words go to consecutive ButtonConfigOffset + index*2 positions: four fixed
        // buttons, then seven actions in ButtonConfigurationWords' order. ReadControllerBindings
        // reads the actions back by named offsets, so the two orders must line up.
        var buttons = ButtonConfigurationWords(snapshot.ControllerBindings.RequireUniquePermutation());
        for (var index = 0; index < buttons.Length; index++)
            WriteWord(payload, SaveRamLayout.ButtonConfigOffset + index * 2, buttons[index]);
        // FieldWord turns an out-of-range int into an InvalidOperationException naming the field,
        // rather than letting it truncate into 16 bits.
        WriteWord(payload, SaveRamLayout.ReserveModeOffset, FieldWord(SaveSlotNumbering.SavedNumber(snapshot.Inventory.ReserveMode), nameof(snapshot.Inventory.ReserveMode)));
        WriteWord(payload, SaveRamLayout.HealthOffset, SamusCountWords.Encode(snapshot.Inventory.Health));
        WriteWord(payload, SaveRamLayout.MaxHealthOffset, SamusCountWords.Encode(snapshot.Inventory.MaxHealth));
        WriteWord(payload, SaveRamLayout.MissilesOffset, SamusCountWords.Encode(snapshot.Inventory.Missiles));
        WriteWord(payload, SaveRamLayout.MaxMissilesOffset, SamusCountWords.Encode(snapshot.Inventory.MaxMissiles));
        WriteWord(payload, SaveRamLayout.SuperMissilesOffset, SamusCountWords.Encode(snapshot.Inventory.SuperMissiles));
        WriteWord(payload, SaveRamLayout.MaxSuperMissilesOffset, SamusCountWords.Encode(snapshot.Inventory.MaxSuperMissiles));
        WriteWord(payload, SaveRamLayout.PowerBombsOffset, SamusCountWords.Encode(snapshot.Inventory.PowerBombs));
        WriteWord(payload, SaveRamLayout.MaxPowerBombsOffset, SamusCountWords.Encode(snapshot.Inventory.MaxPowerBombs));
        WriteWord(payload, SaveRamLayout.HudItemOffset, FieldWord(SaveSlotNumbering.SavedNumber(snapshot.HudItem), nameof(snapshot.HudItem)));
        WriteWord(payload, SaveRamLayout.MaxReserveEnergyOffset, SamusCountWords.Encode(snapshot.Inventory.MaxReserveEnergy));
        WriteWord(payload, SaveRamLayout.ReserveEnergyOffset, SamusCountWords.Encode(snapshot.Inventory.ReserveEnergy));
        WriteWord(payload, SaveRamLayout.NarrowLayoutOffset, 0);
        WriteWord(payload, SaveRamLayout.TextLanguageOffset,
            snapshot.Language == TextLanguage.Japanese ? (ushort)1 : (ushort)0);
        WriteWord(payload, SaveRamLayout.SavedTextLanguageOffset, 0);
        WriteWord(payload, SaveRamLayout.GameTimeFramesOffset,
            FieldWord(snapshot.GameTime.Frames, nameof(snapshot.GameTime)));
        WriteWord(payload, SaveRamLayout.GameTimeSecondsOffset,
            FieldWord(snapshot.GameTime.Seconds, nameof(snapshot.GameTime)));
        WriteWord(payload, SaveRamLayout.GameTimeMinutesOffset,
            FieldWord(snapshot.GameTime.Minutes, nameof(snapshot.GameTime)));
        WriteWord(payload, SaveRamLayout.GameTimeHoursOffset,
            FieldWord(snapshot.GameTime.Hours, nameof(snapshot.GameTime)));
        WriteWord(payload, SaveRamLayout.MoonwalkOffset, snapshot.MoonwalkEnabled ? (ushort)1 : (ushort)0);
        WriteWord(payload, SaveRamLayout.DebugTextSpeedOffset, 1);
        WriteWord(payload, SaveRamLayout.IconHighlightTimingOffset, 1);
        WriteWord(payload, SaveRamLayout.IconCancelOffset,
            snapshot.IconCancelEnabled ? (ushort)1 : (ushort)0);
        // EncodeProgression writes only the flag tables. The packed explored map is copied in
        // separately below, whereas DecodeProgression reads both.
        EncodeProgression(snapshot.Progress, payload);
        // The checkpoint supplies two words: the station number within its area, and the area
        // number.
        WriteWord(payload, SaveRamLayout.StartupRouteOffset, FieldWord(SaveStartupRouteCodec.Word(snapshot.StartupRoute), nameof(snapshot.StartupRoute)));
        WriteWord(payload, SaveRamLayout.SpawnStationOffset, FieldWord(LoadStationNumberCodec.Number(snapshot.Checkpoint), nameof(snapshot.Checkpoint)));
        WriteWord(payload, SaveRamLayout.AreaOffset, FieldWord(AreaNumberCodec.Encode(snapshot.Checkpoint.Area), nameof(snapshot.Checkpoint)));
        SaveRamMapPacking.Pack(snapshot.Progress, maps).CopyTo(payload, SaveRamLayout.SavedMapOffset);
        return payload;
    }

    /// <summary>
    /// Progression goes through Copy() while every other member is assigned as it stands.
    /// </summary>
    internal static SuperMetroidSaveSnapshot ToSnapshot(SuperMetroidSaveSlot slot) => new()
    {
        ControllerBindings = slot.ControllerBindings,
        MoonwalkEnabled = slot.MoonwalkEnabled,
        IconCancelEnabled = slot.IconCancelEnabled,
        Language = slot.Language,
        Inventory = slot.Inventory,
        HudItem = slot.HudItem,
        GameTime = slot.GameTime,
        StartupRoute = slot.StartupRoute,
        Checkpoint = slot.Checkpoint,
        Progress = slot.Progression.Copy(),
    };

    /// <summary>
    /// Each table reader gets a slice of exactly its region's length: 8, 8, 64, 64, 16 and 12
    /// bytes. The packed map is unpacked last into the same progress object.
    /// </summary>
    private static PersistentProgress DecodeProgression(ReadOnlySpan<byte> payload, IAreaMapSource maps)
    {
        var progress = new PersistentProgress();
        ProgressionTableCodec.ReadEvents(payload.Slice(SaveRamLayout.EventsOffset, 8), progress);
        ProgressionTableCodec.ReadAreaBosses(payload.Slice(SaveRamLayout.AreaEnemiesOffset, 8), progress);
        ProgressionTableCodec.ReadCollectedItems(payload.Slice(SaveRamLayout.ItemsOffset, 64), progress);
        ProgressionTableCodec.ReadOpenedDoors(payload.Slice(SaveRamLayout.BlocksOffset, 64), progress);
        ProgressionTableCodec.ReadUsedStations(payload.Slice(SaveRamLayout.StationsOffset, 16), progress);
        ProgressionTableCodec.ReadAreaMaps(payload.Slice(SaveRamLayout.MapsOffset, 12), progress);
        // The map block's start and length come from SavedMapOffset and PackedFieldByteCount.
        // Unpack then rebuilds every area's explored plane, leaving bytes it does not list clear.
        SaveRamMapPacking.Unpack(payload.Slice(SaveRamLayout.SavedMapOffset, SaveRamLayout.PackedFieldByteCount), maps, progress);
        return progress;
    }

    private static void EncodeProgression(PersistentProgress progress, Span<byte> payload)
    {
        ProgressionTableCodec.WriteEvents(progress, payload.Slice(SaveRamLayout.EventsOffset, 8));
        ProgressionTableCodec.WriteAreaBosses(progress, payload.Slice(SaveRamLayout.AreaEnemiesOffset, 8));
        ProgressionTableCodec.WriteCollectedItems(progress, payload.Slice(SaveRamLayout.ItemsOffset, 64));
        ProgressionTableCodec.WriteOpenedDoors(progress, payload.Slice(SaveRamLayout.BlocksOffset, 64));
        ProgressionTableCodec.WriteUsedStations(progress, payload.Slice(SaveRamLayout.StationsOffset, 16));
        ProgressionTableCodec.WriteAreaMaps(progress, payload.Slice(SaveRamLayout.MapsOffset, 12));
    }

    /// <summary>
    /// Copies the payload into the slot's region, then stores its checksum and complement in both
    /// directory copies. This lets IsSlotValid accept the slot through either copy.
    /// </summary>
    internal static void WriteSlot(Span<byte> image, int slot, ReadOnlySpan<byte> payload)
    {
        Ensure.LengthEqual(payload, SaveRamLayout.SlotPayloadSize, nameof(payload));

        payload.CopyTo(image.Slice((int)SaveRamLayout.SlotOffset(slot), SaveRamLayout.SlotPayloadSize));
        var sum = Checksum(payload);
        WriteDirectory(image, slot, sum, (ushort)~sum);
    }

    /// <summary>
    /// Each slot owns four words, stepped by slot*2 in each table: primary sum, primary complement,
    /// mirror sum and mirror complement.
    /// </summary>
    internal static void WriteDirectory(Span<byte> image, int slot, ushort checksum, ushort complement)
    {
        WriteWord(image, slot * 2, checksum);
        WriteWord(image, SaveRamLayout.SlotTableSize + slot * 2, complement);
        WriteWord(image, SaveRamLayout.MirrorByteOffset + slot * 2, checksum);
        WriteWord(image, SaveRamLayout.MirrorComplementByteOffset + slot * 2, complement);
    }

    /// <summary>
    /// Compares the field with the completion marker as one multi-word little-endian number. It
    /// starts at the highest word, the last two bytes, and works down; the first word that differs
    /// decides the result. For example, with a four-byte marker the word at offset 2 is compared
    /// first and the word at offset 0 only if those match.
    /// </summary>
    internal static bool MarkerCarry(ReadOnlySpan<byte> field)
    {
        var marker = SaveRamLayout.CompletionMarker;
        Ensure.LengthEqual(field, marker.Length, nameof(field));

        for (var offset = marker.Length - 2; offset >= 0; offset -= 2)
        {
            var fieldWord = ReadWord(field, offset);
            var markerWord = LittleEndianBytes.Word(marker[offset], marker[offset + 1]);
            if (fieldWord != markerWord)
                return fieldWord > markerWord;
        }
        // Every word was equal. ReadHistory has already returned GameCompleted for an exact match, so
        // there a true result means strictly greater.
        return true;
    }

    internal static SaveFileHistory ReadHistory(ReadOnlySpan<byte> image)
    {
        var marker = image.Slice(SaveRamLayout.HistoryMarkerOffset, SaveRamLayout.CompletionMarker.Length);
        if (marker.SequenceEqual(SaveRamLayout.CompletionMarker))
            return SaveFileHistory.GameCompleted;

        // A marker that is not exact but compares above the completion marker counts as a power-on
        // that found no valid save. One that compares below counts as none, and that includes an
        // all-zero field.
        return MarkerCarry(marker) ? SaveFileHistory.PowerOnFoundNoValidSave : SaveFileHistory.None;
    }

    /// <summary>
    /// Each history value maps to one fixed marker. Reading PowerOnFoundNoValidSave back depends on
    /// CorruptSramMarker comparing above CompletionMarker in MarkerCarry.
    /// </summary>
    internal static void WriteHistory(Span<byte> image, SaveFileHistory history)
    {
        var marker = image.Slice(SaveRamLayout.HistoryMarkerOffset, SaveRamLayout.CompletionMarker.Length);
        switch (history)
        {
            case SaveFileHistory.GameCompleted:
                SaveRamLayout.CompletionMarker.CopyTo(marker);
                break;
            case SaveFileHistory.PowerOnFoundNoValidSave:
                SaveRamLayout.CorruptSramMarker.CopyTo(marker);
                break;
            case SaveFileHistory.None:
                // None is stored as all-zero marker bytes, which ReadHistory reads back as None
                // because zero compares below the marker.
                marker.Clear();
                break;
            default:
                throw new ArgumentOutOfRangeException(nameof(history), history, "Undefined save-file history.");
        }
    }

    /// <summary>
    /// Falls back to slot 0 when the word is out of range or shares any set bit with its complement
    /// word. This is looser than an exact complement check. Slot 2 with complement 0xFFFD passes,
    /// and so does slot 2 with complement 0x0000, since 2 &amp; 0 is 0. Slot 2 with 0xFFFF gives 2
    /// and falls back to 0.
    /// </summary>
    internal static int ReadSelectedSlot(ReadOnlySpan<byte> image)
    {
        var slot = ReadWord(image, SaveRamLayout.SelectedSlotOffset);
        var complement = ReadWord(image, SaveRamLayout.SelectedSlotComplementOffset);
        return slot >= SaveRamLayout.SlotCount || (slot & complement) != 0
            ? 0
            : slot;
    }

    /// <summary>
    /// ~slot is computed as an int and the cast keeps its low 16 bits, so slot 1 stores complement
    /// 0xFFFE.
    /// </summary>
    internal static void WriteSelectedSlot(Span<byte> image, int slot)
    {
        ValidateSlot(slot);
        WriteWord(image, SaveRamLayout.SelectedSlotOffset, (ushort)slot);
        WriteWord(image, SaveRamLayout.SelectedSlotComplementOffset, (ushort)~slot);
    }

    /// <summary>
    /// Slot numbers index SaveSlots.All directly, and SlotNumber below is the inverse lookup.
    /// </summary>
    internal static SaveSlot SlotAt(int slot)
    {
        ValidateSlot(slot);
        return SaveSlots.All[slot];
    }

    /// <summary>
    /// A linear search by equality. A SaveSlot not found in SaveSlots.All throws instead of mapping
    /// to a default number.
    /// </summary>
    internal static int SlotNumber(SaveSlot slot)
    {
        for (var index = 0; index < SaveSlots.All.Count; index++)
        {
            if (SaveSlots.All[index] == slot)
                return index;
        }
        throw new ArgumentOutOfRangeException(nameof(slot), slot, "Undefined save slot.");
    }

    internal static void ValidateSlot(int slot)
    {
        // The unsigned cast also rejects negatives: -1 becomes 0xFFFFFFFF, which is never below
        // SlotCount.
        if ((uint)slot >= SaveRamLayout.SlotCount)
            throw new ArgumentOutOfRangeException(nameof(slot), slot, "Save slot must be A, B, or C (0-2).");
    }

    /// <summary>
    /// Checks the whole image length first, then reads a word at an offset relative to the start of
    /// the slot's payload, not the image.
    /// </summary>
    internal static ushort ReadSlotWord(ReadOnlySpan<byte> image, int slot, int offset)
    {
        Ensure.LengthEqual(image, SaveRamLayout.ImageByteLength, nameof(image));
        return ReadWord(Payload(image, slot), offset);
    }

    private static ReadOnlySpan<byte> Payload(ReadOnlySpan<byte> image, int slot)
    {
        ValidateSlot(slot);
        return image.Slice((int)SaveRamLayout.SlotOffset(slot), SaveRamLayout.SlotPayloadSize);
    }

    /// <summary>
    /// Adds the payload's 16-bit little-endian words with wraparound modulo 65536. For example,
    /// 0xFFFF plus 0x0002 gives 0x0001. unchecked keeps that wrap from throwing when the project
    /// enables overflow checking.
    /// </summary>
    private static ushort Checksum(ReadOnlySpan<byte> payload)
    {
        unchecked
        {
            ushort sum = 0;
            for (var offset = 0; offset < payload.Length; offset += 2)
                sum += ReadWord(payload, offset);
            return sum;
        }
    }

    /// <summary>
    /// Each of the seven actions comes from its own named offset. The description string is passed
    /// to FromJoypadWord for that call's own use.
    /// </summary>
    private static ControllerBindings ReadControllerBindings(ReadOnlySpan<byte> payload) => new(new Dictionary<ControllerAction, ControllerButton>
    {
        [ControllerAction.Shoot] = ControllerWordCodec.FromJoypadWord(ReadWord(payload, SaveRamLayout.ButtonConfigShootOffset), "save RAM shoot binding"),
        [ControllerAction.Jump] = ControllerWordCodec.FromJoypadWord(ReadWord(payload, SaveRamLayout.ButtonConfigJumpOffset), "save RAM jump binding"),
        [ControllerAction.Dash] = ControllerWordCodec.FromJoypadWord(ReadWord(payload, SaveRamLayout.ButtonConfigDashOffset), "save RAM dash binding"),
        [ControllerAction.ItemSelect] = ControllerWordCodec.FromJoypadWord(ReadWord(payload, SaveRamLayout.ButtonConfigItemSelectOffset), "save RAM item-select binding"),
        [ControllerAction.ItemCancel] = ControllerWordCodec.FromJoypadWord(ReadWord(payload, SaveRamLayout.ButtonConfigItemCancelOffset), "save RAM item-cancel binding"),
        [ControllerAction.AimUp] = ControllerWordCodec.FromJoypadWord(ReadWord(payload, SaveRamLayout.ButtonConfigAimUpOffset), "save RAM aim-up binding"),
        [ControllerAction.AimDown] = ControllerWordCodec.FromJoypadWord(ReadWord(payload, SaveRamLayout.ButtonConfigAimDownOffset), "save RAM aim-down binding"),
    });

    /// <summary>
    /// The first four entries are always A, B, Select and Start, whatever the bindings. Item cancel
    /// comes before item select, and aim down before aim up.
    /// </summary>
    private static ushort[] ButtonConfigurationWords(ControllerBindings bindings) =>
    [
        ControllerWordCodec.ToJoypadWord(ControllerButton.A), ControllerWordCodec.ToJoypadWord(ControllerButton.B),
        ControllerWordCodec.ToJoypadWord(ControllerButton.Select), ControllerWordCodec.ToJoypadWord(ControllerButton.Start),
        ControllerWordCodec.ToJoypadWord(bindings[ControllerAction.Shoot]), ControllerWordCodec.ToJoypadWord(bindings[ControllerAction.Jump]),
        ControllerWordCodec.ToJoypadWord(bindings[ControllerAction.Dash]), ControllerWordCodec.ToJoypadWord(bindings[ControllerAction.ItemCancel]),
        ControllerWordCodec.ToJoypadWord(bindings[ControllerAction.ItemSelect]), ControllerWordCodec.ToJoypadWord(bindings[ControllerAction.AimDown]),
        ControllerWordCodec.ToJoypadWord(bindings[ControllerAction.AimUp]),
    ];

    /// <summary>
    /// Checks [0, 65535] before casting, so the checked cast after the test cannot overflow.
    /// </summary>
    private static ushort FieldWord(int value, string field)
    {
        if (value < 0 || value > ushort.MaxValue)
            throw new InvalidOperationException($"Save field {field} value {value} is outside [0, {ushort.MaxValue}].");
        return checked((ushort)value);
    }

    /// <summary>
    /// The low byte comes first in memory: bytes 0x34 then 0x12 read as 0x1234.
    /// </summary>
    private static ushort ReadWord(ReadOnlySpan<byte> bytes, int offset) =>
        LittleEndianBytes.Word(bytes[offset], bytes[offset + 1]);

    /// <summary>
    /// The cast to byte keeps the low eight bits, and HighByte supplies the other eight, matching
    /// ReadWord's order.
    /// </summary>
    private static void WriteWord(Span<byte> destination, int offset, ushort value)
    {
        destination[offset] = (byte)value;
        destination[offset + 1] = LittleEndianBytes.HighByte(value);
    }
}
