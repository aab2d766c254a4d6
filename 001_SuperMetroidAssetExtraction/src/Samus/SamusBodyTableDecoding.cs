using System.IO;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Decodes Samus's verified body, frame, spritemap and placement tables.</summary>
internal static partial class SamusBodyTableDecoding{
  /// <summary>Continuous supported pose table; not every index is currently labelled.</summary>
  internal const int PoseCount=253;
  private const int FrameCount=1143;
  private const int TopSetCount=13;
  private const int BottomSetCount=11;
  private const int RecordCount=435;
  private const int EntryCount=2096;
  private const int MaxParts=128;
  private const int NoBottomSet=0xff;
  private const int RightExplosionFirstEntry=2076;
  private const int LeftExplosionFirstEntry=2085;
  private const int DivingSplashFirstEntry=399;
  private const int BubblesFirstEntry=390;
  /// <summary>
  /// A frame index is valid only below 256 and below the entries left after first; for first 2085
  /// that allows frames 0 to 10.
  /// </summary>
  private static bool Covers(int first,int frame)=>first<EntryCount&&
   frame<Math.Min(256,EntryCount-first);
  private static bool TryRecord(int[] starts,int firstRecord,int set,int position,
   out int record){
    // The unsigned compare rejects a negative set as well as one past the end.
    if((uint)set>=(uint)starts.Length){record=0;return false;}
    record=starts[set]+position;return record>=firstRecord&&record<RecordCount;
  }
  private static SamusBodyTileTransfer ReadDefinition(ISnesAddressSpace bus,int record){
    ISnesAddressSpace cpu=bus;
    // Definition records are 7 bytes from $CBEE: source word, bank byte, then two size words;
    // record 2 sits at $CBFC.
    var pointer=CartridgeBankWindow.At(SamusSourceDefinitions.AnimationBank,
     0xcbee+record*7);
    int source=CartridgeWordReads.ReadCartridgeWord(cpu,pointer);
    int banks=bus.ReadCartridgeByte(pointer+2);
    int first=CartridgeWordReads.ReadCartridgeWord(cpu,pointer+3);
    int second=CartridgeWordReads.ReadCartridgeWord(cpu,pointer+5);
    int bytes=first+second;
    // Rejects a source below $8000, an empty first part, more than 0x200 bytes, sizes that are not
    // a multiple of 32, and reads that would cross the bank end.
    if(source<0x8000||first==0||bytes>0x200||bytes%0x20!=0||source+bytes>0x10000)
      throw new InvalidDataException(
       $"Invalid Samus body DMA at ${pointer:X6}.");
    int address=(int)SnesAddress.InBank(banks,source);
    var planar=new byte[bytes];
    for(int index=0;index<bytes;index++)planar[index]=bus.ReadCartridgeByte(address+index);
    return new(first,second,planar);
  }
  private static SpriteVisualPiece[] ReadSpritemap(ISnesAddressSpace bus,int pointer){
    IImportCartridgeSource cpu=bus;
    int address=CartridgeBankWindow.At(SamusSourceDefinitions.AnimationBank,pointer);
    int count=CartridgeWordReads.ReadCartridgeWord(cpu,address);
    // Each part takes 5 bytes after the 2-byte count, so 3 parts span 17 bytes, which must stay
    // inside the bank.
    if(pointer<0x90ed||count>MaxParts||pointer+2+count*5>0x10000)
      throw new InvalidDataException($"Invalid Samus spritemap at $92:{pointer:X4}.");
    var pieces=new SpriteVisualPiece[count];
    for(int index=0;index<count;index++){
      int part=address+2+index*5;
      var raw=new SpritemapPart(
       new(CartridgeWordReads.ReadCartridgeWord(cpu,part)),
       new(bus.ReadCartridgeByte(part+2)),
       (SnesObjAttributeWord)CartridgeWordReads.ReadCartridgeWord(cpu,part+3));
      pieces[index]=SpriteVisualPiece.FromSpritePart(raw.ToPart(),16);
    }
    return pieces;
  }

  private static ushort[] ReadPointers(IImportCartridgeSource cartridge,int start,int count)
   =>Enumerable.Range(0,count)
     .Select(i=>CartridgeWordReads.ReadCartridgeWord(cartridge,start+i*2)).ToArray();
  private static int[] ReadBytes(IImportCartridgeSource bus,int start,int count,
   bool signed)=>Enumerable.Range(0,count)
    .Select(index=>bus.ReadCartridgeByte(start+index))
    .Select(value=>signed?(sbyte)value:(int)value).ToArray();
  private static int BodyRecord(ushort pointer){
    if(pointer<0xcbee||
     (pointer-0xcbee)%7!=0)
      throw new InvalidDataException($"Samus body definition group ${pointer:X4} is not a record.");
    // Inverse of the record address in ReadDefinition; $CBFC maps to record 2.
    return(pointer-0xcbee)/7;
  }
  private static int BodyFrame(ushort pointer){
    if(pointer<0xdb48||
     (pointer-0xdb48)%4!=0||
     (pointer-0xdb48)/4>=FrameCount)
      throw new InvalidDataException($"Samus pose frame list ${pointer:X4} is not a frame selector.");
    // Selectors are 4 bytes apart, so $DB50 maps to frame 2.
    return(pointer-0xdb48)/4;
  }
}
