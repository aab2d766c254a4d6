namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>Holds the number of frames in a Baby Metroid cutscene fade.</summary>
public static partial class BabyMetroidCutsceneColorDefinitions { public const int FadeFrameCount = 6; }
