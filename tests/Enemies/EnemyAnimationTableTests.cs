using System.Reflection;
using System.Runtime.CompilerServices;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.LavaJumpers;
using SuperMetroid.Core.Enemies.PipeBugs;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Tests.Enemies;

public class EnemyAnimationTableTests
{
    /// <summary>
    /// Every animation table of the enemies and bosses builds when first used: each member of its
    /// segment enum has beats, and its Segments and StartingAt are set.
    /// </summary>
    [Fact]
    public void EveryEnemyAndBossAnimationTableBuilds()
    {
        var tables = typeof(EnemyMath).Assembly.GetTypes()
            .Where(type => type.IsAbstract && type.IsSealed && type.Name.EndsWith("Animations", StringComparison.Ordinal)
                && (type.Namespace?.StartsWith("SuperMetroid.Core.Enemies", StringComparison.Ordinal) == true
                    || type.Namespace?.StartsWith("SuperMetroid.Core.Bosses", StringComparison.Ordinal) == true))
            .ToList();
        var failures = new List<string>();
        foreach (var table in tables)
        {
            try
            {
                RuntimeHelpers.RunClassConstructor(table.TypeHandle);
                foreach (var name in new[] { "Segments", "StartingAt" })
                {
                    if (table.GetProperty(name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic) is { } property
                        && property.GetValue(null) is null)
                        failures.Add($"{table.FullName}.{name} is never set");
                }
            }
            catch (TypeInitializationException e)
            {
                failures.Add($"{table.FullName}: {e.InnerException?.Message}");
            }
        }

        Assert.True(tables.Count > 100, $"only {tables.Count} animation tables found");
        Assert.Empty(failures);
    }

    /// <summary>
    /// The Squeept's jump animation ends with the cue its handler waits for, which flips it.
    /// </summary>
    [Fact]
    public void TheSqueeptsJumpAnimationFlipsItWhenItEnds()
    {
        var place = new RoomEnemyPlace(0, new RemovedEnemyLeftovers<IEnemyEntity>());
        var squeept = new SqueeptState(SqueeptAction.MoveUntilAnimationSignal)
        {
            Playback = EnemyAnimationPlayback.Start(place, NorfairLavaJumperAnimations.StartingWith(NorfairLavaJumperSegment.Jump))
        };

        for (var update = 0; update < 40 && squeept.Action == SqueeptAction.MoveUntilAnimationSignal; update++)
            SqueeptBehavior.AdvanceSqueeptTypedAnimation(place, squeept);

        Assert.Equal(SqueeptAction.Flipped, squeept.Action);
    }

    /// <summary>
    /// A Zeb, placed with the Weak kind, rises and shoots with the Zeb's own frames.
    /// </summary>
    [Fact]
    public void AZebRisesAndShootsWithTheZebSegments()
    {
        Assert.Equal(PipeBugSegment.ZebRisingLeft, PipeBugAnimationChoices.Rising(BrinstarPipeBugKind.Weak, HorizontalDirection.Left));
        Assert.Equal(PipeBugSegment.ZebShootingRight, PipeBugAnimationChoices.Shooting(BrinstarPipeBugKind.Weak, HorizontalDirection.Right));
    }
}
