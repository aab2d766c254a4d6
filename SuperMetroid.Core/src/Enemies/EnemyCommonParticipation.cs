using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies;

internal sealed partial class EnemyCommonParticipation
{
    /// <summary>
    /// Invoked at each ordinary touch, so the collision is looked up then rather than fixed at
    /// construction.
    /// </summary>
    private readonly Func<EnemyCollision> _collision;

    /// <summary>
    /// A power bomb this enemy shrugs off: <see cref="EnemyPowerBombReaction.ReplacesCommon"/>
    /// runs instead of the common stages.
    /// </summary>
    internal static EnemyPowerBombReaction IgnoringPowerBomb { get; } = new()
    {
        ReplacesCommon = new EnemyPowerBombStage(IgnorePowerBomb),
    };

    /// <summary>
    /// A power bomb this enemy lets ride the common life deduction and death flow.
    /// </summary>
    internal static EnemyPowerBombReaction CommonPowerBomb { get; } = new();

    /// <summary>
    /// The shot reaction this enemy shares with every other enemy that keeps the common
    /// shot behavior.
    /// </summary>
    internal static EnemyShotReaction CommonShot { get; } = new();

    internal EnemyCommonParticipation(Func<EnemyCollision> collision)
    {
        _collision = Ensure.NotNull(collision, nameof(collision));
    }

    /// <summary>
    /// Does nothing, so an ignored power bomb leaves the enemy untouched.
    /// </summary>
    private static void IgnorePowerBomb(EnemyPowerBombContext context)
    {
    }

    /// <summary>
    /// Ignore counts as reacting here, but ReactToTouch then does nothing for it.
    /// </summary>
    internal static bool ReactsToTouch(RoomEnemyDefinition definition) =>
        definition.Touch == EnemyReaction.Ignore || definition.Touch == EnemyReaction.OrdinaryTouch;

    internal void ReactToTouch(EnemyTouchContext context)
    {
        if (context.Occupant.Definition.Touch == EnemyReaction.OrdinaryTouch)
        {
            _collision().ResolveOrdinaryTouch(context, TouchDeathAnimation.Play);
            return;
        }
    }

    /// <summary>
    /// Any reaction other than Ignore or OrdinaryShot lets shots pass through.
    /// </summary>
    internal static EnemyShotReaction ShotReaction(RoomEnemyDefinition definition) =>
        definition.Shot == EnemyReaction.Ignore || definition.Shot == EnemyReaction.OrdinaryShot
            ? CommonShot
            : EnemyShotReaction.ShotsPass;

    /// <summary>
    /// Every reaction except Ignore takes the common power bomb flow.
    /// </summary>
    internal static EnemyPowerBombReaction PowerBombReaction(RoomEnemyDefinition definition) =>
        definition.PowerBombReaction == EnemyReaction.Ignore
            ? IgnoringPowerBomb
            : CommonPowerBomb;

    internal static bool HasInertHurt(RoomEnemyDefinition definition) =>
        definition.HurtResponse == EnemyHurtResponse.Inert;
}
