namespace SuperMetroid.Core.Rooms.Xray;

/// <summary>
/// One screen the Xray room overlay applies to, named so the owning room's state-selection
/// rule resolves against the same identifier the rule matches on.
/// </summary>
public sealed partial class XrayRoomOverlayDefinition : IStateGraphNode
{
    public XrayRoomOverlayDefinition(
        string name
        )
    {
        // A null name is rejected, so every overlay carries an identifier a state-selection rule
        // can match.
        Name = Ensure.NotNull(name, nameof(name));
    }

    /// <summary>The identifier a state-selection rule matches on.</summary>
    public string Name
    {
        get;
    }
}
