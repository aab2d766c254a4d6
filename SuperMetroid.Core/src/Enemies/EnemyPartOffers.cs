using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// Bindings offered by an enemy already placed for the definitions listed after it, such as a
/// boss body's parts. An offer stands until the next offer for its definition replaces it, so the
/// entries listed after a body bind to that body.
/// </summary>
internal sealed partial class EnemyPartOffers
{
    private readonly Dictionary<EnemyDefinitionId, IEnemyEntryBinding> _offers = [];

    internal void Offer<TSettings>(EnemyDefinitionId definition, EnemySpawnCreation<TSettings> create)
        where TSettings : EnemySpawnSettings =>
        _offers[definition] = new MethodSpawnCreation<TSettings>(create);

    /// <summary>As the generic form, for creations taking the common settings, which a method group can't infer.</summary>
    internal void Offer(EnemyDefinitionId definition, EnemySpawnCreation<EnemySpawnSettings> create) =>
        Offer<EnemySpawnSettings>(definition, create);

    internal void OfferLoaded<TSettings>(EnemyDefinitionId definition, EnemyLoadedCreation<TSettings> create)
        where TSettings : EnemySpawnSettings =>
        _offers[definition] = new MethodLoadedCreation<TSettings>(create);

    /// <summary>False when no offer stands for the placement's definition.</summary>
    internal bool TryBind(RoomEnemyPlacement placement, [NotNullWhen(true)] out PopulationEnemySpawn? spawn)
    {
        spawn = _offers.TryGetValue(Ensure.NotNull(placement).DefinitionId, out var offer) ? offer.Bind(placement) : null;
        return spawn is not null;
    }
}
