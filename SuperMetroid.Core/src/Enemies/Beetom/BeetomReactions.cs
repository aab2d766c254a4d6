namespace SuperMetroid.Core.Enemies.Beetom;

/// <summary>
/// SpriteTouch's Vi/Y and ShotTouch's Vi/Zi registrations, using the disassembly's reaction
/// names. Common ecology owns no attachable ordinary species reference; its body and vulnerable
/// ball retain their asset reactions in base occupant construction, while this module supplies the
/// carried beetom reaction definitions.
/// </summary>
internal static partial class BeetomReactions
{
  /// <summary>Touch reaction <c>E645</c> (Vi): ObjContactSamus = 5.</summary>
  internal static EnemyReaction Touch { get; } = EnemyReaction.OfSpecies("Beetom.Touch");

  /// <summary>Shot reaction <c>E612</c> (Zi): hit-count and corpse updates.</summary>
  internal static EnemyReaction Shot { get; } = EnemyReaction.OfSpecies("Beetom.Shot");
}
