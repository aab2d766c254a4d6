/*
 * Reads Samus's body art from the cartridge and builds the decoded poses, frames, spritemap
 * compositions and body tile transfers. Decode first reads the placement byte tables and the word
 * pointer tables. It then walks each recorded pose's frame selectors, turning each top and bottom
 * half into a definition record and each frame into a spritemap pointer. Two local functions cache
 * their results in dictionaries keyed by pointer or record, so a shared entry is read only once.
 * The explosion and atmosphere spritemaps use the same cache, and the helpers throw
 * InvalidDataException when a table entry falls outside its range.
 */
using System.IO;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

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
  /// <summary>
  /// A selector's third byte equal to this value means the frame has no bottom half.
  /// </summary>
  private const int NoBottomSet=0xff;
  /// <summary>
  /// Index into the spritemap pointer table where this facing's explosion steps begin; step n reads
  /// entry first plus n.
  /// </summary>
  private const int RightExplosionFirstEntry=2076;
  private const int LeftExplosionFirstEntry=2085;
  private const int DivingSplashFirstEntry=399;
  private const int BubblesFirstEntry=390;
  /// <summary>
  /// Decodes every recorded pose's art origin and frames: each frame's top and bottom half pictures (the
  /// body tile transfers they select, handed out in <paramref name="pictures"/>), its origin rise and the
  /// spritemaps its halves compose; with the death explosion's, the diving splash's and the bubbles'
  /// spritemaps.
  /// </summary>
  /// <exception cref="InvalidDataException">A table is not listed or holds an entry outside its table.</exception>
  internal static SamusBodyDecoded Decode(ISnesAddressSpace bus,
   out IReadOnlyDictionary<SamusBodyPicture,SamusBodyTileTransfer> pictures){
    Ensure.NotNull(bus);
    // Only the art origins table is checked for a missing address; the other definitions are read
    // through Value directly.
    var origins=SamusBodyPlacementSourceDefinitions.ArtOrigins??throw new InvalidDataException(
     "The Samus art origins table has no listed cartridge address, so the body is not decoded.");
    // The placement tables are read as signed bytes, so offsets above 0x7F become negative.
    var placements=SamusBodyPlacementDecoding.Decode(
     ReadBytes(bus,origins.Value,PoseCount,true),
     ReadBytes(bus,SamusSourceDefinitions.LandingVerticalOffsets.Value,
      SamusBodyPlacementSourceDefinitions.LandingByteCount,true),
     ReadBytes(bus,SamusSourceDefinitions.PostureTransitionVerticalOffsets.Value,
      SamusBodyPlacementSourceDefinitions.PostureByteCount,true),
     ReadBytes(bus,SamusSourceDefinitions.DrainedVerticalOffsets.Value,
      SamusBodyPlacementSourceDefinitions.DrainedByteCount,true));
    // Composition indexes this table by a base entry plus a frame or step number.
    var entries=ReadPointers(bus,SamusSourceDefinitions.SpritemapPointers.Value,EntryCount);
    var topBases=ReadPointers(bus,SamusSourceDefinitions.SpritemapTopBases.Value,PoseCount);
    var bottomBases=ReadPointers(bus,SamusSourceDefinitions.SpritemapBottomBases.Value,PoseCount);
    var frameLists=ReadPointers(bus,SamusSourceDefinitions.AnimationDefinitionListPointers.Value,PoseCount);
    // Each set pointer becomes a definition record index, and BodyRecord throws if the pointer is
    // not on a 7-byte record boundary.
    int[] topStarts=[..ReadPointers(bus,SamusSourceDefinitions.TopDefinitionListPointers.Value,TopSetCount)
     .Select(BodyRecord)];
    int[] bottomStarts=[..ReadPointers(bus,SamusSourceDefinitions.BottomDefinitionListPointers.Value,
     BottomSetCount).Select(BodyRecord)];
    var compositions=new Dictionary<SamusSpritemapId,SpriteVisualPiece[]>();
    var transfers=new Dictionary<SamusBodyPicture,SamusBodyTileTransfer>();
    var artOrigins=new Dictionary<SamusPoseId,int>();
    var frames=new Dictionary<SamusPoseId,IReadOnlyDictionary<int,SamusBodyDecodedFrame>>();
    foreach(var pose in SamusPoseNumbers.RecordedPoses){
      int number=SamusPoseNumbers.Number(pose);
      var placement=placements.TryGetValue(pose,out var found)?found:throw new InvalidDataException(
       $"Samus pose {pose} has no placement.");
      artOrigins.Add(pose,placement.ArtOrigin);
      // Converts the pose's frame list pointer into a selector index; for example, 0xDB50 gives
      // (0xDB50-0xDB48)/4 = 2.
      int firstFrame=BodyFrame(frameLists[number]);
      int length=SamusAnimationLayout.Length(SamusAnimationDelays.AnimationForPose(pose));
      var poseFrames=new Dictionary<int,SamusBodyDecodedFrame>();
      // A selector is four bytes: top set, its position, bottom set ($FF for none), its position.
      for(int frame=0;frame<length&&firstFrame+frame<FrameCount;frame++){
        // The loop also stops at FrameCount, so a pose near the end of the table gets fewer frames
        // than its animation length. The selector address is a 4-byte stride; with firstFrame 2
        // and frame 1, it is the base plus 12.
        int selector=SamusSourceDefinitions.BodyFrames.Value+(firstFrame+frame)*4;
        // A frame whose top half does not resolve to a record is skipped, so a pose's frame
        // numbers can have gaps.
        if(Picture(topStarts,bus.ReadCartridgeByte(selector),bus.ReadCartridgeByte(selector+1))
         is not{}top)continue;
        int bottomSet=bus.ReadCartridgeByte(selector+2);
        var bottom=bottomSet==NoBottomSet?null:
         Picture(bottomStarts,bottomSet,bus.ReadCartridgeByte(selector+3));
        placement.TryFrameRise(frame,out int rise);
        // The top and bottom spritemaps are both looked up with the same frame number, each from
        // its own per-pose base entry.
        poseFrames.Add(frame,new(new(top,bottom),rise,Composition(topBases[number],frame),
         Composition(bottomBases[number],frame)));
      }
      frames.Add(pose,poseFrames);
    }
    var explosion=new Dictionary<string,SamusSpritemapId?>();
    foreach(var(facing,first)in new[]{(HorizontalDirection.Right,RightExplosionFirstEntry),
     (HorizontalDirection.Left,LeftExplosionFirstEntry)})
      for(int step=0;step<SamusDeathSheetDefinitions.Explosion.Count;step++)
        explosion.Add(SamusDeathSheetDefinitions.ExplosionFrame(facing,
         SamusDeathSheetDefinitions.Explosion[step]),Composition(first,step));
    var atmosphere=new Dictionary<string,SamusSpritemapId?>();
    foreach(var(effect,first)in new[]{(SamusAtmosphereSheetDefinitions.DivingSplash,DivingSplashFirstEntry),
     (SamusAtmosphereSheetDefinitions.Bubbles,BubblesFirstEntry)})
      for(int step=0;step<effect.Count;step++)
        atmosphere.Add(SamusAtmosphereSheetDefinitions.FrameName(effect[step]),Composition(first,step));
    // Assigned after all poses are walked, so the caller receives every transfer that the frames
    // referenced.
    pictures=transfers;
    return new(artOrigins,frames,compositions,explosion,atmosphere);

    // A spritemap is named by its pointer, so entries sharing one share its composition.
    SamusSpritemapId? Composition(int first,int frame){
      // Returns null when the entry lies outside the table or its pointer is zero, so the frame
      // has no spritemap for that half.
      if(!Covers(first,frame)||entries[first+frame]==0)return null;
      int pointer=entries[first+frame];
      // The id puts the animation bank before the pointer; pointer 0x9123 gives "$92:9123".
      var id=new SamusSpritemapId($"$92:{pointer:X4}");
      if(!compositions.ContainsKey(id))compositions.Add(id,ReadSpritemap(bus,pointer));
      return id;
    }
    // A picture is named by its definition record, so halves sharing a record share its transfer.
    SamusBodyPicture? Picture(int[] starts,int set,int position){
      if(!TryRecord(starts,0,set,position,out int record))return null;
      var picture=new SamusBodyPicture($"Definition.{record}");
      if(!transfers.ContainsKey(picture))transfers.Add(picture,ReadDefinition(bus,record));
      return picture;
    }
  }
  /// <summary>
  /// Limits a frame or step to below 256 and to the entries left after first; first 2085 leaves 11
  /// entries, so 0 to 10 are covered.
  /// </summary>
  private static bool Covers(int first,int frame)=>first<EntryCount&&
   frame<Math.Min(256,EntryCount-first);
  private static bool TryRecord(int[] starts,int firstRecord,int set,int position,
   out int record){
    // The unsigned comparison rejects negative sets and any set byte at or beyond the table
    // length, including 0xFF.
    if((uint)set>=(uint)starts.Length){record=0;return false;}
    // The record must land between firstRecord and RecordCount-1 (434).
    record=starts[set]+position;return record>=firstRecord&&record<RecordCount;
  }
  private static SamusBodyTileTransfer ReadDefinition(ISnesAddressSpace bus,int record){
    ISnesAddressSpace cpu=bus;
    // Records are 7 bytes starting at 0xCBEE: a source word, a bank byte, then the first and
    // second size words.
    var pointer=CartridgeBankWindow.At(SamusSourceDefinitions.AnimationBank,
     0xcbee+record*7);
    int source=CartridgeWordReads.ReadCartridgeWord(cpu,pointer);
    int banks=bus.ReadCartridgeByte(pointer+2);
    int first=CartridgeWordReads.ReadCartridgeWord(cpu,pointer+3);
    int second=CartridgeWordReads.ReadCartridgeWord(cpu,pointer+5);
    int bytes=first+second;
    // The source must lie in the bank's upper half, and the first size must be nonzero. The total
    // must be at most 0x200 bytes, a multiple of 32, and must not run past the end of the bank.
    if(source<0x8000||first==0||bytes>0x200||bytes%0x20!=0||source+bytes>0x10000)
      throw new InvalidDataException(
       $"Invalid Samus body DMA at ${pointer:X6}.");
    // Joins the bank byte and the source word into one address that is read byte by byte.
    int address=(int)SnesAddress.InBank(banks,source);
    var planar=new byte[bytes];
    for(int index=0;index<bytes;index++)planar[index]=bus.ReadCartridgeByte(address+index);
    return new(first,second,planar);
  }
  private static SpriteVisualPiece[] ReadSpritemap(ISnesAddressSpace bus,int pointer){
    IImportCartridgeSource cpu=bus;
    int address=CartridgeBankWindow.At(SamusSourceDefinitions.AnimationBank,pointer);
    // A spritemap starts with a part count word, followed by 5-byte parts: a word, a byte, then
    // the attribute word.
    int count=CartridgeWordReads.ReadCartridgeWord(cpu,address);
    // The span check covers the count word plus the parts; a count of 3 reaches pointer+17.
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

  /// <summary>
  /// Reads count words at a 2-byte stride starting at start.
  /// </summary>
  private static ushort[] ReadPointers(IImportCartridgeSource cartridge,int start,int count)
   =>Enumerable.Range(0,count)
     .Select(i=>CartridgeWordReads.ReadCartridgeWord(cartridge,start+i*2)).ToArray();
  /// <summary>
  /// When signed is set, each byte goes through sbyte, so 0xFF becomes -1.
  /// </summary>
  private static int[] ReadBytes(IImportCartridgeSource bus,int start,int count,
   bool signed)=>Enumerable.Range(0,count)
    .Select(index=>bus.ReadCartridgeByte(start+index))
    .Select(value=>signed?(sbyte)value:(int)value).ToArray();
  /// <summary>
  /// Converts a pointer into a 7-byte record index; 0xCBFC gives (0xCBFC-0xCBEE)/7 = 2.
  /// </summary>
  private static int BodyRecord(ushort pointer){
    if(pointer<0xcbee||
     (pointer-0xcbee)%7!=0)
      throw new InvalidDataException($"Samus body definition group ${pointer:X4} is not a record.");
    return(pointer-0xcbee)/7;
  }
  /// <summary>
  /// Selectors are 4 bytes starting at 0xDB48, and the resulting index must stay below FrameCount.
  /// </summary>
  private static int BodyFrame(ushort pointer){
    if(pointer<0xdb48||
     (pointer-0xdb48)%4!=0||
     (pointer-0xdb48)/4>=FrameCount)
      throw new InvalidDataException($"Samus pose frame list ${pointer:X4} is not a frame selector.");
    return(pointer-0xdb48)/4;
  }
}
