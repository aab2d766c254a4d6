namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The places the mouth tests against, in the order it tests them.
/// </summary>
public static partial class KraidShotPassReach
{
    /// <summary>
    /// Lists the shot places from <paramref name="shotCount"/> down to the first, with
    /// <paramref name="firstBomb"/> standing in for a place past the end of <paramref name="shotPlaces"/>;
    /// no places when there are no shots.
    /// </summary>
    public static IReadOnlyList<TProjectile> Tested<TProjectile>(
        int shotCount, IReadOnlyList<TProjectile> shotPlaces, TProjectile firstBomb)
    {
        Ensure.NotNull(shotPlaces, nameof(shotPlaces));

        // A count equal to the number of places is allowed. Its top place then falls past the end
        // and firstBomb fills it.
        if (Ensure.AtLeastZero(shotCount, nameof(shotCount)) > shotPlaces.Count)
        {
            throw new InvalidDataException(
                $"Samus's shot count {shotCount} exceeds her {shotPlaces.Count} shot places.");
        }

        // No shots gives an empty list, not firstBomb on its own.
        if (shotCount == 0)
        {
            return [];
        }

        // The loop includes place 0, so it adds shotCount + 1 entries. For example, 2 shots over 2
        // places give firstBomb, place 1, place 0.
        var reaches = new List<TProjectile>(shotCount + 1);
        for (var place = shotCount; place >= 0; place--)
        {
            reaches.Add(place < shotPlaces.Count ? shotPlaces[place] : firstBomb);
        }
        return reaches;
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Compatibility.KraidShotPassReach))) return;
        __registry.Name(typeof(global::SuperMetroid.Core.Compatibility.KraidShotPassReach), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Compatibility.KraidShotPassReach"));
    }
}
