/*
 * Holds four string keys for the ghost's dark, brightening, materializing and vanishing effects,
 * and gives the class a name in the state-graph registry.
 */
namespace SuperMetroid.Core.Enemies.WreckedShip.Artwork;

public static partial class WreckedShipGhostShades
{
    public const String DarkEffect = "wrecked-ship-ghost-dark";

    public const String BrighteningEffect = "wrecked-ship-ghost-brightening";

    public const String MaterializingEffect = "wrecked-ship-ghost-materializing";

    public const String VanishingEffect = "wrecked-ship-ghost-vanishing";

    /// <summary>
    /// Only a name is registered, since a static class has constants but no instances to write.
    /// </summary>
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.WreckedShip.Artwork.WreckedShipGhostShades)))
            return;
        __registry.Name(typeof(global::SuperMetroid.Core.Enemies.WreckedShip.Artwork.WreckedShipGhostShades), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.WreckedShip.Artwork.WreckedShipGhostShades"));
    }
}
