using System.Diagnostics.CodeAnalysis;

using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.Samus.Poses;

/// <summary>
/// The aim axis of a grounded pose: what the gun is doing. <see cref="Aiming"/>
/// carries every shootable angle. <see cref="ShootingDisabled"/> covers the states
/// that cannot fire. <see cref="Turning"/> holds an aim while the suit turns.
/// </summary>
[StateGraph]
internal abstract partial record SamusPoseAim : IStateGraphNode
{
	/// <summary>
	/// Whether bullets are resting (landing lag).
	/// </summary>
	public bool DisablesShooting => this is ShootingDisabled;
	/// <summary>Whether this aim stands straight up (the wall-jump aim lock).</summary>
	public bool AimsStraightUp
		=> this is Aiming { Direction: var aim } && aim.Axes().IsStraightUp;

	/// <summary>
	/// The pose to turn into on the ground: an aimed state takes its direction's
	/// entry in <paramref name="turns"/>; every other aim keeps <paramref name="chosen"/>.
	/// </summary>
	internal virtual SamusPoseId TurnOnGround(SamusPoseId chosen,
		IdentityTable<SamusProjectileDirection, SamusPoseId> turns)
		=> chosen;

	/// <summary>
	/// The states in which the gun is held and can project a flare.
	/// </summary>
	[StateGraph]
	internal abstract partial record Armed : SamusPoseAim, IStateGraphNode
	{
		/// <summary>
		/// What the armed gun projects now.
		/// </summary>
		public abstract SamusFlareAim Flare { get; }
	}

	/// <summary>The aim states with a steady landing: <see cref="Aiming"/> and <see cref="ShootingDisabled"/>.</summary>
	internal interface ISteady
	{
		/// <summary>
		/// The landing this state commits to facing <paramref name="facing"/>,
		/// settled by whether the shot button is still held.
		/// </summary>
		SamusPoseId Landing(HorizontalDirection facing, bool shotHeld);
	}
}
