using SuperMetroid.Core.Enemies;
namespace SuperMetroid.Core.Enemies.Owtch;
/// <summary>Typed private Owtch enemy reactions.</summary>
internal static partial class OwtchReactions
{
    /// <summary>The authored ordinary-shot hook this Owtch reaction replaces.</summary>
    internal static EnemyReaction Shot { get; } = EnemyReaction.OfSpecies("Owtch.Shot");
}
