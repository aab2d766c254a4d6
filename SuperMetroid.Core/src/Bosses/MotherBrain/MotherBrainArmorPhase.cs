namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>How far Mother Brain's armor has come in the fight, as MotherBrainFightState labels it.</summary>
internal enum MotherBrainArmorPhase
{
}
