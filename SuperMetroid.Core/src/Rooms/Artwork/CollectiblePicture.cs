/*
 * Describes a collectible drawn from its own picture in one look, and lists every such picture.
 * Construction rejects any kind whose definition's picture source is not OwnPicture, so a value
 * can only be built for own-picture kinds. All filters KindOrder to the own-picture kinds and
 * pairs each one with every look in CollectibleLookKeys.ListedOrder. Each kept kind therefore
 * yields two adjacent entries, Primary then Alternate, in KindOrder's sequence. Both orders are
 * passed through Ensure.EveryMemberOnce before use.
 */
using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>A collectible whose picture is its own (not a block the room loads),
/// drawn in one <see cref="CollectibleLook"/>.</summary>
public readonly partial record struct CollectiblePicture(InWorldCollectibleKind Kind, CollectibleLook Look)
{
    /// <summary>
    /// This property replaces the positional one, so the constructor's Kind argument lands in this
    /// initializer. A kind whose definition draws a block the room loads throws
    /// ArgumentOutOfRangeException instead of being stored. Because of this, All must filter on the
    /// same OwnPicture test before constructing.
    /// </summary>
    public InWorldCollectibleKind Kind { get; } =
        CollectibleDefinitions.Items[Kind].Picture == CollectiblePictureSource.OwnPicture
            ? Kind
            : throw new ArgumentOutOfRangeException(nameof(Kind), Kind, "The collectible's picture is a block the room loads, not its own.");

    /// <summary>The order <see cref="All"/> lists kinds in.</summary>
    private static readonly IReadOnlyList<InWorldCollectibleKind> KindOrder = Ensure.EveryMemberOnce<InWorldCollectibleKind>([
        InWorldCollectibleKind.EnergyTank,
        InWorldCollectibleKind.MissileTank,
        InWorldCollectibleKind.SuperMissileTank,
        InWorldCollectibleKind.PowerBombTank,
        InWorldCollectibleKind.Bombs,
        InWorldCollectibleKind.ChargeBeam,
        InWorldCollectibleKind.IceBeam,
        InWorldCollectibleKind.HiJumpBoots,
        InWorldCollectibleKind.SpeedBooster,
        InWorldCollectibleKind.WaveBeam,
        InWorldCollectibleKind.SpazerBeam,
        InWorldCollectibleKind.SpringBall,
        InWorldCollectibleKind.VariaSuit,
        InWorldCollectibleKind.GravitySuit,
        InWorldCollectibleKind.XrayScope,
        InWorldCollectibleKind.PlasmaBeam,
        InWorldCollectibleKind.GrappleBeam,
        InWorldCollectibleKind.SpaceJump,
        InWorldCollectibleKind.ScrewAttack,
        InWorldCollectibleKind.MorphBall,
        InWorldCollectibleKind.ReserveTank,
    ]);

    /// <summary>Every <see cref="CollectibleLook"/> of every own-picture <see cref="InWorldCollectibleKind"/>,
    /// each once, kind-first: <see cref="KindOrder"/> then <see cref="CollectibleLookKeys.ListedOrder"/>
    /// per kind.</summary>
    public static ImmutableArray<CollectiblePicture> All { get; } = ImmutableCollectionsMarshal.AsImmutableArray(
        KindOrder.Where(kind => CollectibleDefinitions.Items[kind].Picture
                == CollectiblePictureSource.OwnPicture)
            .SelectMany(kind => Ensure.EveryMemberOnce(CollectibleLookKeys.ListedOrder).Select(look => new CollectiblePicture(kind, look)))
            .ToArray());
}
