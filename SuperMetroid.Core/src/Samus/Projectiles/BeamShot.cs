namespace SuperMetroid.Core.Samus.Projectiles;

using SuperMetroid.Core.Audio;

/// <summary>
/// Sound may be null; BeamFiringResult.Of turns that into no result.
/// </summary>
internal readonly partial record struct BeamShot(SoundEffectId? Sound);
