namespace SuperMetroid.Core.Enemies.Magdollite;

[StateGraph]
internal readonly partial record struct MagdolliteLavaCue(MagdolliteLavaCueKind Kind);
