namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// How a rise that meets a ceiling ends: Immediate stops the rise and turns Samus to fall from
/// rest on the frame of the hit; Gradual only clears the speed, so gravity turns her at the apex.
/// </summary>
public enum SamusCeilingResponse
{
    Immediate,
    Gradual,
}
