namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>The life phase of Mother Brain's wounded brain, as MotherBrainFightState labels it.</summary>
internal enum FightPhase
{
}
