namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>
/// One Botwoon flight path between two tunnel holes, with the guidance message shown for it.
/// </summary>
internal sealed partial record BotwoonPathDefinition(
    BotwoonHole From,
    BotwoonHole To,
    BotwoonPathRoute Route,
    string Message,
    BotwoonPathStep[] Steps);
