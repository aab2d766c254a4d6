namespace SuperMetroid.Core.Physics;

/// <summary>The base of the enemy AI handlers; the handlers themselves declare nothing more.</summary>
public abstract class EnemyAiHandlerBase
{
}
