using System.Linq;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Fx.ColourEffects;

/// <summary>The suit-dependent heat-shimmer animations of <see cref="ColourEffectAnimations.HeatPulses"/>.</summary>
public static partial class ColourEffectHeatAnimations
{
	/// <summary>The variant's colour-effect sequence.</summary>
	internal static ColourEffectId Pulse(ColourEffectHeatSuit suit) => ColourEffectAnimations.HeatPulses[suit];

	/// <summary>The played animation of the variant's sequence.</summary>
	internal static Animation.Animation<ColourEffectSegment> Shimmer(ColourEffectHeatSuit suit) => ColourEffectAnimations.Definition(Pulse(suit)).Frames.Played;

	/// <summary>The place in the shimmer of <paramref name="suit"/> that shows <paramref name="phase"/>.</summary>
	internal static AnimationPlace Phase(ColourEffectHeatSuit suit, HeatPhase phase) =>
		ColourEffectAnimations.Segments.PlaceOfFrame(Shimmer(suit), Shimmer(suit).Phases.Single().Segment, ColourEffectAnimations.HeatLook(phase));

	/// <summary>The heat variant for the equipped items: Gravity before Varia before Power.</summary>
	public static ColourEffectHeatSuit SuitFor(SamusEquipmentFlags equippedItems) =>
		equippedItems.HasAny(SamusEquipmentFlags.GravitySuit) ? ColourEffectHeatSuit.Gravity : equippedItems.HasAny(SamusEquipmentFlags.VariaSuit) ? ColourEffectHeatSuit.Varia : ColourEffectHeatSuit.Power;
}
