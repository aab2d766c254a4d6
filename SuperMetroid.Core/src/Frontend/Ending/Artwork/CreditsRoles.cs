namespace SuperMetroid.Core.Frontend.Ending.Artwork;

/// <summary>
/// The credit roles, in roll order. The roles are game data that the repository does not hold
/// (README: "Data the repository lacks"), so the roll is one blank row that ends where the last
/// row must (3880), keeping the roll's full length.
/// </summary>
public static partial class CreditsRoles
{
    public static IReadOnlyList<CreditsLineDefinition> Lines { get; } = [new("", CreditsLineStyle.Small, 3872)];
}
