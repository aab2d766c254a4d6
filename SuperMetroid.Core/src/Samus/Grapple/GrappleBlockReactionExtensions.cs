namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// Only Solid and Connects stop firing; any other reaction lets it continue.
/// </summary>
internal static partial class GrappleBlockReactionExtensions {
    /// <summary>
    /// Whether this reaction stops grapple firing, as <c>DO_ACTION</c> routes
    /// solid and connectable blocks to solid collision.
    /// </summary>
    internal static bool Collides(this GrappleBlockReaction reaction) =>
        reaction is GrappleBlockReaction.Solid or GrappleBlockReaction.Connects;
}
