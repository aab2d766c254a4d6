namespace SuperMetroid.Core.Frontend.CeresCinematics;

/// <summary>
/// How Ceres is destroyed: after Samus escaped it, or with her still aboard when time ran out.
/// </summary>
public enum CeresDestructionOutcome
{
    SamusEscaped,
    SamusAboard,
}
