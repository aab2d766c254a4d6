using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The horizontal distance between Samus's position and her eye's last update, the kick's chosen speed.
/// </summary>
public sealed partial class YardKickTrackingDistance : IStateGraphNode
{
    /// <summary>
    /// The distance measured last update, plus 1.
    /// </summary>
    /// <remarks>0 until Samus is first initialized.</remarks>
    public SignedSixteenSixteen HorizontalDistancePlusOne { get; private set; }

    /// <summary>
    /// The speed the instantly kicked shot's first half travels: the distance's pixel part.
    /// </summary>
    public int KickChoiceSpeed => HorizontalDistancePlusOne.UnsignedWholePixels;

    /// <summary>
    /// The tracking's value at the start: 1.
    /// </summary>
    private static SignedSixteenSixteen InitialDistancePlusOne => SignedSixteenSixteen.OnePixel;

    /// <summary>
    /// The tracking's value from this update's measured distance.
    /// </summary>
    public void Record(SignedSixteenSixteen distancePlusOne) => HorizontalDistancePlusOne = distancePlusOne;

    /// <summary>
    /// The tracking's start, wherever Samus is initialized at her ship.
    /// </summary>
    public void RecordSamusInitialization() => HorizontalDistancePlusOne = InitialDistancePlusOne;
}
