namespace SuperMetroid.Core.Frontend.Ending.Artwork;

/// <summary>
/// The credit roles, in roll order. The roles are game data that the repository does not hold
/// (README: "Data the repository lacks"), so the list is empty; <see cref="CreditsRollLines"/>
/// refuses it on first use, since its rows must come to the roll's full length.
/// </summary>
public static partial class CreditsRoles
{
    public static IReadOnlyList<CreditsLineDefinition> Lines { get; } = [];
}
