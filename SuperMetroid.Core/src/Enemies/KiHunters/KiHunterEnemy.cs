namespace SuperMetroid.Core.Enemies.KiHunters;

/// <summary>
/// A Ki Hunter's current pattern step.
/// </summary>
public enum KiHunterAction
{
	/// <summary>
	/// After returning to its flying offset, the hunter waits on this step. In the wingless branch
	/// the original engine logs its inaction before asking a random direction to restore flying.
	/// </summary>
	FlyingPatrol,

	/// <summary>
	/// The hunter flies in its current look direction until the Y coordinate reaches the recorded
	/// swoop peak, then asks a random direction to choose the return step.
	/// </summary>
	Swooping,

	/// <summary>
	/// Samus has entered the hunter's attack range. The advancing animation pair supplies the visible
	/// wind-up, advances the pressure swell sample, then selects the swoop step.
	/// </summary>
	Swiping,

	/// <summary>
	/// The hunter moves upwards to its recorded flying offset. The original AI leaves hidden palette
	/// terms running on this ordinary flying branch, so the port keeps this distinction without
	/// inventing mutable palette state that cannot affect rendering but could affect trace hashes.
	/// </summary>
	RecoveringFromSwoop,

	/// <summary>
	/// When a wing is severed, the animation reports the new action. The body and free wing continue
	/// in their recorded directions under independent gravity until the body reaches the floor.
	/// </summary>
	FallingAfterWingLoss,

	/// <summary>
	/// A finished wingless spit selected the ground-jump destination. The original selects the
	/// opposite facing, advances the jump animation, and chooses the first hop amount.
	/// </summary>
	StartGroundJump,

	/// <summary>
	/// The adjacent wing still animates while the standard wingless body animation is paused. Each
	/// step spends the current body-animation and hop counters until landing rather than using a
	/// fixed countdown longer than the jump table.
	/// </summary>
	AnimatingOnGround,

	/// <summary>
	/// Uses one signed square-root hop entry. Reaching either space-table terminator calculates the
	/// recorded landing X coordinate and faces forward before choosing the following pause.
	/// </summary>
	GroundJump,

	/// <summary>
	/// Leaves pose phase three displayed for two variable delays, advances the phase once, and records
	/// a fresh unseeded random count. The last jump-frame pose is still selected afterwards.
	/// </summary>
	GroundWait,

	/// <summary>
	/// After waiting on the ground, switches to the post-spit animation and either selects another spit
	/// for the recorded acid reserve or records it as exhausted and restores flying.
	/// </summary>
	SelectAcidSpit
}

/// <summary>
/// The detached wing's current pattern step.
/// </summary>
public enum KiHunterWingAction
{
	/// <summary>
	/// The adjacent enemy copies body position and animation. Leftward overshoot selects detachment.
	/// </summary>
	FollowBody,

	/// <summary>
	/// Independent gravity and optional bounce have removed the wing from its parent. A body ground
	/// signal returns it to following; this state is not a flux-table move-done sentinel.
	/// </summary>
	Detached
}

/// <summary>
/// How a detached wing moves in X. Base-height authored types move left by Speed X subpixels; normal
/// type 0x9001 adds the contiguous adjacent arc until terrain behind or ahead sets X radius to zero.
/// </summary>
public enum KiHunterWingMovement
{
	/// <summary>
	/// Moves left each frame, ignoring tiles and travelling arcs; falls independently.
	/// </summary>
	Orbit = 0x00,

	/// <summary>
	/// Normal Ki Hunter type. Stops on a collision behind or ahead, falls one arc-Y step when off
	/// ground, otherwise cycles the current nibble for 2/9 and advances after four frames.
	/// </summary>
	FallingCollisionArc = 0x01
}

/// <summary>
/// The two authored wing populations. Ceres omits wing instances for these ordinary room states.
/// </summary>
internal enum KiHunterWings
{
	/// <summary>
	/// Winged is value 0, so a zero-initialised field reads as Winged.
	/// </summary>
	Winged,
	Wingless
}

internal enum KiHunterCueKind
{
	/// <summary>
	/// ReturnToFlying is value 0, so a default cue reads as ReturnToFlying.
	/// </summary>
	ReturnToFlying,
	StartHop,
	StartWinglessThinking
}

internal enum KiHunterAcidSpitCueKind
{
	/// <summary>
	/// StopMoving is value 0, so a default acid-spit cue reads as StopMoving rather than Delete.
	/// </summary>
	StopMoving,
	Delete
}

internal enum KiHunterMember
{
	/// <summary>
	/// Body is value 0, the default member.
	/// </summary>
	Body,
	Wings
}

internal enum KiHunterSegment
{
	/// <summary>
	/// Flying and swoop segments are grouped by side, left 0 and 1 and right 2 and 3, while the
	/// jump, land and spit pairs alternate left then right from 7.
	/// </summary>
	FlyingLeft,
	SwoopLeft,
	FlyingRight,
	SwoopRight,
	/// <summary>
	/// Wing segments sit at 4 and 5; DetachedWings at 6 has no side.
	/// </summary>
	WingsLeft,
	WingsRight,
	DetachedWings,
	JumpLeft,
	JumpRight,
	LandLeft,
	LandRight,
	SpitLeft,
	SpitRight
}

internal enum KiHunterAcidMotion
{
	/// <summary>
	/// Launching is value 0, so a default acid motion reads as Launching.
	/// </summary>
	Launching,
	Falling
}

internal enum KiHunterAcidSpitSegment
{
	/// <summary>
	/// HitFloor sits between the sides, so Left is 0 and Right is 2, not 1.
	/// </summary>
	Left,
	HitFloor,
	Right
}
