/*
 * Fixed tourian corpse definitions, each pairing a species with its lying pose and the number of
 * rows a full rot moves off. DeadTourianBehavior.InitializeDeadTourianCorpse throws if a
 * placement's definition belongs to another species than the occupant, then sizes the corpse's rot
 * schedule from RowCount.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Corpses.Artwork;

namespace SuperMetroid.Core.Enemies.Corpses;

/// <summary>
/// One tourian corpse: its species, the pose it lies in, and how many rows a
/// full rot moves off.
/// </summary>
internal readonly partial record struct DeadTourianCorpseDefinition(
    DeadTourianCorpseSpecies Species, DeadTourianSegment InitialAnimation, int RowCount);

internal static partial class DeadTourianCorpseDefinitions
{
    internal static readonly DeadTourianCorpseDefinition ZoomerOnItsBack = new(DeadTourianCorpseSpecies.Zoomer, DeadTourianSegment.ZoomerCorpseOnItsBack, 16);

    internal static readonly DeadTourianCorpseDefinition ZoomerUpright = new(DeadTourianCorpseSpecies.Zoomer, DeadTourianSegment.ZoomerCorpseUpright, 16);

    internal static readonly DeadTourianCorpseDefinition RipperLevel = new(DeadTourianCorpseSpecies.Ripper, DeadTourianSegment.RipperCorpseLevel, 16);

    internal static readonly DeadTourianCorpseDefinition RipperTilted = new(DeadTourianCorpseSpecies.Ripper, DeadTourianSegment.RipperCorpseTilted, 16);

    /// <summary>
    /// The Skree corpse builds its rot schedule with 32 rows, twice the 16 of each zoomer and
    /// ripper pose.
    /// </summary>
    internal static readonly DeadTourianCorpseDefinition Skree = new(DeadTourianCorpseSpecies.Skree, DeadTourianSegment.SkreeCorpse, 32);
}
