#pragma warning disable CS0105
using SuperMetroid.Core;


namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// Body landing from knocked-back movement.
/// </summary>
public readonly partial record struct KnockbackMovementResult(bool Landed = false);
