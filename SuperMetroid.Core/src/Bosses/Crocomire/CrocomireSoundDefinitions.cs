using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>
/// The sound effects played over Crocomire's final acid round and skeleton finish.
/// </summary>
internal static partial class CrocomireSoundDefinitions
{
	/// <summary>
	/// The skeleton's mouth's projectile spit — the same sound the boss's mouth spits while it is
	/// still alive.
	/// </summary>
	internal static readonly SoundEffectId ProjectileSpit = (SoundEffectId)EnemySound.Rattle;

	/// <summary>
	/// The skeleton's burn in the acid.
	/// </summary>
	internal static readonly SoundEffectId AcidBurn = (SoundEffectId)EnemySound.RisingSqueaks;

	/// <summary>
	/// The collapse's big explosion.
	/// </summary>
	internal static readonly SoundEffectId BigExplosion = (SoundEffectId)EnemySound.BigExplosion;

	/// <summary>
	/// The crumble a spike-wall piece plays as it falls.
	/// </summary>
	internal static readonly SoundEffectId Crumble = (SoundEffectId)EnemySound.HeavyRumble;

	/// <summary>
	/// The rumble of the wall as it moves.
	/// </summary>
	internal static readonly SoundEffectId WallRumble = (SoundEffectId)EnemySound.RollingRumble;

	/// <summary>
	/// The second melt's roar.
	/// </summary>
	internal static readonly SoundEffectId SecondMeltDissolve = (SoundEffectId)EnemySound.Roar;

	/// <summary>
	/// The spike wall breaking.
	/// </summary>
	internal static readonly SoundEffectId SpikeWallBreak = (SoundEffectId)EnemySound.SteppedSqueal;

	/// <summary>
	/// The bridge's collapse.
	/// </summary>
	internal static readonly SoundEffectId BridgeCollapse = (SoundEffectId)EnemySound.Shinespark;

	/// <summary>
	/// Crocomire's cry.
	/// </summary>
	internal static readonly SoundEffectId Cry = (SoundEffectId)EnemySound.CrocomireCry;

	/// <summary>
	/// The skeleton's collapse.
	/// </summary>
	internal static readonly SoundEffectId SkeletonCollapse = (SoundEffectId)EnemySound.CrocomireSkeletonCollapse;

	/// <summary>
	/// The screen shake — the same effect as <see cref="BigExplosion"/>.
	/// </summary>
	internal static readonly SoundEffectId ScreenShake = (SoundEffectId)EnemySound.BigExplosion;

	/// <summary>
	/// The first melt's cry — distinct from <see cref="SecondMeltDissolve"/>.
	/// </summary>
	internal static readonly SoundEffectId FirstMeltDissolve = (SoundEffectId)EnemySound.CrocomireMeltingCry;
}
