using SuperMetroid.Core;
using System.Buffers;
using System.Buffers.Binary;

namespace SuperMetroid.AssetExtraction.Assets
{
	/// <summary>
	/// Declares one expected graphics payload and the number of bytes it occupies in an asset.
	/// </summary>
	internal readonly partial record struct TileSheetDefinition(int ByteCount, string FileName)
  {
  }
}
