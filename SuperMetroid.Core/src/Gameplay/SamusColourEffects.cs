namespace SuperMetroid.Core.Gameplay;

/// <summary>
/// Whether Samus's colour effects (charge glow, hurt flash, speed-booster and screw-attack
/// colours) step before she is drawn this frame. They are held while a script or a suit pickup
/// drives her and while a door transition draws her, and run otherwise.
/// </summary>
public enum SamusColourEffects
{
    /// <summary>The colours advance before Samus is drawn.</summary>
    Active,

    /// <summary>The colours stay as they were.</summary>
    Hold,

    /// <summary>The same as <see cref="Active"/>: the name the frame tail uses.</summary>
    Run = Active,

    /// <summary>The same as <see cref="Hold"/>: the name the frame tail uses.</summary>
    Held = Hold,
}
