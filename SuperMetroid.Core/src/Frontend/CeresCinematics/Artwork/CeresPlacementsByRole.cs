using System.IO;

namespace SuperMetroid.Core.Frontend.CeresCinematics.Artwork;

/// <summary>
/// One placement of each role, indexed by what it is: one entry per
/// role, a role placed twice refused.
/// </summary>
internal static partial class CeresPlacementsByRole
{
    #region Index

    /// <summary>
    /// Indexes placements by the role each names.
    /// </summary>
    /// <typeparam name="TRole">The role's enumeration.</typeparam>
    /// <typeparam name="TPlacement">The placement's type.</typeparam>
    /// <param name="placements">One placement of each role.</param>
    /// <param name="roleOf">Reads a placement's role.</param>
    /// <param name="scene">Names the scene in an error message.</param>
    /// <exception cref="InvalidDataException">
    /// Thrown on a placement of no role, a role placed twice, or a
    /// role left unplaced.
    /// </exception>
    internal static Dictionary<TRole, TPlacement> Index<TRole, TPlacement>(
        IEnumerable<TPlacement> placements,
        Func<TPlacement, TRole> roleOf,
        string scene
    )
        where TRole : struct, Enum
        where TPlacement : class
    {
        Ensure.NotNull(placements, nameof(placements));
        Ensure.NotNull(roleOf, nameof(roleOf));

        Dictionary<TRole, TPlacement> indexed = [];

        foreach (TPlacement placement in placements)
        {
            // Nulls are refused here, before roleOf runs, so the role reader never receives a null
            // placement.
            if (placement == null)
            {
                throw new InvalidDataException(
                    $"{scene} holds an empty actor placement."
                );
            }

            TRole role = roleOf(placement);

            // TryAdd keeps the first placement of a role and fails on the second, so nothing is
            // silently overwritten.
            if (!indexed.TryAdd(role, placement))
            {
                throw new InvalidDataException(
                    $"{scene} places its {role} actor twice."
                );
            }
        }

        // This check runs only after every placement is indexed, so input with both a repeated and
        // a missing role reports the repeat. Empty input fails on the first declared role.
        foreach (TRole role in Enum.GetValues<TRole>())
        {
            if (!indexed.ContainsKey(role))
            {
                throw new InvalidDataException(
                    $"{scene} does not place its {role} actor."
                );
            }
        }

        return indexed;
    }

    /// <summary>
    /// The placement of a role.
    /// </summary>
    /// <typeparam name="TRole">The role's enumeration.</typeparam>
    /// <typeparam name="TPlacement">The placement's type.</typeparam>
    /// <param name="placements">The scene's placements.</param>
    /// <param name="role">The role to look up.</param>
    /// <exception cref="ArgumentOutOfRangeException">
    /// Thrown when no placement holds <paramref name="role"/> — a
    /// case the constructor's validation already refuses.
    /// </exception>
    internal static TPlacement Of<TRole, TPlacement>(
        IReadOnlyDictionary<TRole, TPlacement> placements,
        TRole role
    )
        where TRole : struct, Enum
        where TPlacement : class
    {
        if (!placements.TryGetValue(role, out TPlacement? placement))
        {
            // This is reachable only with a dictionary not built by Index, since Index refuses a
            // missing role.
            throw new ArgumentOutOfRangeException(nameof(role));
        }

        return placement;
    }

    #endregion
}
