/*
 * Describes the background shown behind a room frame as records dispatched through a visitor. Each
 * case's Map calls the one IShownRoomBackgroundMapping method that matches it, so callers turn any
 * background into a result of their chosen type without type tests.
 */
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Rooms.Backgrounds;

namespace SuperMetroid.Core.Gameplay;

/// <summary>
/// The shown frame’s room background.
/// </summary>
public abstract partial record ShownRoomBackground : IStateGraphNode
{
	public abstract TResult Map<TResult>(IShownRoomBackgroundMapping<TResult> mapping);
}

public interface IShownRoomBackgroundMapping<TResult>
{
	TResult Nothing();

	TResult RoomPlane(RoomBackgroundLayer plane);

	TResult Sky(SkyPictures sky);

	TResult LibraryImage(RoomBackgroundImagePlane image);

	TResult XrayReveal(XrayRevealPlane reveal);
}

public sealed partial record RoomPlaneBackground : ShownRoomBackground
{
	/// <summary>
	/// The plane is checked with Ensure.NotNull before it is stored, and Map later hands this same
	/// plane to the mapping's RoomPlane.
	/// </summary>
	public RoomPlaneBackground(RoomBackgroundLayer plane) =>
		Plane = Ensure.NotNull(plane, nameof(plane));

	internal RoomBackgroundLayer Plane { get; }

	public override TResult Map<TResult>(IShownRoomBackgroundMapping<TResult> mapping) =>
		Ensure.NotNull(mapping, nameof(mapping)).RoomPlane(Plane);
}
