namespace SuperMetroid.Core.Areas.Tourian;

using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

// An eye of the statue: its place and the shade it glows in.
public sealed partial record TourianStatueEye(
	Position16<RoomPixels> Position,
	PictureShade Glow);
