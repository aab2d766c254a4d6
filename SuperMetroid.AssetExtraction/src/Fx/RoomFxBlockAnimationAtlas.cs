/*
 * Holds the raw character bytes of the room-FX atlas and rejects any buffer whose length differs
 * from the format total. It also defines the closed set of segments that make up that atlas, each
 * reporting how many bytes it occupies.
 */
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.IO;
using SuperMetroid.Core;
using SuperMetroid.Core.Fx;

namespace SuperMetroid.AssetExtraction.Fx
{
	public sealed partial class RoomFxBlockAnimationAtlas
	{
		internal readonly byte[] characters;
		internal RoomFxBlockAnimationAtlas(byte[] characters)
		{
			this.characters = characters;
			if (characters.Length != RoomFxBlockAnimationAtlasFormat.TotalByteCount)
				throw new InvalidDataException($"Room-FX artwork has {characters.Length} bytes, expected {RoomFxBlockAnimationAtlasFormat.TotalByteCount}.");
		}
	}

	public abstract partial record RoomFxAtlasSegment
	{
		public sealed record Image(AnimatedTileImage Picture, int Bytes) : RoomFxAtlasSegment
		{
			public override int ByteCount => Bytes;
		}

		public sealed record TourianStatueStrip : RoomFxAtlasSegment
		{
			public override int ByteCount => 1536;
		}

		public abstract int ByteCount { get; }

		/// <summary>
		/// Private, so only the nested Image and TourianStatueStrip records can derive.
		/// </summary>
		private RoomFxAtlasSegment()
		{
		}
	}
}
