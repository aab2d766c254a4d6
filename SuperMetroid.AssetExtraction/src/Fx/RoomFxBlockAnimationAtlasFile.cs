/*
 * Lists the atlas segments in a fixed order: five looping animations, the leftward treadmill
 * frames, the Tourian statue strip, then spores and horizontal spikes. Each enumeration of
 * Segments rebuilds this sequence and sums segment sizes as it yields. The sum is checked against
 * the format total only once the caller has consumed every segment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core;
using SuperMetroid.Core.Fx;

namespace SuperMetroid.AssetExtraction.Fx
{
	public static partial class RoomFxBlockAnimationAtlasFile
	{
		public const string FileName = "room-fx-block-animations.png";
		public const int BitsPerPixel = 2;
		public const int ColorCount = 4;
		/// <summary>
		/// At 2 bits per pixel, 1808 by 8 pixels is 3616 bytes, which is 226 tiles of 8 by 8
		/// pixels.
		/// </summary>
		public const int Width = 1808;
		public const int Height = 8;

		public static IEnumerable<RoomFxAtlasSegment> Segments => EnumerateSegments();

		private static IEnumerable<RoomFxAtlasSegment> EnumerateSegments()
		{
			var total = 0;
			IEnumerable<RoomFxAtlasSegment>[] parts =
			[
				Animation(RoomFxBlockAnimationLoops.Require(BlockAnimation.MaridiaSandCeiling)),
				Animation(RoomFxBlockAnimationLoops.Require(BlockAnimation.MaridiaSandFalling)),
				Animation(RoomFxBlockAnimationLoops.Require(BlockAnimation.Lava)),
				Animation(RoomFxBlockAnimationLoops.Require(BlockAnimation.Acid)),
				Animation(RoomFxBlockAnimationLoops.Require(BlockAnimation.Rain)),
				Treadmill(BlockAnimation.WreckedShipTreadmillLeftwards),
				[new RoomFxAtlasSegment.TourianStatueStrip()],
				Animation(RoomFxBlockAnimationLoops.Require(BlockAnimation.Spores)),
				Animation(RoomFxBlockAnimationLoops.Require(BlockAnimation.HorizontalSpikes)),
			];
			foreach (var segment in parts.SelectMany(part => part))
			{
				total += segment.ByteCount;
				yield return segment;
			}
			// Runs only after the last yield, so a caller that stops early never reaches this
			// check.
			if (total != RoomFxBlockAnimationAtlasFormat.TotalByteCount)
				throw new InvalidOperationException("Compiled room-FX atlas segments do not match the PNG geometry.");
		}

		private static IEnumerable<RoomFxAtlasSegment> Animation(BlockAnimation definition)
			=> definition.Images.Select(image => new RoomFxAtlasSegment.Image(image, definition.PictureByteCount));

		/// <summary>
		/// Four frames of 32 bytes each give 128 bytes, which is eight tiles.
		/// </summary>
		private static IEnumerable<RoomFxAtlasSegment> Treadmill(BlockAnimation treadmill)
			=> Enumerable.Range(0, RoomFxBlockAnimationAtlasFormat.TreadmillFrameCount).Select(frame => new RoomFxAtlasSegment.Image(treadmill.TreadmillImage(frame), 32));
	}
}
