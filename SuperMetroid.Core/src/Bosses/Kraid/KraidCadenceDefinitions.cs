namespace SuperMetroid.Core.Bosses.Kraid;

using SuperMetroid.Core.Compatibility;

/// <summary>The measured cadences the owners name by purpose rather than by number. The cadence belongs to the subject's own loop, not to the room: the subject component selects one bundle per room, and any other component's loop runs at a fixed rate of its own.</summary>
internal static partial class KraidCadenceDefinitions
{
    /// <summary>Kraid rises every second seventeen-cycle. A swinging body's plateau step is passed on its first seventeen-cadence after an earlier one; otherwise the loop stops and the roar sequence begins with Samus restricted.</summary>
    internal static readonly UpdateAlternation RiseSwayPhase = new(countsEachWay: 2);

    /// <summary>Every fourth seventeen-cycle measures the next fixed ceiling row, advancing the destruction effect on the alternating cycles between rows.</summary>
    internal static readonly UpdateCadence CeilingRockRow = new(period: 4, phase: 0);

    /// <summary>Sixteen seventeen-cycles between mouth-spat rocks during the fight and the growth after the final strike.</summary>
    internal static readonly UpdateCadence MouthSpitRock = new(period: 16, phase: 0);

    /// <summary>Kraid's lint charge alternates with its grey flash each eight-cycle. Samus's script sequence runs after the enemy and clears the grey.</summary>
    internal static readonly UpdateAlternation LintChargeShowsOwnColours = new(countsEachWay: 1);

    /// <summary>After dropping, every eighth seventeen-cycle places the whole ring in ascending index order. The measured ring values matter, and the attempt assigns by value rather than by entry.</summary>
    internal static readonly UpdateCadence CeilingBreakRock = new(period: 8, phase: 0);

    /// <summary>After the fall, the ground rock appears every sixteen cycles to begin the rising half.</summary>
    internal static readonly UpdateCadence FirstRiseRock = new(period: 16, phase: 0);

    /// <summary>After the first maximum height, every eighth seventeen-cycle produces both rocks of the large arcs.</summary>
    internal static readonly UpdateCadence FasterRiseRock = new(period: 8, phase: 0);

    /// <summary>While raised, the first rock in each eight-cycle places a tail kernel.</summary>
    internal static readonly UpdateCadence RaisedBodyFirstRockOfEight = new(period: 8, phase: 2);

    /// <summary>While raised, the second rock in each eight-cycle randomizes its own arc.</summary>
    internal static readonly UpdateCadence RaisedBodySecondRockOfEight = new(period: 8, phase: 0);
}
