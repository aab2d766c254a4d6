/*
 * Represents a beam combo shot as a plain charged shot, a shot carrying a beam echo, or one
 * carrying a projectile kind.
 */
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Samus.Projectiles;

internal abstract partial record BeamComboShotKind
{
	/// <summary>
	/// A private constructor means only types nested in this record can derive from it.
	/// </summary>
	private BeamComboShotKind()
	{
	}

	/// <summary>
	/// A single shared instance, because the charged case carries no data.
	/// </summary>
	internal static BeamComboShotKind Charged { get; } = new ChargedShot();

	internal sealed partial record ChargedShot : BeamComboShotKind;

	internal sealed partial record EchoShot(SamusBeamEcho Echo) : BeamComboShotKind;

	internal sealed partial record ComboShot(SamusProjectileKind Particles) : BeamComboShotKind;
}
