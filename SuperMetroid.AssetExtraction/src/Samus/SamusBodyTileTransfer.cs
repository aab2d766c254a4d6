using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>ROM bytes shared by one Samus generation's body sprite VRAM.</summary>
public sealed partial class SamusBodyTileTransfer:IStateGraphNode{
  /// <summary>
  /// Exposed only read-only through Planar.
  /// </summary>
  private readonly byte[] planar;
  /// <summary>Stores one transfer with a private copy of its planar bytes.</summary>
  public SamusBodyTileTransfer(int firstSize,int secondSize,byte[] planar){
    Ensure.NotNull(planar);FirstSize=firstSize;SecondSize=secondSize;
    // Copied so later writes to the caller's array cannot change the stored tile bytes.
    this.planar=(byte[])planar.Clone();
  }
  /// <summary>First half of the 16×32-byte transfer.</summary>
  public int FirstSize{get;}
  /// <summary>Second half of the 16×32-byte transfer.</summary>
  public int SecondSize{get;}
  /// <summary>Complete planar tile bytes supplied by the ROM.</summary>
  public ReadOnlyMemory<byte> Planar=>planar;
}
