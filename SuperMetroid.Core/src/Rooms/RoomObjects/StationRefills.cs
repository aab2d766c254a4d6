/*
 * Extension methods that check and apply a station refill on Samus: IsFull compares the current
 * value with its maximum, and Fill raises it to that maximum through a lookup of actions keyed by
 * refill kind.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

[StateGraph]
internal static partial class StationRefills
{
    internal static bool IsFull(this StationRefill refill, IRoomSamus samus)
    {
        Ensure.NotNull(samus);

        // Any refill other than Energy or Missiles throws instead of answering false.
        return refill switch
        {
            StationRefill.Energy => samus.Health == samus.MaxHealth,
            StationRefill.Missiles => samus.Missiles == samus.MaxMissiles,
            _ => throw new InvalidOperationException($"Undefined {nameof(StationRefill)} {refill}.")
        };
    }

    static IdentityTable<StationRefill, Action<IRoomSamus>> s_FillForStationRefill;

    static IdentityTable<StationRefill, Action<IRoomSamus>> FillForStationRefill
    {
        get
        {
            // Built on first use, then reused from the field.
            return s_FillForStationRefill ??= new(new Dictionary<StationRefill, Action<IRoomSamus>>
            {
                [StationRefill.Energy] = samus => samus.Health = samus.MaxHealth,
                [StationRefill.Missiles] = samus => samus.Missiles = samus.MaxMissiles
            });
        }
    }

    internal static void Fill(this StationRefill refill, IRoomSamus samus)
    {
        Ensure.NotNull(samus);

        FillForStationRefill[refill](samus);
    }
}
