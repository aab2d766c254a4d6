/*
 * Looks up the program operand recorded for a projectile frame, failing when no installed program
 * frame shows it, and registers this class under its full name with a state-graph registry.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.AssetExtraction.Enemies;

internal static partial class EnemyProjectileProgramFrameSources
{
    /// <summary>
    /// The key is checked first, so an unknown frame raises an out-of-range error that carries the
    /// frame value.
    /// </summary>
    internal static ushort Operand(EnemyProjectileFrameId frame) =>
        EnemyProjectileProgramFrameDefinitions.Operands.ContainsKey(frame)
            ? EnemyProjectileProgramFrameDefinitions.Operands[frame]
            : throw new ArgumentOutOfRangeException(
                nameof(frame),
                frame,
                "No installed program frame shows this projectile frame.");

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EnemyProjectileProgramFrameSources)))
        {
            return;
        }

        __registry.Name(
            typeof(EnemyProjectileProgramFrameSources),
            new StateGraphName(
                "SuperMetroid.AssetExtraction.Enemies.EnemyProjectileProgramFrameSources"
            )
        );
    }
}
