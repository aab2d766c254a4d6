namespace SuperMetroid.Core.Fx;

/// <summary>How thick the haze stands, in steps of the fade.</summary>
[StateGraph]
public readonly partial record struct CeresHazeStrength(int FadeSteps);
