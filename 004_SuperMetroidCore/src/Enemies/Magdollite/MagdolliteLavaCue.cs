namespace SuperMetroid.Core.Enemies.Magdollite;

[StateRoot]
internal readonly partial record struct MagdolliteLavaCue(MagdolliteLavaCueKind Kind);
