/*
 * Describes the Bomb and Golden Torizo variants, each exposed as one static instance. The shared
 * constructor fixes a variant's start, walker, drop arena, artwork, statue colouring, secret code
 * and first-attack missile count, and subclasses decide how walking resumes after landing.
 */
namespace SuperMetroid.Core.Bosses.Torizo;

[StateGraph(Identity = "SuperMetroid.Core.Bosses.Torizo.TorizoVariant", Registry = "__StateRegister", Catalog = [
    "Bomb",
    "Golden"])]
internal abstract partial class TorizoVariant : IStateGraphNode
{
    private protected TorizoVariant(TorizoInitializationDefinition start, TorizoWalker walker, TorizoDropArena dropArena, Assets.EncounterArtwork artwork, TorizoLookKind statueColouring, TorizoSecretCode secretCode, int firstAttackMissiles)
    {
        this.FirstAttackMissiles = firstAttackMissiles;
        this.Start = start;
        this.Walker = walker;
        this.DropArena = dropArena;
        this.Artwork = artwork;
        // The raw look kind is wrapped in a TorizoLook here, so callers always receive a look
        // object.
        this.StatueColouring = new TorizoLook(statueColouring);
        this.SecretCode = secretCode;
    }

    internal static TorizoVariant Bomb { get; } = new BombTorizoVariant();
    internal static TorizoVariant Golden { get; } = new GoldenTorizoVariant();

    internal TorizoInitializationDefinition Start { get; }
    internal TorizoWalker Walker { get; }
    internal int FirstAttackMissiles { get; }
    internal TorizoDropArena DropArena { get; }
    internal Assets.EncounterArtwork Artwork { get; }
    internal TorizoLook StatueColouring { get; }
    internal TorizoSecretCode SecretCode { get; }

    /// <summary>
    /// May return null when the variant supplies no continuation.
    /// </summary>
    internal abstract Animation.AnimationContinuation<TorizoBodySegment>? WalkOnFromLanding(TorizoAnimation alternate);
}
