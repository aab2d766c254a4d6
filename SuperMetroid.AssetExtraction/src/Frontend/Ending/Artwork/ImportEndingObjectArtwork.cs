/*
 * Holds the seven character atlases used by the ending's objects, and passes the shared parts to
 * the base class. The constructor passes the characters bundle and each atlas through
 * Ensure.NotNull, then checks every atlas against the byte count that EndingObjectArtworkFormat
 * gives for its matching EndingObjectTransfer. A mismatch on any atlas throws
 * InvalidDataException, so a constructed instance only ever holds atlases whose lengths match
 * their transfers exactly.
 */
using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

public sealed partial class ImportEndingObjectArtwork : EndingObjectSourceArtwork {
    public ImportEndingObjectArtwork(
        EndingObjectArtworkParts parts,
        EndingObjectCharacters characters
    ) : base(parts) {
        Ensure.NotNull(characters);
        Clouds = Ensure.NotNull(characters.Clouds);
        Explosion = Ensure.NotNull(characters.Explosion);
        WaitingSamus = Ensure.NotNull(characters.WaitingSamus);
        ShootingScreen = Ensure.NotNull(characters.ShootingScreen);
        SuitlessSamus = Ensure.NotNull(characters.SuitlessSamus);
        TransformationCharacters = Ensure.NotNull(characters.TransformationCharacters);
        PostShotLogoTiles = Ensure.NotNull(characters.PostShotLogoTiles);

        // Runs only after every property is set, and one wrong atlas fails the whole catalog
        // rather than leaving it partly usable.
        if (
            !HasRequiredLength(Clouds, EndingObjectTransfer.Clouds) ||
            !HasRequiredLength(Explosion, EndingObjectTransfer.Explosion) ||
            !HasRequiredLength(WaitingSamus, EndingObjectTransfer.WaitingSamus) ||
            !HasRequiredLength(ShootingScreen, EndingObjectTransfer.ShootingScreen) ||
            !HasRequiredLength(SuitlessSamus, EndingObjectTransfer.SuitlessSamus) ||
            !HasRequiredLength(
                TransformationCharacters,
                EndingObjectTransfer.TransformationCharacters
            ) ||
            !HasRequiredLength(PostShotLogoTiles, EndingObjectTransfer.PostShotLogoTiles)
        ) {
            throw new InvalidDataException(
                "Ending OBJ catalog has an incorrect native transfer length."
            );
        }
    }

    public RoomCharacterAtlas Clouds { get; }

    public RoomCharacterAtlas Explosion { get; }

    public RoomCharacterAtlas WaitingSamus { get; }

    public RoomCharacterAtlas ShootingScreen { get; }

    public RoomCharacterAtlas SuitlessSamus { get; }

    public RoomCharacterAtlas TransformationCharacters { get; }

    public RoomCharacterAtlas PostShotLogoTiles { get; }

    /// <summary>
    /// Requires exact equality, so an atlas with too few character bytes and one with too many both
    /// fail.
    /// </summary>
    private static bool HasRequiredLength(
        RoomCharacterAtlas atlas,
        EndingObjectTransfer transfer
    ) =>
        atlas.Characters.Length == EndingObjectArtworkFormat.ByteCount(transfer);
}
