namespace SuperMetroid.Core.Enemies.Yard;

/// <summary>
/// What a Yard is doing about its movement.
/// </summary>
/// <remarks>
/// <para>
/// Not <c>YardMovement</c> itself, because a Yard that has left the surface
/// no longer has its surface segment to cling to, and "crawling" is not
/// something it can still do. Airborne carries where it expects to land.
/// </para>
/// </remarks>
[StateGraph]
[StateGraphCatalog]
internal abstract partial class YardMotion
{
    /// <summary>
    /// A Yard crawling, or holding still, on the surface.
    /// </summary>
    internal static YardMotion HoldingStill { get; } =
        new Grounded(YardMovement.HoldingStill);

    /// <summary>
    /// Grounded states carry no payload, so each is one shared instance. Only Airborne is built
    /// anew, once per landing segment.
    /// </summary>
    internal static YardMotion Hiding { get; } =
        new Grounded(YardMovement.Hiding);

    internal static YardMotion Crawling { get; } =
        new Grounded(YardMovement.Crawling);

    /// <summary>
    /// A Yard on its surface, crawling, hiding or holding still.
    /// </summary>
    [StateGraph]
    private sealed partial class Grounded(YardMovement movement)
        : YardMotion(movement);

    [StateGraph]
    internal sealed partial class Airborne(YardSegment landing)
        : YardMotion(YardMovement.Airborne)
    {
        /// <summary>
        /// Where this Yard will cling when it lands.
        /// </summary>
        internal YardSegment Landing { get; } = landing;
    }

    /// <summary>
    /// Private, so only the nested Grounded and Airborne can derive. Airborne always fixes its
    /// Movement to YardMovement.Airborne.
    /// </summary>
    private YardMotion(YardMovement movement) => Movement = movement;

    /// <summary>
    /// Which kind of movement this is, for everything that does not need the
    /// airborne target.
    /// </summary>
    internal YardMovement Movement { get; }

    /// <summary>
    /// Prints only the movement kind, so an Airborne's landing segment never shows here.
    /// </summary>
    public override string ToString() => Movement.ToString();
}
