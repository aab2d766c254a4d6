namespace SuperMetroid.Core.Hud;

/// <summary>The HUD's update cadences.</summary>
internal static partial class HudCadenceDefinitions
{
    /// <summary>
    /// Samus's square on the Map panel drawn alternately full and slightly darker.
    /// </summary>
    internal static readonly UpdateAlternation SamusSquareShowsExploredShade = new UpdateAlternation(8);
}
