/*
 * Gives each of the four startup routes a fixed text key spelled as its enum member.
 */
namespace SuperMetroid.Core.Progression;

/// <summary>Authoritative split-save keys for the exactly four source-installed startup-route values.</summary>
internal static partial class SaveStartupRouteKeys
{
    /// <summary>
    /// Unlike the flag key tables, this one has no None entry and no separate listing order.
    /// </summary>
    internal static InstalledKeys<SaveStartupRoute> Installed { get; } = new(
        new Dictionary<SaveStartupRoute, string>
        {
            [SaveStartupRoute.OpeningCinematic] = "OpeningCinematic",
            [SaveStartupRoute.MainGame] = "MainGame",
            [SaveStartupRoute.CeresElevatorArrival] = "CeresElevatorArrival",
            [SaveStartupRoute.CeresDestruction] = "CeresDestruction",
        });
}
