namespace SuperMetroid.Core.Gameplay;

/// <summary>
/// Who draws Samus in a gameplay frame. During ordinary play the room draws her with its bombs,
/// projectiles and front enemies; once she is out of health the death sequence draws her alone
/// and the room's projectiles and front enemies are left out.
/// </summary>
public enum SamusDrawOwner
{
    Gameplay,
    DeathSequence,
}
