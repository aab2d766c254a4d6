namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>
/// One Botwoon flight path between two tunnel holes.
/// </summary>
internal sealed partial record BotwoonPathDefinition(
    BotwoonHole From,
    BotwoonHole To,
    BotwoonPathRoute Route,
    BotwoonPathStep[] Steps);
