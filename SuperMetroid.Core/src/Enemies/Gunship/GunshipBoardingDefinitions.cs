namespace SuperMetroid.Core.Enemies.Gunship;

/// <summary>
/// Gunship-exclusive boarding and takeoff timing constants.
/// </summary>
internal static partial class GunshipBoardingDefinitions
{
    /// <summary>Horizontal half-entrance checked for Samus's berth.</summary>
    internal const int EntranceHalfWidth = 8;

    /// <summary>Vertical depth of the berth entrance.</summary>
    internal const int EntranceHeight = 64;

    /// <summary>Updates the top pad takes to reach either end.</summary>
    internal const int PadMovementDuration = 144;

    /// <summary>Units the pad drops while Samus boards.</summary>
    internal const int BoardingStep = 2;

    /// <summary>Units the pad rises after takeoff.</summary>
    internal const int LeavingStep = 2;

    /// <summary>Units Gunship rises before the ordinary attack begins.</summary>
    internal const int ArrivalRiseStep = 1;

    /// <summary>Units Samus descends after the pad has disappeared.</summary>
    internal const int BoardedDepth = 18;

    /// <summary>Units Samus climbs when leaving the ship.</summary>
    internal const int ExitHeight = 30;

    /// <summary>Units supplied per refill step while boarding.</summary>
    internal const int RefillStep = 2;
}
