using SuperMetroid.Core.Frontend.Pause.Artwork;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend.Pause;

internal static partial class PauseEquipmentRules
{
	// The wireframe follows the equipped Varia suit and Hi-Jump boots.
	public static PauseWireframe Wireframe(SamusEquipmentFlags equippedItems)
	{
		// Each flag is tested on its own: Varia without Hi-Jump gives the Varia suit on base
		// boots, and the Gravity suit changes neither part.
		return new PauseWireframe(
			equippedItems.HasAny(SamusEquipmentFlags.VariaSuit)
				? PauseWireframeSuit.Varia
				: PauseWireframeSuit.Base,
			equippedItems.HasAny(SamusEquipmentFlags.HiJumpBoots)
				? PauseWireframeBoots.HiJump
				: PauseWireframeBoots.Base);
	}

	// Units of reserve energy transferred per frame.
	public const int ReserveEnergyPerFrame = 1;
}
