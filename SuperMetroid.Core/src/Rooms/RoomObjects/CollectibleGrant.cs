using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// Describes what a <see cref="PickupItemTile"/> - or any other object that hands the
/// player a new item - actually gives them. Using a closed set of records rather than an
/// open "do this to the player" delegate means an object's reward is always inspectable
/// data: the room viewer can draw a tank as a red/orange tank, the part graph can take the
/// new capacity into account, and a world can serialise what an item gives.
/// </summary>
/// <remarks>
/// <para>
/// Granting an item adds capacity. A tank raises the maximum of the matching resource by
/// that resource's own per-tank amount; it never grants two tanks.
/// </para>
/// </remarks>
internal abstract partial record CollectibleGrant
{
    /// <summary>
    /// Tank grants add again on every call, so applying the same grant twice raises capacity twice;
    /// flag grants are unchanged by a repeat.
    /// </summary>
    internal abstract void Apply(IRoomSamus samus);

    /// <summary>
    /// Private protected keeps the set closed: only records derived inside this assembly can be
    /// rewards, so every grant is one of the kinds below.
    /// </summary>
    private protected CollectibleGrant()
    {
    }

    /// <summary>
    /// Gives the player one more energy tank: maximum energy rises by
    /// <paramref name="energy"/> and current energy is refilled to the new maximum.
    /// </summary>
    internal static CollectibleGrant EnergyTank(int energy) => new EnergyTankGrant(energy);

    /// <summary>
    /// Gives the player one reserve tank, raising the maximum reserve energy by
    /// <paramref name="energy"/>. The reserve tank is a separate pool with its own behaviour - it has
    /// a <see cref="IRoomSamus.ReserveTankMode"/> - and the first reserve tank switches that mode
    /// to auto.
    /// </summary>
    internal static CollectibleGrant ReserveTank(int energy) => new ReserveTankGrant(energy);

    /// <summary>
    /// Gives one more missile tank: maximum missiles and current missiles both rise by
    /// <paramref name="missiles"/>.
    /// </summary>
    internal static CollectibleGrant MissileTank(int missiles) => new MissileTankGrant(missiles);

    /// <summary>
    /// Gives one more super missile tank: maximum super missiles and current super missiles
    /// both rise by <paramref name="superMissiles"/>.
    /// </summary>
    internal static CollectibleGrant SuperMissileTank(int superMissiles) => new SuperMissileTankGrant(superMissiles);

    /// <summary>
    /// Gives one more power bomb tank: maximum power bombs and current power bombs both rise
    /// by <paramref name="powerBombs"/>.
    /// </summary>
    internal static CollectibleGrant PowerBombTank(int powerBombs) => new PowerBombTankGrant(powerBombs);

    /// <summary>
    /// Hands the player one piece of equipment (the bomb, the spring ball or
    /// the hi-jump), setting both the equipped and the collected bit.
    /// </summary>
    internal static CollectibleGrant Equipment(SamusEquipmentFlags item) => new EquipmentGrant(item);

    /// <summary>
    /// Hands the player a suit or pair of boots: <paramref name="suit"/> is set
    /// equipped and collected, and any existing beam charge is discarded.
    /// </summary>
    internal static CollectibleGrant Suit(SamusEquipmentFlags suit) => new SuitGrant(suit);

    /// <summary>
    /// Hands the player a beam: <paramref name="beam"/> is set both
    /// equipped and collected, and <paramref name="switchesOff"/> are cleared from the
    /// equipped set, for beams that cannot be equipped together with the new one.
    /// </summary>
    internal static CollectibleGrant Beam(SamusBeamFlags beam, SamusBeamFlags switchesOff) => new BeamGrant(beam, switchesOff);

    private sealed partial record EnergyTankGrant(int Energy) : CollectibleGrant
    {
        internal override void Apply(IRoomSamus samus)
        {
            Ensure.NotNull(samus);
            samus.MaxHealth += Energy;
            // Refill after raising the maximum so health reaches the new cap. With a maximum of 99
            // and a 100-point tank, both maximum and health become 199.
            samus.Health = samus.MaxHealth;
        }
    }

    private sealed partial record ReserveTankGrant(int Energy) : CollectibleGrant
    {
        internal override void Apply(IRoomSamus samus)
        {
            Ensure.NotNull(samus);
            samus.MaxReserveEnergy += Energy;
            // Only a None mode is changed, so later reserve tanks leave whatever mode is already
            // set.
            if (samus.ReserveTankMode == ReserveTankMode.None)
            {
                // First reserve tank: the reserve mode becomes auto.
                samus.ReserveTankMode = ReserveTankMode.Auto;
            }
        }
    }

    private sealed partial record MissileTankGrant(int Missiles) : CollectibleGrant
    {
        internal override void Apply(IRoomSamus samus)
        {
            Ensure.NotNull(samus);
            samus.MaxMissiles += Missiles;
            // Current stock rises by the tank amount rather than refilling to the maximum. With 5
            // of 10 missiles and a 5-missile tank, the result is 10 of 15.
            samus.Missiles += Missiles;
        }
    }

    private sealed partial record SuperMissileTankGrant(int SuperMissiles) : CollectibleGrant
    {
        internal override void Apply(IRoomSamus samus)
        {
            Ensure.NotNull(samus);
            samus.MaxSuperMissiles += SuperMissiles;
            samus.SuperMissiles += SuperMissiles;
        }
    }

    private sealed partial record PowerBombTankGrant(int PowerBombs) : CollectibleGrant
    {
        internal override void Apply(IRoomSamus samus)
        {
            Ensure.NotNull(samus);
            samus.MaxPowerBombs += PowerBombs;
            samus.PowerBombs += PowerBombs;
        }
    }

    private sealed partial record EquipmentGrant(SamusEquipmentFlags Item) : CollectibleGrant
    {
        internal override void Apply(IRoomSamus samus)
        {
            Ensure.NotNull(samus);
            // OR-ing keeps every other bit, and an item already held stays set.
            samus.EquippedItems |= Item;
            samus.CollectedItems |= Item;
        }
    }

    private sealed partial record SuitGrant(SamusEquipmentFlags Equipped) : CollectibleGrant
    {
        internal override void Apply(IRoomSamus samus)
        {
            Ensure.NotNull(samus);
            samus.EquippedItems |= Equipped;
            samus.CollectedItems |= Equipped;
            // Beam charge is discarded only after the suit bits are set.
            samus.ClearBeamCharge();
        }
    }

    private sealed partial record BeamGrant(SamusBeamFlags Collected, SamusBeamFlags SwitchesOff) : CollectibleGrant
    {
        internal override void Apply(IRoomSamus samus)
        {
            Ensure.NotNull(samus);
            samus.CollectedBeams |= Collected;
            samus.EquippedBeams |= Collected;
            // Clearing runs after the set, so a beam present in both masks ends up collected but
            // not equipped.
            samus.EquippedBeams &= ~SwitchesOff;
        }
    }
}
