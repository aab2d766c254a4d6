using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>Grapple firing definitions.</summary>
/// <remarks>Definitions delegate to <see cref="GrappleFiringDefinitions"/>.</remarks>
/// <include file="../../../../Docs/Core/Samus/Grapple.xml" path="Core/Samus/Grapple/GrappleFiring" />
internal static partial class GrappleFiring
{
    // The projectile-like launch data for a fire direction.
    internal static GrappleLaunchDefinition Launch(SamusProjectileDirection direction)
        => GrappleFiringDefinitions.Launches.For(direction);

    // Aim-directed fire origin, with the running variant where it differs.
    internal static Offset16<RoomPixels> Origin(SamusProjectileDirection aim, bool running)
        => (running ? GrappleFiringDefinitions.RunningOrigins : GrappleFiringDefinitions.StandingOrigins).For(aim);
}
