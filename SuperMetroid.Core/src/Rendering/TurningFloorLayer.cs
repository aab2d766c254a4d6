using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rendering;

/// <summary>How a <see cref="TurningFloorLayer"/>'s colours combine with what is under them.</summary>
public enum FloorColorBlend : byte
{
	/// <summary>Every colour is taken as it is.</summary>
	None,

	/// <summary>Colours are combined relative to black.</summary>
	RelativeToBlack,

	/// <summary>The floor's colours are taken away from the sprites drawn over it.</summary>
	Subtract,

	/// <summary>The same as <see cref="RelativeToBlack"/>: the floor adds its own colour over black.</summary>
	Opaque = RelativeToBlack,

	/// <summary>The same as <see cref="Subtract"/>: the name the ending's atmosphere uses.</summary>
	SubtractSprites = Subtract,
}

/// <summary>A room's affine floor, drawn through a view that turns and places it.</summary>
/// <param name="Transform">How the floor is turned and placed on the display.</param>
/// <param name="Floor">What the floor is made of.</param>
/// <param name="Blend">How its colours combine with what is under them — leaving them as they are is the default.</param>
public sealed partial record TurningFloorLayer(
	FloorView Transform,
	AffineFloor Floor,
	FloorColorBlend Blend = FloorColorBlend.None
) : DisplayLayer
{
	/// <summary>What the floor is made of.</summary>
	public AffineFloor Floor { get; } = Ensure.NotNull(Floor);

	/// <inheritdoc/>
	public bool Equals(TurningFloorLayer? other) => ReferenceEquals(this, other)
													|| base.Equals(other)
													   && EqualityComparer<FloorView>.Default.Equals(Transform, other.Transform)
													   && EqualityComparer<FloorColorBlend>.Default.Equals(Blend, other.Blend)
													   && EqualityComparer<AffineFloor>.Default.Equals(Floor, other.Floor);
}
