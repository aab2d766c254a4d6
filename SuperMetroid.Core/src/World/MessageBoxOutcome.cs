using SuperMetroid.Core.Enemies.Gunship;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.World;

/// <summary>
/// Ordered player choice captured by a message-box event.
/// </summary>
internal abstract partial record MessageBoxOutcome
{
    /// <summary>
    /// Private so that only types nested in MessageBoxOutcome can derive from it. That keeps the
    /// outcomes a closed set, so adding one means nesting a new record here.
    /// </summary>
    private MessageBoxOutcome()
    {
    }

    /// <summary>
    /// Gunship save-prompt answer.
    /// </summary>
    internal sealed partial record GunshipSaveAnswer(GunshipSavePrompt Prompt) : MessageBoxOutcome;

    /// <summary>
    /// Save-station Save-vs-Cancel answer.
    /// </summary>
    internal sealed partial record SaveConfirmation(SaveStationActivation Station) : MessageBoxOutcome;

    /// <summary>
    /// Save-completion modal acknowledgement.
    /// </summary>
    internal sealed partial record SaveCompletion(SaveStationActivation Station) : MessageBoxOutcome;

    /// <summary>
    /// Suit-transformation modal acknowledgement.
    /// </summary>
    internal sealed partial record SuitTransformation(SamusSuitPickupKind Suit) : MessageBoxOutcome;
}
