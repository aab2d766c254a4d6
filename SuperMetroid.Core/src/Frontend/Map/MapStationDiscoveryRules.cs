/*
 * Lists the map stations (missile refills, energy refills and map rooms) that can be discovered,
 * each rule naming its station, its area and its map-tile position. Get picks the rule array for a
 * station kind and then keeps only that area's rules, in declaration order. The kind-to-array
 * table is built on first access and reused after that.
 */
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Map
{
    public static partial class MapStationDiscoveryRules
    {
        /// <summary>
        /// Positions are in map tiles within the named area.
        /// </summary>
        private static readonly MapStationDiscoveryRule[] missile =
        [
            new ("GreenBrinstarMissileRefill", AreaId.Brinstar, new Position16<MapTiles>(5, 8)),
            new ("MaridiaMissileRefill", AreaId.Maridia, new Position16<MapTiles>(38, 9))
        ];

        /// <summary>
        /// Brinstar has three energy rules, so filtering by area can return several rules.
        /// </summary>
        private static readonly MapStationDiscoveryRule[] energy =
        [
            new ("DachoraEnergyRefill", AreaId.Brinstar, new Position16<MapTiles>(9, 13)),
            new ("RedTowerRefill", AreaId.Brinstar, new Position16<MapTiles>(32, 19)),
            new ("KraidRefill", AreaId.Brinstar, new Position16<MapTiles>(54, 19)),
            new ("UpperNorfairRefill", AreaId.Norfair, new Position16<MapTiles>(20, 10)),
            new ("GoldenTorizoEnergyRefill", AreaId.Norfair, new Position16<MapTiles>(21, 16)),
            new ("MaridiaEnergyRefill", AreaId.Maridia, new Position16<MapTiles>(42, 7)),
            new ("TourianRecharge", AreaId.Tourian, new Position16<MapTiles>(11, 17))
        ];

        /// <summary>
        /// Tourian has no map-station rule, so a Tourian query for this kind yields nothing.
        /// </summary>
        private static readonly MapStationDiscoveryRule[] map =
        [
            new ("CrateriaMap", AreaId.Crateria, new Position16<MapTiles>(23, 8)),
            new ("GreenBrinstarMap", AreaId.Brinstar, new Position16<MapTiles>(5, 5)),
            new ("NorfairMap", AreaId.Norfair, new Position16<MapTiles>(9, 5)),
            new ("WreckedShipMap", AreaId.WreckedShip, new Position16<MapTiles>(13, 20)),
            new ("MaridiaMap", AreaId.Maridia, new Position16<MapTiles>(17, 18))
        ];

        /// <summary>
        /// The field keyword backs this property, so the table is created on the first read and the
        /// same instance is returned afterwards.
        /// </summary>
        private static IdentityTable<MapStationKind, MapStationDiscoveryRule[]> RulesByKind =>
            field ??= new IdentityTable<MapStationKind, MapStationDiscoveryRule[]>(new Dictionary<MapStationKind, MapStationDiscoveryRule[]>
            {
                [MapStationKind.Missile] = missile,
                [MapStationKind.Energy] = energy,
                [MapStationKind.Map] = map
            });

        /// <summary>
        /// Get(Brinstar, Energy) yields DachoraEnergyRefill, RedTowerRefill and KraidRefill in that
        /// order. Get(Crateria, Missile) yields an empty sequence. Filtering is deferred until the
        /// result is enumerated.
        /// </summary>
        public static IEnumerable<MapStationDiscoveryRule> Get(AreaId area, MapStationKind kind) =>
            RulesByKind[kind].Where(rule => rule.Area == area);
    }
}
