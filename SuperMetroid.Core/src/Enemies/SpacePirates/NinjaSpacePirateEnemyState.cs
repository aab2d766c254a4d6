/*
 * Holds an enemy's mutable state: its current action, heading, post coordinates, spin and dive
 * speeds and spawn position, which are public to read but set only within this assembly, plus
 * animation playback that is internal.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.SpacePirates;

[StateGraph]
public sealed partial class NinjaSpacePirateEnemyState : IStateGraphNode
{
    /// <summary>
    /// Only Action is set here; every other property keeps its default until code in the assembly
    /// assigns it.
    /// </summary>
    internal NinjaSpacePirateEnemyState(NinjaSpacePirateAction action)
    {
        Action = action;
    }

    internal AnimationPlayback<NinjaSpacePirateSegment> Playback { get; set; }
    public NinjaSpacePirateAction Action { get; internal set; }
    public HorizontalDirection Heading { get; internal set; }
    public int PostsMidpointX { get; internal set; }
    public int LeftPostX { get; internal set; }
    public int RightPostX { get; internal set; }
    public SignedEightEight SpinSpeed { get; internal set; }
    public SignedEightEight DiveSpeed { get; internal set; }
    public Position16<RoomPixels> SpawnPosition { get; internal set; }
}
