/*
 * Pulls the typed frame out of a room object draw, either by the try pattern or by throwing, and
 * looks up a draw's block shape through the family that owns it.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.RoomObjects;

using System.IO;
namespace SuperMetroid.AssetExtraction.Rooms;
internal static partial class RoomObjectDrawIdentity {
    /// <summary>
    /// The tuple sets the out value and yields the bool in a single expression.
    /// </summary>
    internal static bool TryFrame<TFrame>(RoomObjectDraw draw, out TFrame frame) where TFrame : struct => draw is RoomObjectFrameDraw<TFrame> identified ? (frame = identified.Frame, true).Item2 : (frame = default, false).Item2;
    internal static TFrame FrameOf<TFrame>(RoomObjectDraw draw, string family) where TFrame : struct => TryFrame(draw, out TFrame frame) ? frame : throw new InvalidDataException($"{draw} is not a {family} draw.");
    internal static bool TryShape<TFrame>(RoomObjectDrawFamily<TFrame> family, RoomObjectDraw draw, [MaybeNullWhen(false)] out RoomBlockShape shape) where TFrame : struct {
        Ensure.NotNull(family);
        // The family is compared by reference, so a different family with the same frame type does
        // not match.
        if (draw is RoomObjectFrameDraw<TFrame> identified && ReferenceEquals(identified.Family, family)) { shape = family.Shape(identified.Frame); return true; }
        shape = null;
        return false;
    }
}
