using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Projectiles;

internal sealed partial record EnemyProjectileFrameStepReactions<TContext>(
    Action<EnemyProjectileFrameStep.Show, TContext> Show,
    Action<EnemyProjectileFrameStep.ShowForGood, TContext> ShowForGood,
    Action<EnemyProjectileFrameStep.Hide, TContext> Hide,
    Action<EnemyProjectileFrameStep.Rest, TContext> Rest,
    Action<EnemyProjectileFrameStep.Delete, TContext> Delete);
