namespace SuperMetroid.Core.Hud;

/// <summary>
/// A single gameplay message: its minimum display duration, its confirmation model,
/// and what the Map/Equipment panel does to it while it is on screen.
/// </summary>
public sealed partial record GameplayMessageDefinition(
    int? MinimumDisplayFrames,
    GameplayMessageConfirmation Confirmation = GameplayMessageConfirmation.None,
    GameplayMessagePanelButtonBinding? PanelBinding = null);
