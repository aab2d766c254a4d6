using System;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// The lethal stage of an enemy-shot reaction: how a lethal weapon hit resolves, as a closed
/// family of values.
///
/// <para><see cref="Generic"/> and <see cref="SpeciesOwned"/> are shared instances;
/// <see cref="AfterStage"/> and <see cref="Replaced"/> carry a callback that receives the
/// <see cref="EnemyShotHitContext"/>.</para>
/// </summary>
internal abstract partial record EnemyShotLethal
{
    /// Vanilla death.
    internal static EnemyShotLethal Generic { get; } = new GenericDeath();

    /// Species-owned death.
    internal static EnemyShotLethal SpeciesOwned { get; } = new SpeciesOwnedDeath();

    /// Runs <paramref name="Stage"/> with the hit context.
    internal sealed partial record AfterStage(Action<EnemyShotHitContext> Stage) : EnemyShotLethal;

    /// Hands the lethal outcome to <paramref name="Death"/>.
    internal sealed partial record Replaced(Func<EnemyShotHitContext, bool> Death) : EnemyShotLethal;

    /// <summary>Vanilla death.</summary>
    private sealed partial record GenericDeath : EnemyShotLethal;

    /// <summary>Species-owned death.</summary>
    internal sealed partial record SpeciesOwnedDeath : EnemyShotLethal;
}
