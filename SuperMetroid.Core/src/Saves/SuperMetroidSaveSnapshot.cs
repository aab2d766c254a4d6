namespace SuperMetroid.Core.Saves;

using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;

/// <summary>
/// The value object for one game's save.
/// </summary>
public sealed partial record SuperMetroidSaveSnapshot : IStateGraphNode
{
    public required ControllerBindings ControllerBindings { get; init; }
    public required bool MoonwalkEnabled { get; init; }
    public required bool IconCancelEnabled { get; init; }
    public required TextLanguage Language { get; init; }
    /// <summary>Every tank, beam, suit, and ability.</summary>
    public required SamusInventory Inventory { get; init; }
    public required HudItem HudItem { get; init; }
    /// <summary>
    /// Read from the context, not from the shared game state.
    /// </summary>
    public required GameClockReading GameTime { get; init; }
    /// <summary>The boot screen selection the next start follows.</summary>
    public required SaveStartupRoute StartupRoute { get; init; }
    /// <summary>The restore station captured by the context.</summary>
    public required LoadStation Checkpoint { get; init; }
    /// <summary>The persistent progress, copied at capture.</summary>
    public required PersistentProgress Progress { get; init; }

    /// <summary>
    /// Captures the save from Samus's state, the shared game state, and the context. The controller bindings must be a
    /// unique permutation, the context must name a checkpoint, and the progress is copied.
    /// </summary>
    public static SuperMetroidSaveSnapshot Capture(SamusState samus, SharedGameState system, SaveSnapshotContext context)
    {
        // Both arguments are checked before any member is read, so a null fails with its own name
        // instead of a null dereference inside the initializer.
        Ensure.NotNull(samus, nameof(samus));
        Ensure.NotNull(system, nameof(system));

        // Initializers run in written order, so a duplicate binding throws before the checkpoint
        // is checked, and either failure leaves no snapshot behind.
        return new SuperMetroidSaveSnapshot
        {
            ControllerBindings = context.ControllerBindings.RequireUniquePermutation(),
            MoonwalkEnabled = context.MoonwalkEnabled,
            IconCancelEnabled = context.IconCancelEnabled,
            Inventory = samus.Inventory,
            HudItem = samus.SelectedHudItem,
            Language = context.Language,
            GameTime = context.GameTime,
            StartupRoute = system.SavedStartupRoute,
            Checkpoint = Ensure.NotNull(context.Checkpoint, "context.Checkpoint"),
            Progress = system.Progress.Copy(),
        };
    }
}
