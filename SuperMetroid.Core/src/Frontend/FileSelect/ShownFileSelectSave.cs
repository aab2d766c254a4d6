/*
 * Holds the health, maximum health, hours and minutes one file select slot shows, built from a
 * save slot by Of with time capped so the page can draw each as two digits.
 */
using System;
using SuperMetroid.Core.Saves;

namespace SuperMetroid.Core.Frontend.FileSelect;

internal sealed partial record ShownFileSelectSave : IStateGraphNode
{
    internal ShownFileSelectSave(int health, int maxHealth, int hours, int minutes)
    {
        Health = health;
        MaxHealth = maxHealth;
        Hours = hours;
        Minutes = minutes;
    }

    /// <summary>
    /// Health and MaxHealth are copied uncapped; the page shows whole hundreds as tanks.
    /// </summary>
    public int Health { get; init; }
    public int MaxHealth { get; init; }
    public int Hours { get; init; }
    public int Minutes { get; init; }

    internal static ShownFileSelectSave Of(SuperMetroidSaveSlot slot)
    {
        Ensure.NotNull(slot, nameof(slot));
        // Hours and minutes are capped at 99 so each fits two digit glyphs; 123 hours shows as 99.
        return new(slot.Inventory.Health, slot.Inventory.MaxHealth, Math.Min(slot.GameTime.Hours, 99), Math.Min(slot.GameTime.Minutes, 99));
    }
}
