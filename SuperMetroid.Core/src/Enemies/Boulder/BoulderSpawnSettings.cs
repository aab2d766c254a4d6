using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Boulder;

/// <summary>
/// Decoded spawn settings of the boxed Boulder species, fixed when the room's
/// enemies are read.
/// </summary>
internal sealed partial record BoulderSpawnSettings : EnemySpawnSettings, IStateGraphNode
{
    /// <summary>
    /// Values are stored as given. No range checks happen here, unlike the state's setters.
    /// </summary>
    public BoulderSpawnSettings(
        int TriggerHeight,
        int TriggerReach,
        BoulderStart Start,
        HorizontalDirection Roll,
        BoulderImpact FirstImpact)
    {
        // Parameter names match the property names, so the this qualifier is what tells the
        // property apart from the parameter.
        this.TriggerHeight = TriggerHeight;
        this.TriggerReach = TriggerReach;
        this.Start = Start;
        this.Roll = Roll;
        this.FirstImpact = FirstImpact;
    }

    /// <summary>
    /// The height the player must reach for the boulder to be triggered.
    /// </summary>
    public int TriggerHeight { get; init; }

    /// <summary>
    /// How far to either side of the boulder the player triggers it.
    /// </summary>
    public int TriggerReach { get; init; }

    /// <summary>
    /// How the boulder starts.
    /// </summary>
    public BoulderStart Start { get; init; }

    /// <summary>
    /// The direction the boulder rolls.
    /// </summary>
    public HorizontalDirection Roll { get; init; }

    /// <summary>
    /// How the boulder's first impact is taken.
    /// </summary>
    public BoulderImpact FirstImpact { get; init; }

    /// <summary>
    /// The out order matches the constructor's, so deconstructing and rebuilding yields equal
    /// settings.
    /// </summary>
    public void Deconstruct(
        out int TriggerHeight,
        out int TriggerReach,
        out BoulderStart Start,
        out HorizontalDirection Roll,
        out BoulderImpact FirstImpact)
    {
        TriggerHeight = this.TriggerHeight;
        TriggerReach = this.TriggerReach;
        Start = this.Start;
        Roll = this.Roll;
        FirstImpact = this.FirstImpact;
    }
}
