using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>The reshape a Botwoon's own walk made to the shared wall.</summary>
[StateGraph]
public sealed partial record BotwoonWallChange(
    BotwoonWallMutation Mutation) : EnemyPassEvent
{
}
