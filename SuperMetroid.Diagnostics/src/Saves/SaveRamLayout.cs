namespace SuperMetroid.Diagnostics.Saves;

/// <summary>
/// Where the 8 KiB save-RAM image keeps each thing: the slot directory and its mirror, the three
/// slot records, the selected-slot words and the file-history marker. Offsets named for a field of
/// a slot are relative to that slot's record; the others are relative to the image.
/// </summary>
internal static class SaveRamLayout
{
    internal const int ImageByteLength = 0x2000;

    internal const int SlotCount = 3;

    /// <summary>The checksum words, one per slot, then as many complement words.</summary>
    internal const int SlotTableSize = 8;

    /// <summary>The first slot record follows the directory's checksum and complement words.</summary>
    internal const int FirstSlotOffset = 2 * SlotTableSize;

    internal const int SlotPayloadSize = 0x65C;

    internal const int HistoryMarkerOffset = 0x1FE0;
    internal const int SelectedSlotOffset = 0x1FEC;
    internal const int SelectedSlotComplementOffset = 0x1FEE;
    internal const int MirrorByteOffset = 0x1FF0;
    internal const int MirrorComplementByteOffset = 0x1FF8;

    /// <summary>Where a slot's record starts in the image.</summary>
    internal static uint SlotOffset(int slot) => (uint)(FirstSlotOffset + slot * SlotPayloadSize);

    /// <summary>Written when the game is completed.</summary>
    internal static ReadOnlySpan<byte> CompletionMarker => "supermetroid"u8;

    /// <summary>Written when the game powered on and found no valid save; it compares above
    /// <see cref="CompletionMarker" />.</summary>
    internal static ReadOnlySpan<byte> CorruptSramMarker => "madadameyohn"u8;

    // Samus's equipment and counts, one word each.
    internal const int EquippedItemsOffset = 0x00;
    internal const int CollectedItemsOffset = 0x02;
    internal const int EquippedBeamsOffset = 0x04;
    internal const int CollectedBeamsOffset = 0x06;

    /// <summary>Eleven button words: the four directions, then the seven action bindings.</summary>
    internal const int ButtonConfigOffset = 0x08;
    internal const int ButtonConfigShootOffset = 0x10;
    internal const int ButtonConfigJumpOffset = 0x12;
    internal const int ButtonConfigDashOffset = 0x14;
    internal const int ButtonConfigItemCancelOffset = 0x16;
    internal const int ButtonConfigItemSelectOffset = 0x18;
    internal const int ButtonConfigAimDownOffset = 0x1A;
    internal const int ButtonConfigAimUpOffset = 0x1C;

    internal const int ReserveModeOffset = 0x1E;
    internal const int HealthOffset = 0x20;
    internal const int MaxHealthOffset = 0x22;
    internal const int MissilesOffset = 0x24;
    internal const int MaxMissilesOffset = 0x26;
    internal const int SuperMissilesOffset = 0x28;
    internal const int MaxSuperMissilesOffset = 0x2A;
    internal const int PowerBombsOffset = 0x2C;
    internal const int MaxPowerBombsOffset = 0x2E;
    internal const int HudItemOffset = 0x30;
    internal const int MaxReserveEnergyOffset = 0x32;
    internal const int ReserveEnergyOffset = 0x34;
    internal const int NarrowLayoutOffset = 0x36;
    internal const int GameTimeFramesOffset = 0x38;
    internal const int GameTimeSecondsOffset = 0x3A;
    internal const int GameTimeMinutesOffset = 0x3C;
    internal const int GameTimeHoursOffset = 0x3E;
    internal const int TextLanguageOffset = 0x40;
    internal const int MoonwalkOffset = 0x42;
    internal const int DebugTextSpeedOffset = 0x44;
    internal const int IconHighlightTimingOffset = 0x46;
    internal const int IconCancelOffset = 0x48;
    internal const int SavedTextLanguageOffset = 0x4A;

    // The progression tables, at the lengths ProgressionTableCodec reads.
    internal const int EventsOffset = 0x60;
    internal const int AreaEnemiesOffset = 0x68;
    internal const int ItemsOffset = 0xB0;
    internal const int BlocksOffset = 0xF0;
    internal const int StationsOffset = 0x138;
    internal const int MapsOffset = 0x148;

    internal const int StartupRouteOffset = 0x154;
    internal const int SpawnStationOffset = 0x156;
    internal const int AreaOffset = 0x158;

    /// <summary>The packed explored-map block fills the rest of the record.</summary>
    internal const int SavedMapOffset = 0x15C;
    internal const int PackedFieldByteCount = SlotPayloadSize - SavedMapOffset;
}
