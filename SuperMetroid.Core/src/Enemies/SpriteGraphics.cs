using SuperMetroid.Core;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// One occupant or placement's sprite graphics claim: whom its graphics belong
/// to, and its shading regime.  Consumed by the render plan, which emits each
/// distinct assignment once — the declarative discharge of the retired
/// per-type sprite attach artifacts (<c>ownerOwnedAttaches</c>,
/// <c>additionalCommonReferenceIds</c>, <c>additionalCommonUses</c>, D33:6).
/// </summary>
public readonly partial record struct SpriteGraphics
{
    public SpriteGraphics(SpawnedObjectOwner owner, SuperMetroid.Core.Assets.PictureShading shading)
    {
        Owner = owner;
        Shading = Ensure.NotNull(shading, nameof(shading));
    }

    public SpawnedObjectOwner Owner { get; init; }
    public SuperMetroid.Core.Assets.PictureShading Shading
    {
        // In default(SpriteGraphics) the field is null, so it reads as Standard. That fallback is
        // what makes SharedStandard mean standard shading without a constructor call.
        get => shading ?? SuperMetroid.Core.Assets.PictureShading.Standard;
        init => shading = Ensure.NotNull(value, nameof(value));
    }

    private readonly SuperMetroid.Core.Assets.PictureShading shading;

    /// <summary>The "no object, standard shading" claim: the retired
    /// <c>AttachSharedSprite</c> default and the unattributed no-op
    /// (<c>PlacedEnemyReferenceClosure.None</c>), mapping to none usage.</summary>
    internal static SpriteGraphics SharedStandard => default;

    internal static SpriteGraphics SharedIn(SuperMetroid.Core.Assets.PictureShading shading) =>
        new(SpawnedObjectOwner.Shared, shading);

    /// <summary>An occupant spawning a sprite it carries as its own.</summary>
    internal static SpriteGraphics SpawnedBy(RoomEnemyOccupant spawner, SuperMetroid.Core.Assets.PictureShading shading) =>
        new(SpawnedObjectOwner.Of(
            Ensure.NotNull(spawner, nameof(spawner)).DefinitionId), shading);

    /// <summary>
    /// The with expression goes through the init accessor, so a null shading throws here too.
    /// </summary>
    internal SpriteGraphics In(SuperMetroid.Core.Assets.PictureShading shading) =>
        this with { Shading = shading };

    /// <summary>
    /// This compares the Shading property, not the field, so default and an explicit Standard claim
    /// with the same owner are equal. GetHashCode also uses the property, so their hashes match.
    /// </summary>
    public bool Equals(SpriteGraphics other) =>
        Owner == other.Owner && Shading == other.Shading;

    public override int GetHashCode() =>
        System.HashCode.Combine(Owner, Shading);
}
