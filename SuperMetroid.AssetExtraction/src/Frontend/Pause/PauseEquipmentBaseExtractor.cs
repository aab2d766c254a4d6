/*
 * Reads a fixed 2048-byte block at 0xB6E800 from the SNES address space and splits it into 1024
 * little-endian 16-bit words. Each word becomes a backdrop cell labelled with its index, and the
 * cells are written as a version 1 document and returned as bytes.
 */
using System;
using System.Buffers.Binary;
using System.IO;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;
using SuperMetroid.Core.Rendering;

namespace SuperMetroid.AssetExtraction.Frontend.Pause;
 public   static 

  partial class PauseEquipmentBaseExtractor
{
   /// <summary>Decodes the 2048-byte item-screen background into its
   /// presentation document. Every word is kept verbatim.</summary>
   public static byte[] Extract(ISnesAddressSpace bus)
   {
       byte[] raw = RomDataReader.ReadFixedBank(
             bus,
           0xB6E800, 
           2048);

       // Each cell takes two of the 2048 bytes, so there are 1024 cells; cell 3, for example,
       // comes from bytes 6 and 7 and is labelled "EquipmentBase.3".
       PauseBackdropCell[] cells = new PauseBackdropCell[1024];

       for (int i = 0; i < cells.Length; i++)
       {
           cells[i] = PauseTileWords.FromWord(
               BinaryPrimitives.ReadUInt16LittleEndian(raw.AsSpan(i * 2)), 
               $"EquipmentBase.{i}");
       }

       using MemoryStream stream = new();
       
       PauseEquipmentBasePresentation.Write(stream, 
          new PauseEquipmentBaseDocument { Version = 1, Cells = cells });
       
       return stream.ToArray();
   }
}
