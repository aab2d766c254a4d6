/*
 * Pairs a beam shot's sound effect with the priority used to request it.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

using SuperMetroid.Core.Audio;

using SuperMetroid.Core.Compatibility;

internal readonly partial record struct BeamFiringResult(
	SoundEffectId Sound,
	SoundRequestPriority Priority
)
{
	internal static BeamFiringResult? Of(SoundEffectId? sound, SoundRequestPriority priority)
	{
		// Without a sound there is no firing result, whatever the priority.
		if (sound is not { } value)
			return null;

		return new BeamFiringResult(value, priority);
	}
}
