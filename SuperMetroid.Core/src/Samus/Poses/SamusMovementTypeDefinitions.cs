/*
 * Builds a static table, keyed by SamusMovementType, that gives each listed movement type one
 * SamusMovementTypeDefinition: momentum response, bomb-jump setup, X-ray posture, splash kind,
 * grapple response, HUD selection mode, knockback response, no-transition setup and pose movement,
 * in that order. SpinJumping passes both trailing flags as true, WallJumping sets only
 * SpinSoundEndsOnDeath by name, and all other entries leave the two flags at their defaults. The
 * table is built during static initialization, before the marker field calls Mark. __StateRegister
 * then registers the state-graph name, the movement-type enum and the closed IdentityTable type,
 * and adds a catalog member whose lambda returns Movements each time it is called.
 */
using System.Collections.Immutable;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Samus.Hud;
using SuperMetroid.Core.Samus.Movement;

namespace SuperMetroid.Core.Samus.Poses;

/// <summary>Shared per-movement behavioral table: one <see cref="IdentityTable{TKey,TValue}"/> entry per <see cref="SamusMovementType"/> covering every axis (momentum, bomb-jump, X-ray, splash, grapple, HUD, knockback, no-transition setup, pose movement, plus the two trailing flags).</summary>
internal static partial class SamusMovementTypeDefinitions
{
	/// <summary>The single canonical per-movement behavioral table.</summary>
	internal static IdentityTable<SamusMovementType, SamusMovementTypeDefinition> Movements { get; } = new(new Dictionary<SamusMovementType, SamusMovementTypeDefinition>
	{
		[SamusMovementType.Standing] = new(
			SamusMomentumResponse.Stop,
			SamusBombJumpSetup.ForwardJumpUnlessTimeFrozen,
			XrayPosture.Standing,
			WaterSplashKind.GroundedPair,
			GrappleFiringResponse.Fires,
			SamusHudSelectionMode.Standard,
			SamusKnockbackResponse.Upright,
			SamusNoTransitionSetup.KeepsMomentum,
			SamusPoseMovement.Standing),
		[SamusMovementType.Running] = new(
			SamusMomentumResponse.Decelerate,
			SamusBombJumpSetup.ForwardJump,
			XrayPosture.Standing,
			WaterSplashKind.Diving,
			GrappleFiringResponse.Fires,
			SamusHudSelectionMode.Standard,
			SamusKnockbackResponse.Upright,
			SamusNoTransitionSetup.KeepsMomentum,
			SamusPoseMovement.Running),
		[SamusMovementType.NormalJumping] = new(
			SamusMomentumResponse.Decelerate,
			SamusBombJumpSetup.TurnedDown,
			XrayPosture.Disallowed,
			WaterSplashKind.Diving,
			GrappleFiringResponse.Fires,
			SamusHudSelectionMode.Standard,
			SamusKnockbackResponse.Upright,
			SamusNoTransitionSetup.ContinueNormalJump,
			SamusPoseMovement.NormalJump),
		[SamusMovementType.SpinJumping] = new(
			SamusMomentumResponse.None,
			SamusBombJumpSetup.TurnedDown,
			XrayPosture.Disallowed,
			WaterSplashKind.Diving,
			GrappleFiringResponse.Cancelled,
			SamusHudSelectionMode.Jump,
			SamusKnockbackResponse.Upright,
			SamusNoTransitionSetup.KeepsMomentum,
			SamusPoseMovement.SpinJump,
			true,
			true),
		[SamusMovementType.MorphBallGround] = new(
			SamusMomentumResponse.KillXSpeed,
			SamusBombJumpSetup.KeepPose,
			XrayPosture.Disallowed,
			WaterSplashKind.GroundedPair,
			GrappleFiringResponse.Cancelled,
			SamusHudSelectionMode.MorphBall,
			SamusKnockbackResponse.Ball,
			SamusNoTransitionSetup.KeepsMomentum,
			SamusPoseMovement.MorphBallGrounded),
		[SamusMovementType.Crouching] = new(
			SamusMomentumResponse.Stop,
			SamusBombJumpSetup.ForwardJumpUnlessTimeFrozen,
			XrayPosture.Crouching,
			WaterSplashKind.GroundedPair,
			GrappleFiringResponse.Fires,
			SamusHudSelectionMode.Standard,
			SamusKnockbackResponse.Upright,
			SamusNoTransitionSetup.KeepsMomentum,
			SamusPoseMovement.Crouching),
		[SamusMovementType.Falling] = new(
			SamusMomentumResponse.KillRunSpeed,
			SamusBombJumpSetup.ForwardJump,
			XrayPosture.Disallowed,
			WaterSplashKind.Diving,
			GrappleFiringResponse.Fires,
			SamusHudSelectionMode.Standard,
			SamusKnockbackResponse.Upright,
			SamusNoTransitionSetup.KeepsMomentum,
			SamusPoseMovement.Falling),
		[SamusMovementType.GlitchBall] = new(
			SamusMomentumResponse.Stop,
			SamusBombJumpSetup.KeepPose,
			XrayPosture.Disallowed,
			WaterSplashKind.Diving,
			GrappleFiringResponse.Cancelled,
			SamusHudSelectionMode.MorphBall,
			SamusKnockbackResponse.GlitchBall,
			SamusNoTransitionSetup.KeepsMomentum,
			SamusPoseMovement.GlitchBallHold),
		[SamusMovementType.MorphBallFalling] = new(
			SamusMomentumResponse.Decelerate,
			SamusBombJumpSetup.KeepPose,
			XrayPosture.Disallowed,
			WaterSplashKind.Diving,
			GrappleFiringResponse.Cancelled,
			SamusHudSelectionMode.MorphBall,
			SamusKnockbackResponse.Ball,
			SamusNoTransitionSetup.KeepsMomentum,
			SamusPoseMovement.MorphBallFalling),
		[SamusMovementType.GlitchBallKnockback] = new(
			SamusMomentumResponse.KillXSpeed,
			SamusBombJumpSetup.KeepPose,
			XrayPosture.Disallowed,
			WaterSplashKind.Diving,
			GrappleFiringResponse.Cancelled,
			SamusHudSelectionMode.MorphBall,
			SamusKnockbackResponse.Ball,
			SamusNoTransitionSetup.KeepsMomentum,
			SamusPoseMovement.GlitchBallKnockbackHold),
		[SamusMovementType.Knockback] = new(
			SamusMomentumResponse.Stop,
			SamusBombJumpSetup.KeepPose,
			XrayPosture.Disallowed,
			WaterSplashKind.Diving,
			GrappleFiringResponse.Cancelled,
			SamusHudSelectionMode.Jump,
			SamusKnockbackResponse.Refused,
			SamusNoTransitionSetup.KeepsMomentum,
			SamusPoseMovement.KnockbackEnding),
		[SamusMovementType.CompactAirborne] = new(
			SamusMomentumResponse.KillXSpeed,
			SamusBombJumpSetup.ForwardJump,
			XrayPosture.Disallowed,
			WaterSplashKind.Diving,
			GrappleFiringResponse.Cancelled,
			SamusHudSelectionMode.Jump,
			SamusKnockbackResponse.Upright,
			SamusNoTransitionSetup.KeepsMomentum,
			SamusPoseMovement.OwnedByItsMover),
		[SamusMovementType.TurningOnGround] = new(
			SamusMomentumResponse.Stop,
			SamusBombJumpSetup.TurnedDown,
			XrayPosture.Disallowed,
			WaterSplashKind.GroundedPair,
			GrappleFiringResponse.Cancelled,
			SamusHudSelectionMode.Turning,
			SamusKnockbackResponse.Refused,
			SamusNoTransitionSetup.StopTurn,
			SamusPoseMovement.TurningOnGround),
		[SamusMovementType.PostureTransition] = new(
			SamusMomentumResponse.Stop,
			SamusBombJumpSetup.TurnedDown,
			XrayPosture.Disallowed,
			WaterSplashKind.GroundedPair,
			GrappleFiringResponse.Cancelled,
			SamusHudSelectionMode.Transition,
			SamusKnockbackResponse.Refused,
			SamusNoTransitionSetup.KeepsMomentum,
			SamusPoseMovement.PostureTransition),
		[SamusMovementType.Moonwalking] = new(
			SamusMomentumResponse.Stop,
			SamusBombJumpSetup.ForwardJump,
			XrayPosture.Disallowed,
			WaterSplashKind.GroundedPair,
			GrappleFiringResponse.Fires,
			SamusHudSelectionMode.Standard,
			SamusKnockbackResponse.Upright,
			SamusNoTransitionSetup.KeepsMomentum,
			SamusPoseMovement.Moonwalking),
		[SamusMovementType.SpringBallGround] = new(
			SamusMomentumResponse.KillXSpeed,
			SamusBombJumpSetup.KeepPose,
			XrayPosture.Disallowed,
			WaterSplashKind.GroundedPair,
			GrappleFiringResponse.Cancelled,
			SamusHudSelectionMode.MorphBall,
			SamusKnockbackResponse.Ball,
			SamusNoTransitionSetup.KeepsMomentum,
			SamusPoseMovement.SpringBallGrounded),
		[SamusMovementType.SpringBallInAir] = new(
			SamusMomentumResponse.KillXSpeed,
			SamusBombJumpSetup.KeepPose,
			XrayPosture.Disallowed,
			WaterSplashKind.Diving,
			GrappleFiringResponse.Cancelled,
			SamusHudSelectionMode.MorphBall,
			SamusKnockbackResponse.Ball,
			SamusNoTransitionSetup.KeepsMomentum,
			SamusPoseMovement.SpringBallInAir),
		[SamusMovementType.SpringBallFalling] = new(
			SamusMomentumResponse.KillXSpeed,
			SamusBombJumpSetup.KeepPose,
			XrayPosture.Disallowed,
			WaterSplashKind.Diving,
			GrappleFiringResponse.Cancelled,
			SamusHudSelectionMode.MorphBall,
			SamusKnockbackResponse.Ball,
			SamusNoTransitionSetup.KeepsMomentum,
			SamusPoseMovement.SpringBallFalling),
		[SamusMovementType.WallJumping] = new(
			SamusMomentumResponse.KillXSpeed,
			SamusBombJumpSetup.ForwardJump,
			XrayPosture.Disallowed,
			WaterSplashKind.Diving,
			GrappleFiringResponse.Cancelled,
			SamusHudSelectionMode.Jump,
			SamusKnockbackResponse.Upright,
			SamusNoTransitionSetup.KeepsMomentum,
			SamusPoseMovement.WallJump,
			SpinSoundEndsOnDeath: true),
		[SamusMovementType.RanIntoWall] = new(
			SamusMomentumResponse.Stop,
			SamusBombJumpSetup.ForwardJump,
			XrayPosture.Standing,
			WaterSplashKind.GroundedPair,
			GrappleFiringResponse.Fires,
			SamusHudSelectionMode.Standard,
			SamusKnockbackResponse.Upright,
			SamusNoTransitionSetup.KeepsMomentum,
			SamusPoseMovement.RanIntoWall),
		[SamusMovementType.Grappling] = new(
			SamusMomentumResponse.KillXSpeed,
			SamusBombJumpSetup.ForwardJump,
			XrayPosture.Disallowed,
			WaterSplashKind.Diving,
			GrappleFiringResponse.Fires,
			SamusHudSelectionMode.Grapple,
			SamusKnockbackResponse.Refused,
			SamusNoTransitionSetup.KeepsMomentum,
			SamusPoseMovement.OwnedByItsMover),
		[SamusMovementType.TurningRisingOrAimedCrouched] = new(
			SamusMomentumResponse.Stop,
			SamusBombJumpSetup.TurnedDown,
			XrayPosture.Disallowed,
			WaterSplashKind.Diving,
			GrappleFiringResponse.Cancelled,
			SamusHudSelectionMode.Turning,
			SamusKnockbackResponse.Refused,
			SamusNoTransitionSetup.KeepsMomentum,
			SamusPoseMovement.TurningRisingOrAimedCrouched),
		[SamusMovementType.TurningWhileFalling] = new(
			SamusMomentumResponse.Stop,
			SamusBombJumpSetup.TurnedDown,
			XrayPosture.Disallowed,
			WaterSplashKind.Diving,
			GrappleFiringResponse.Cancelled,
			SamusHudSelectionMode.Turning,
			SamusKnockbackResponse.Refused,
			SamusNoTransitionSetup.KeepsMomentum,
			SamusPoseMovement.TurningInAir),
		[SamusMovementType.DamageBoost] = new(
			SamusMomentumResponse.Stop,
			SamusBombJumpSetup.TurnedDown,
			XrayPosture.Disallowed,
			WaterSplashKind.Diving,
			GrappleFiringResponse.Cancelled,
			SamusHudSelectionMode.Jump,
			SamusKnockbackResponse.Refused,
			SamusNoTransitionSetup.KeepsMomentum,
			SamusPoseMovement.DamageBoost),
		[SamusMovementType.DraygonHeld] = new(
			SamusMomentumResponse.Stop,
			SamusBombJumpSetup.TurnedDown,
			XrayPosture.Disallowed,
			WaterSplashKind.Diving,
			GrappleFiringResponse.Fires,
			SamusHudSelectionMode.DraygonHeld,
			SamusKnockbackResponse.Refused,
			SamusNoTransitionSetup.KeepsMomentum,
			SamusPoseMovement.DraygonHeld),
		[SamusMovementType.Special] = new(
			SamusMomentumResponse.Stop,
			SamusBombJumpSetup.TurnedDown,
			XrayPosture.Disallowed,
			WaterSplashKind.Diving,
			GrappleFiringResponse.Cancelled,
			SamusHudSelectionMode.Jump,
			SamusKnockbackResponse.Refused,
			SamusNoTransitionSetup.KeepsMomentum,
			SamusPoseMovement.OwnedByItsMover),
	});

	/// <summary>
	/// The value is never read; the field exists so that Mark runs for this type during its static
	/// initialization. Static initializers run in textual order, so Movements is already built when
	/// Mark is called.
	/// </summary>
	private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(SamusMovementTypeDefinitions));

	/// <summary>Registers the table's state-graph name, the movement-type enum, the identity table type and the <see cref="Movements"/> catalog member.</summary>
	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		// When Begin returns false, registration stops here and no name, enum, table type or
		// catalog entry is added for this type.
		if (!__registry.Begin(typeof(SamusMovementTypeDefinitions)))
		{
			return;
		}

		// The name is a string literal rather than taken from the type, so renaming or moving the
		// class leaves the registered name unchanged. Keep the literal and the class in step
		// deliberately.
		__registry.Name(typeof(SamusMovementTypeDefinitions), new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusMovementTypeDefinitions"));
		// The enum is registered under the Movement namespace, where SamusMovementType lives, not
		// the Poses namespace of this table.
		__registry.Enum<SamusMovementType>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusMovementType"));
		// Registers the closed IdentityTable type that Movements is declared as, ahead of the
		// catalog entry that hands that table out.
		IdentityTable<SamusMovementType, SamusMovementTypeDefinition>.__StateRegister(__registry);
		__registry.Enum<SamusMovementType>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusMovementType"));
		IdentityTable<SamusMovementType, SamusMovementTypeDefinition>.__StateRegister(__registry);
		// The member is exposed through a static lambda, so the table is read when the catalog
		// calls it, not at registration time. The member name "Movements" is a plain string and
		// does not follow a rename of the property.
		__registry.Catalog(typeof(SamusMovementTypeDefinitions), new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusMovementTypeDefinitions"),
			new StateGraphCatalogMember("Movements", static () => Movements));
	}
}
