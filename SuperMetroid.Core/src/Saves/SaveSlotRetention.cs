/*
 * Builds a SuperMetroidSaveSlot for a chosen slot from a save snapshot. Controller bindings, every
 * inventory count, the checkpoint and progress each pass a check first; game time, startup route
 * and option flags are copied unchanged.
 */
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Saves;

internal static partial class SaveSlotRetention
{
    internal static SuperMetroidSaveSlot Retain(SuperMetroidSaveSnapshot snapshot, SaveSlot slot, IAreaMapSource maps)
    {
        Ensure.NotNull(snapshot, nameof(snapshot));
        var bindings = snapshot.ControllerBindings.RequireUniquePermutation();
        var inventory = Kept(snapshot.Inventory);
        HudItem hud = snapshot.HudItem;
        // The checkpoint is checked on its own, under its own path name, because a snapshot that
        // is present may still lack a checkpoint.
        LoadStation checkpoint = Ensure.NotNull(snapshot.Checkpoint, "snapshot.Checkpoint");
        // The map source is used only here, passed with the progress to
        // ExploredMapStorage.Retained.
        PersistentProgress progress = ExploredMapStorage.Retained(snapshot.Progress, maps);
        return new SuperMetroidSaveSlot(slot, inventory, hud, snapshot.GameTime, progress, snapshot.StartupRoute, checkpoint)
        {
            ControllerBindings = bindings,
            MoonwalkEnabled = snapshot.MoonwalkEnabled,
            IconCancelEnabled = snapshot.IconCancelEnabled,
            Language = snapshot.Language
        };
    }

    private static SamusInventory Kept(SamusInventory inventory)
    {
        // The with expression copies every other inventory field, and each of the ten resource
        // counts is replaced by the value Kept returns.
        SamusInventory retained = inventory with
        {
            Health = Kept(inventory.Health),
            MaxHealth = Kept(inventory.MaxHealth),
            Missiles = Kept(inventory.Missiles),
            MaxMissiles = Kept(inventory.MaxMissiles),
            SuperMissiles = Kept(inventory.SuperMissiles),
            MaxSuperMissiles = Kept(inventory.MaxSuperMissiles),
            PowerBombs = Kept(inventory.PowerBombs),
            MaxPowerBombs = Kept(inventory.MaxPowerBombs),
            MaxReserveEnergy = Kept(inventory.MaxReserveEnergy),
            ReserveEnergy = Kept(inventory.ReserveEnergy),
        };
        return retained;
    }

    private static int Kept(int quantity) =>
        Compatibility.CountsRunBelowZero.Require(quantity);
}
