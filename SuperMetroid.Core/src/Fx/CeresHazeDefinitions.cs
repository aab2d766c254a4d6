namespace SuperMetroid.Core.Fx;

/// <summary>
/// Constants of the haze fade.
/// </summary>
[StateGraph]
public static partial class CeresHazeDefinitions
{
    /// <summary>The number of steps of the fade.</summary>
    public const int FadeSteps = 16;
}
