namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The fade after one step and how many channel levels that step changed.
/// </summary>
[StateGraphCatalog]
public readonly partial record struct WreckedShipGhostFadeStep(WreckedShipGhostFade Next, int Changes);
