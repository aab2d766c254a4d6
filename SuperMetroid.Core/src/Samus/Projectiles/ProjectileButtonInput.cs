using SuperMetroid.Core.Input;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>The controller input the projectile code reads: the held actions and the newly pressed
/// ones.</summary>
public readonly partial record struct ProjectileButtonInput
{
    /// <summary>The controller's resolved actions.</summary>
    public required GameplayAction ControllerInput { get; init; }

    /// <summary>Its newly pressed actions.</summary>
    public required GameplayAction ControllerNewInput { get; init; }

    /// <summary>The previous newly pressed actions.</summary>
    public required GameplayAction ControllerPreviousNewInput { get; init; }
}
