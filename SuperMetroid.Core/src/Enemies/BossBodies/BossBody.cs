namespace SuperMetroid.Core.Enemies.BossBodies;

/// <summary>
/// Identifies the boss whose route body optionally replaces a room's normal foreground.
/// </summary>
public enum BossBodyOwner
{
	/// <summary>
	/// Kraid is value 0, so a zero-initialised field reads as Kraid; no member stands for having no
	/// owner.
	/// </summary>
	Kraid,
	Phantoon,
	Draygon,
	Crocomire,
	MotherBrain
}

/// <summary>
/// Selects the depth of a boss body layer relative to sprites.
/// </summary>
public enum BossBodyDepth
{
	/// <summary>
	/// BehindSprites is value 0 and therefore the default depth.
	/// </summary>
	BehindSprites,
	InFrontOfSprites
}

/// <summary>
/// Describes a boss display object that may provide its presentation state.
/// </summary>
internal interface IBossBodyDisplay
{
	/// <summary>
	/// Returns the display object's present pure presentation state, or null when it cannot
	/// expose a neutral showing state.
	/// </summary>
	BossBodyShowing? Showing { get; }

	/// <summary>
	/// Reports whether the display object's own presentation policy can hide the body layer.
	/// </summary>
	bool HidesBodyLayer { get; }

	/// <summary>
	/// Reports whether the display object's own presentation policy can hide the background layer.
	/// </summary>
	bool HidesBackgroundLayer { get; }
}
