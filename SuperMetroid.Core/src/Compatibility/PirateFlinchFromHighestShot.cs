using System;
using System.Collections.Generic;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Compatibility;

/// <summary>A pirate flinches from the highest-index shot that reacts to it.</summary>
public static partial class PirateFlinchFromHighestShot
{
  /// <summary>The occupant of the highest-index place that reacts, or none when no place does.</summary>
  public static TShot? Shot<TShot>(IReadOnlyList<TShot?> shotPlaces, Func<TShot?, bool> reactsTo) where TShot : class
  {
    Ensure.NotNull(shotPlaces);
    // Empty places are passed to reactsTo as null, so it must accept null.
    Ensure.NotNull(reactsTo);

    // Walks down from the top so the first match is the highest index; an empty list yields null.
    for (var place = shotPlaces.Count - 1; place >= 0; --place)
      if (reactsTo(shotPlaces[place]))
        return shotPlaces[place];

    return null;
  }

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    if (!__registry.Begin(typeof(PirateFlinchFromHighestShot)))
      return;

    __registry.Name(typeof(PirateFlinchFromHighestShot), new StateGraphName("SuperMetroid.Core.Compatibility.PirateFlinchFromHighestShot"));
  }
}
