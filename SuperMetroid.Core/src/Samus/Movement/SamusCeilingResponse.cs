namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// How a rise that meets a ceiling ends. Immediate turns Samus to fall from rest on the frame of
/// the hit.
/// </summary>
public enum SamusCeilingResponse
{
    Immediate,
}
