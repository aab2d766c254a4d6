using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>
/// Reads the gameplay messages' tilemaps out of the cartridge. Each message's six-byte definition
/// holds its setup routine, its draw routine and the bank-$85 address of its content tilemap, whose
/// rows of 32 words run up to the next tilemap.
/// </summary>
internal static class GameplayMessageTilemaps
{
    private const int Width = GameplayMessageTilemapDefinitions.TilemapWidth;
    private const int RowBytes = Width * 2;

    /// <summary>Every gameplay message, in message order.</summary>
    internal static IEnumerable<GameplayMessageId> Messages =>
        GameplayMessageIdKeys.Installed.ByIdentity.Keys.Order();

    /// <summary>The top and bottom border rows.</summary>
    internal static BackgroundTile[] Border(ISnesAddressSpace bus) =>
        [.. Row(bus, HudSourceDefinitions.Messages.LargeBorder), .. Row(bus, HudSourceDefinitions.Messages.SmallBorder)];

    /// <summary>The content rows of a message, as many as its tilemap holds.</summary>
    internal static BackgroundTile[] Content(ISnesAddressSpace bus, GameplayMessageId id) =>
        Content(bus, id, Rows(bus, id));

    /// <summary>The first <paramref name="rows"/> content rows of a message.</summary>
    internal static BackgroundTile[] Content(ISnesAddressSpace bus, GameplayMessageId id, int rows)
    {
        int tilemap = Tilemap(bus, id);
        return [.. Enumerable.Range(0, rows).SelectMany(row => Row(bus, SnesAddressMath.AddWithinBank(tilemap, row * RowBytes)))];
    }

    /// <summary>A title strip: the message's content rows and the first run of text they show.</summary>
    internal static GameplayMessagePanel Strip(ISnesAddressSpace bus, GameplayMessageId id)
    {
        BackgroundTile[] template = Content(bus, id);
        var (title, column, palette) = GameplayMessageText.FirstRun(template);
        return new GameplayMessagePanel { Title = title, Column = column, Palette = palette, Template = template };
    }

    /// <summary>The strips of the messages <paramref name="shown"/> picks, as JSON.</summary>
    internal static byte[] Strips(ISnesAddressSpace bus, Func<GameplayMessageId, bool> shown)
    {
        Ensure.NotNull(bus, nameof(bus));
        var document = new GameplayMessagePanelDocument
        {
            Version = GameplayMessageStrips.Version,
            Border = Border(bus),
            Panels = Messages.Where(id => !GameplayMessageNoticeDefinitions.ContentRows.ContainsKey(id) && shown(id))
                .ToDictionary(GameplayMessageIdKeys.Installed.Of, id => Strip(bus, id), StringComparer.Ordinal),
        };
        return JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<GameplayMessagePanelDocument>(ArtworkJson.Options));
    }

    /// <summary>The bank-$85 address of a message's content tilemap, its routines checked.</summary>
    private static int Tilemap(ISnesAddressSpace bus, GameplayMessageId id)
    {
        int entry = HudSourceDefinitions.Messages.DefinitionTable
            + GameplayMessageNumbers.DefinitionEntry(id) * HudSourceDefinitions.Messages.DefinitionBytes;
        GameplayMessageRoutineWords.Routines.Decode(bus.ReadWordFixedBank(entry), "gameplay-message setup routine");
        GameplayMessageRoutineWords.Routines.Decode(bus.ReadWordFixedBank(SnesAddressMath.AddWithinBank(entry, 2)), "gameplay-message draw routine");
        return HudSourceDefinitions.Messages.BankBase | bus.ReadWordFixedBank(SnesAddressMath.AddWithinBank(entry, 4));
    }

    /// <summary>The rows between a message's tilemap and the next tilemap that follows it.</summary>
    private static int Rows(ISnesAddressSpace bus, GameplayMessageId id)
    {
        int start = Tilemap(bus, id);
        int end = Messages.Select(other => Tilemap(bus, other))
            .Append(HudSourceDefinitions.Messages.SaveSelectionTilemap)
            .Where(next => next > start)
            .DefaultIfEmpty(start)
            .Min();
        if (end == start || (end - start) % RowBytes != 0)
            throw new InvalidDataException($"Gameplay message {id}'s tilemap at ${start:X6} is not whole rows.");
        return (end - start) / RowBytes;
    }

    /// <summary>One 32-word tilemap row.</summary>
    internal static BackgroundTile[] Row(ISnesAddressSpace bus, int address) =>
        BackgroundTileWords.ToTiles(bus.ReadFixedBank(address, RowBytes));
}
