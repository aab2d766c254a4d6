using System.Collections.Immutable;
using System.IO;
using System.Runtime.InteropServices;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>The layer an element of the game can claim an appearance from, written strongest first.</summary>
internal enum AppearancePrecedence : int
{
    /// <summary>A room animation's step.</summary>
    Animation,
    /// <summary>Kraid's backdrop inside Kraid's lair.</summary>
    KraidBackdrop,
    /// <summary>An enemy's appearance.</summary>
    EncounterLook,
}

/// <summary>
/// Combines the appearances a room can take into the artworks of every screen of it.
/// </summary>
internal static partial class RoomAppearanceComposition
{
    /// <summary>The appearances that can reach the given characters of the set, ordered by token and then by their first option.</summary>
    internal static ImmutableArray<AppearanceInput> InputsOver(BgCharacterSet set, IEnumerable<int> characters, AppearanceOptions options)
    {
        Ensure.NotNull(options, nameof(options));
        // A set, since several characters and options can reach the same appearance; each is kept
        // once.
        var inputs = new HashSet<AppearanceInput>();
        foreach (int character in Ensure.NotNull(characters, nameof(characters)))
        {
            foreach (AppearanceOption option in options.Reaching(set, character))
            {
                inputs.Add(option.Input);
            }
        }

        // Ordinal token, then first option, gives the same order on every run, whatever order the
        // set enumerates in.
        return ImmutableCollectionsMarshal.AsImmutableArray(inputs.OrderBy(input => input.Token, StringComparer.Ordinal).ThenBy(options.FirstOptionOf).ToArray());
    }

    /// <summary>
    /// Every combination of the values the given appearances can take.
    /// </summary>
    /// <param name="withLoaded">Whether an appearance may also be left untaken, written <c>-</c>.</param>
    internal static IEnumerable<AppearanceAssignment> Assignments(ImmutableArray<AppearanceInput> inputs, AppearanceOptions options, bool withLoaded)
    {
        Ensure.NotNull(options, nameof(options));
        // Seeded with one empty choice so the first appearance multiplies it; with no appearances
        // exactly one empty assignment results.
        IEnumerable<Dictionary<AppearanceInput, string>> chosen = [new Dictionary<AppearanceInput, string>()];
        foreach (AppearanceInput input in inputs)
        {
            // An appearance with no values, when "-" is not allowed, leaves no combination at all.
            string[] values = [.. (withLoaded ? ["-"] : Array.Empty<string>()), .. options.ValuesOf(input)];
            // Materialized each step; the count is the product of value counts, so three
            // appearances of two values plus "-" give 27.
            chosen = [.. chosen.SelectMany(earlier => values.Select(value => new Dictionary<AppearanceInput, string>(earlier) { [input] = value }))];
        }

        return [.. chosen.Select(chosen => new AppearanceAssignment(inputs, chosen))];
    }

    /// <summary>
    /// What a character shows under an assignment: the step of a playing room animation, else the strongest chosen appearance
    /// reaching it, else what <paramref name="load"/> shows there.
    /// </summary>
    /// <param name="characters">The character set, the character and its position.</param>
    /// <param name="load">The artwork shown where no appearance is chosen, or nothing where there is none.</param>
    internal static bool TryShowing(CharacterSpan characters, AppearanceAssignment assignment, AppearanceOptions options, BgArtworkBindings? load, out BgArtworkShown shown)
    {
        (BgCharacterSet set, int pos, int position) = characters;
        Ensure.NotNull(assignment, nameof(assignment));
        AppearanceOption[] reaching = Ensure.NotNull(options, nameof(options)).Reaching(set, pos);
        // A chosen animation outranks every other layer; of several, the one whose name is
        // ordinally first plays.
        AnimationAppearance? animation = reaching.Select(option => option.Input).OfType<AnimationAppearance>()
            .Where(candidate => assignment.TryValueOf(candidate, out string? value) && value != "-")
            .OrderBy(candidate => candidate.Animation.Name, StringComparer.Ordinal).FirstOrDefault();
        if (animation is not null)
        {
            AppearanceOption? playing = options.Option(animation, assignment.ValueOf(animation));
            // A playing animation that does not cover the character shows nothing rather than
            // falling back to a weaker layer.
            if (playing is null || !playing.Upload.Covers(set, pos))
            {
                shown = default;
                return false;
            }

            shown = playing.Upload.ShownAt(pos);
            return true;
        }

        AppearanceOption? chosen = null;
        foreach (AppearanceOption option in reaching)
        {
            AppearancePrecedence precedence = PrecedenceOf(option.Input);
            // Animations were settled above; only options whose value the assignment picked
            // compete here.
            if (precedence == AppearancePrecedence.Animation || !assignment.TryValueOf(option.Input, out string? value) || value != option.Value)
            {
                continue;
            }

            // A lower place is stronger; with <=, a later option of equal strength replaces an
            // earlier one.
            if (chosen is null || Precedence.PlaceOf(precedence) <= Precedence.PlaceOf(PrecedenceOf(chosen.Input)))
            {
                chosen = option;
            }
        }

        if (chosen is not null)
        {
            shown = chosen.Upload.ShownAt(pos);
            return true;
        }

        if (load is not null)
        {
            return load.TryShowing(set, pos, position, out shown);
        }

        shown = default;
        return false;
    }

    private static readonly WrittenOrder<AppearancePrecedence> Precedence = new(Ensure.EveryMemberOnce<AppearancePrecedence>([AppearancePrecedence.Animation, AppearancePrecedence.KraidBackdrop, AppearancePrecedence.EncounterLook]));

    /// <summary>
    /// Every new appearance type needs an arm here, or showing it throws.
    /// </summary>
    private static AppearancePrecedence PrecedenceOf(AppearanceInput input) => input switch
    {
        AnimationAppearance => AppearancePrecedence.Animation,
        KraidBackdropAppearance => AppearancePrecedence.KraidBackdrop,
        EncounterLookAppearance => AppearancePrecedence.EncounterLook,
        _ => throw new InvalidDataException($"No precedence is defined for appearance input {input.Token}."),
    };
}
