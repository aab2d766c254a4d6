using System.Reflection;
using System.Runtime.CompilerServices;
using SuperMetroid.Core.Enemies;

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
        // Static classes are abstract and sealed in metadata, so this picks the static Animations
        // classes in the enemy and boss namespaces.
        var tables = typeof(EnemyMath).Assembly.GetTypes()
            .Where(type => type.IsAbstract && type.IsSealed && type.Name.EndsWith("Animations", StringComparison.Ordinal)
                && (type.Namespace?.StartsWith("SuperMetroid.Core.Enemies", StringComparison.Ordinal) == true
                    || type.Namespace?.StartsWith("SuperMetroid.Core.Bosses", StringComparison.Ordinal) == true))
            .ToList();
        var failures = new List<string>();
        // Every failure is collected before asserting, so one run lists every broken table.
        foreach (var table in tables)
        {
            try
            {
                // A static initialiser that throws surfaces here as a TypeInitializationException.
                RuntimeHelpers.RunClassConstructor(table.TypeHandle);
                foreach (var name in new[] { "Segments", "StartingAt" })
                {
                    // Tables without one of these properties are not checked for it.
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

        // Guards against the filter matching nothing, which would let an empty failure list pass
        // without checking anything.
        Assert.True(tables.Count > 100, $"only {tables.Count} animation tables found");
        Assert.Empty(failures);
    }
}
