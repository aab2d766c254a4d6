using SuperMetroid.Core;
namespace SuperMetroid.Core.Compatibility;

/// <summary>Why an NPC initiating a conversation would make no sound.</summary>
public readonly partial record struct SoundSuppression(
    bool SoundsDisabled,
    bool AttractDemoPlaying,
    bool PowerBombExploding)
    : IStateGraphNode
{
    /// <summary>Whether any of the reasons silences the initiation.</summary>
    public bool TurnsSoundsAway => SoundsDisabled || AttractDemoPlaying || PowerBombExploding;
}
