namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The residue a thaw leaves on an enemy the hold still carries: one bit for the grapple's grip and one for a hurt effect.
/// </summary>
public static partial class ThawedFreezeLeftover
{
    /// <summary>What the hold carried while frozen.</summary>
    public enum Hold
    {
        /// <summary>Nothing.</summary>
        None,

        /// <summary>The holding grapple's grip.</summary>
        Grappled,

        /// <summary>A hurt effect.</summary>
        Hurt,

        /// <summary>Both the grapple's grip and a hurt effect.</summary>
        GrappledAndHurt,
    }

    /// <summary>
    /// Each hold's value is the sum of its bits, grapple 1 and hurt 2. GrappledAndHurt is therefore
    /// 3, and the four holds leave the distinct values 0 through 3. The constants are compile-time
    /// values, so using them before their declaration below is valid.
    /// </summary>
    private static readonly IdentityTable<Hold, int> ValueByHold = new(new Dictionary<Hold, int>
    {
        [Hold.None] = 0,
        [Hold.Grappled] = WhileGrappled,
        [Hold.Hurt] = WhileHurt,
        [Hold.GrappledAndHurt] = WhileGrappled + WhileHurt,
    });

    /// <param name="hold">The hold's state on the enemy.</param>
    /// <returns>The thaw value the hold leaves.</returns>
    public static int Of(Hold hold) => ValueByHold[hold];

    /// <summary>The thaw value the grapple's grip alone leaves.</summary>
    private const int WhileGrappled = 1;

    /// <summary>A hurt effect's contribution to the thaw value.</summary>
    private const int WhileHurt = 2;
}
