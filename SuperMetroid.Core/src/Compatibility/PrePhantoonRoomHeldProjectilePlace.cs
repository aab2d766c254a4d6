using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Shared with Crocomire's room: a shot already in the air keeps position and animation
/// through the forced camera pose, then frees on the first update with normal control.
/// </summary>
public sealed partial class PrePhantoonRoomHeldProjectilePlace : IStateGraphNode
{
    public const int HeldUpdates = 32;

    [StateGraph]
    private UpdateCountdown hold = UpdateCountdown.Ended();

    /// <summary>
    /// Calling this while a hold is still running restarts the full 32-update hold; it does not add
    /// to what is left.
    /// </summary>
    internal void Take() => hold = UpdateCountdown.Lasting(HeldUpdates);

    internal bool FreesOnThisUpdate()
    {
        // Each held update uses up one count and reports false, so the projectile frees only on
        // the first update after the countdown has ended.
        if (hold.IsRunning)
        {
            hold.Count();
            return false;
        }

        return true;
    }
}
