using System.Buffers;
using System.Buffers.Binary;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Cartridge;

/// <summary>
/// Distinguishes the two CPU-bus regions: the console's work RAM and the cartridge's ROM.
/// </summary>
public enum CpuBusRegion
{
   /// <summary>
   /// The console's work RAM.
   /// </summary>
   WorkRam = 0,

   /// <summary>
   /// The cartridge's ROM image.
   /// </summary>
   Cartridge = 1,
}

/// <summary>
/// Reads bytes from the cartridge's mapped ROM image.
/// </summary>
public interface IImportCartridgeSource
{
   /// <summary>
   /// Reads the byte at the SNES CPU-bus address <paramref name="cpuAddress"/> in the
   /// cartridge image.
   /// </summary>
   /// <param name="cpuAddress">The byte's SNES CPU-bus address.</param>
   /// <returns>The addressed byte.</returns>
   byte ReadCartridgeByte(int cpuAddress);
}

/// <summary>
/// Distinguishes the two DMA source regions an upload can name.
/// </summary>
internal enum SnesDmaSourceKind
{
   /// <summary>
   /// Values are implicit, so order fixes them. Unlike CpuBusRegion, this enum adds Unmapped for a
   /// source outside both work RAM and the cartridge.
   /// </summary>
   WorkRam,
   Cartridge,
   Unmapped,
}
