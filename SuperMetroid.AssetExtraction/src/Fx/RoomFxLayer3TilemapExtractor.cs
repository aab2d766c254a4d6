using System.Buffers.Binary;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Fx;

namespace SuperMetroid.AssetExtraction.Fx;

/// <summary>Reads each room effect's layer 3 page from the cartridge into the installed tilemap document.</summary>
public static partial class RoomFxLayer3TilemapExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus, nameof(bus));
        Dictionary<string, ushort[]> pages = new();
        foreach (RoomFxType type in RoomFxLayer3Pages.Types)
        {
            // A page is little-endian tile words, read within its bank.
            byte[] data = RomDataReader.ReadFixedBank(bus, RoomFxLayer3TilemapSources.Page(bus, type), RoomFxLayer3TilemapFormat.PageWords * 2);
            ushort[] words = new ushort[RoomFxLayer3TilemapFormat.PageWords];
            for (int index = 0; index < words.Length; index++)
                words[index] = BinaryPrimitives.ReadUInt16LittleEndian(data.AsSpan(index * 2));
            pages.Add(type.ToString(), words);
        }
        return RoomFxLayer3Pages.Write(new RoomFxLayer3TilemapDocument
        {
            Version = RoomFxLayer3TilemapFormat.Version,
            Pages = pages,
        });
    }
}
