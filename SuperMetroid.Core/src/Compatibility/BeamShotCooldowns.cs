using System;

namespace SuperMetroid.Core.Compatibility;

/// <summary>How long the player must wait after a beam shot before firing another, by the kind of shot: the plain, uncharged
/// shot; the charged shot; and a shot fired while the button is held.</summary>
public sealed partial record BeamShotCooldowns(int Uncharged, int Charged, int HeldFire)
{
    /// <summary>What a shot's cooldown is, whatever the shot is.</summary>
    public int For(Shot shot) => shot switch
    {
        Shot.Uncharged => Uncharged,
        Shot.Charged => Charged,
        Shot.HeldFire => HeldFire,
        _ => throw new ArgumentOutOfRangeException(nameof(shot), shot, "Undefined beam shot."),
    };

    /// <summary>The kind of a beam shot.</summary>
    public enum Shot { Uncharged, Charged, HeldFire }
}
