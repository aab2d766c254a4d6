namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>How a tokenized third-phase run ended, as TokenizedP3State labels it.</summary>
internal enum TokenizedP3CompletedState
{
}
