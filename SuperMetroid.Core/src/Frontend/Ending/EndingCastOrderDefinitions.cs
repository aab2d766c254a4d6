namespace SuperMetroid.Core.Frontend.Ending;

// Upstream ending OAM:
// 028246-02824B: templates K-O
// 0284BC-028559: templates A-D/F/G
// 028623-028654: template E burst, wave, and halo
// DISASM: v4:bank_028.asm:9240-9246
// DISASM: v4:bank_028.asm:9315-9508
// DISASM: v4:bank_028.asm:9557-9596
/// <summary>
/// Immutable ending cast order. The credits phase machines select now-visible actors in this order
/// while each actor keeps its recorded allocation, bundle, and sprite anchor.
/// </summary>
internal static partial class EndingCastOrderDefinitions
{
	/// <summary>Roles drawn after every other cast actor, matching the upstream template order.</summary>
	internal static readonly EndingSpriteRole[] SoleActorsLast =
	[
		EndingSpriteRole.ExplosionAfterglow,
		EndingSpriteRole.AnimalEscape,
		EndingSpriteRole.ExplosionStarsLeft,
		EndingSpriteRole.ExplosionStarsRight,
	];
}
