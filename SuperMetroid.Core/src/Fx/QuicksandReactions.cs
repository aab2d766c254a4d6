/*
 * SurfacePhysics picks one of the two static QuicksandDefinitions values by whether the Gravity
 * Suit is worn. Both PlacesObject overloads report a reaction's PlacesSandReaction flag. Only the
 * class name is registered with the state graph.
 */
using System.Diagnostics.CodeAnalysis;

using SuperMetroid.Core;

namespace SuperMetroid.Core.Fx;

/// <summary>
/// What happens when a player touches quicksand.
/// </summary>
public static partial class QuicksandReactions
{
    /// <summary>The rates the quicksand applies with or without the Gravity Suit.</summary>
    public static QuicksandSurfacePhysics SurfacePhysics(bool gravitySuit) => gravitySuit
        ? QuicksandDefinitions.WithGravitySuit
        : QuicksandDefinitions.WithoutGravitySuit;

    /// <summary>
    /// This is the same flag QuicksandObjects checks before spawning, but here false is returned
    /// rather than an exception being thrown.
    /// </summary>
    internal static bool PlacesObject(SpecialAirInsideReaction reaction) => Ensure.NotNull(reaction, nameof(reaction)).PlacesSandReaction;

    internal static bool PlacesObject(SpecialAirCollisionReaction reaction) => Ensure.NotNull(reaction, nameof(reaction)).PlacesSandReaction;

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(QuicksandReactions)))
        {
            return;
        }

        __registry.Name(typeof(QuicksandReactions), new StateGraphName("SuperMetroid.Core.Fx.QuicksandReactions", System.Array.Empty<Type>()));
    }
}
