
namespace SuperMetroid.Core.Enemies.Yard;

/// <summary>
/// Pairs the segment shown while visible with the one played while hiding.
/// </summary>
internal readonly partial record struct YardAirborneAnimationDefinition(
    YardSegment VisibleAnimation,
    YardSegment HidingAnimation);
