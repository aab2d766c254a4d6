using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// The sound effects the Kraid fight plays. Ids are set here so a resolver change cannot quietly
/// rewire every Kraid caller.
/// </summary>
internal static partial class KraidSoundDefinitions
{
	/// <summary>The fake Kraid's cry.</summary>
	internal static SoundEffectId FakeKraidCry { get; } = EnemySound.FakeKraidCry;
	/// <summary>The fake Kraid's spike launch.</summary>
	internal static SoundEffectId FakeKraidSpikeLaunch { get; } = EnemySound.Whoosh;
	/// <summary>The rock spit.</summary>
	internal static SoundEffectId RockSpit { get; } = EnemySound.SmallExplosion;
	/// <summary>The lint fire.</summary>
	internal static SoundEffectId LintFire { get; } = RoomSound.KraidLint;
	/// <summary>The head's roar.</summary>
	internal static SoundEffectId HeadRoar { get; } = EnemySound.Roar;
	/// <summary>The head's dying cry.</summary>
	internal static SoundEffectId HeadDyingCry { get; } = EnemySound.KraidDyingCry;
	/// <summary>Kraid's footstep.</summary>
	internal static SoundEffectId Footstep { get; } = EnemySound.BigExplosion;
}
