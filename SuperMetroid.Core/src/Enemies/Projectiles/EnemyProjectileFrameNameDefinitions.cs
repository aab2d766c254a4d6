using System.Collections.Frozen;
using System.Text.RegularExpressions;

namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>
/// Each projectile frame's canonical name: its member name in snake case, so SkreeDebris is
/// "skree_debris" and AlcoonFireballTurned90 is "alcoon_fireball_turned_90". Pascal-casing a name
/// gives the member name back, so the names are as distinct as the members.
/// </summary>
internal static partial class EnemyProjectileFrameNameDefinitions
{
    internal static FrozenDictionary<EnemyProjectileFrameId, string> Names { get; } =
        Enum.GetValues<EnemyProjectileFrameId>().ToFrozenDictionary(frame => frame, frame => SnakeCase(frame.ToString()));

    private static string SnakeCase(string member) =>
        Regex.Replace(member, "(?<=.)(?=[A-Z])|(?<=[A-Za-z])(?=[0-9])", "_").ToLowerInvariant();
}
