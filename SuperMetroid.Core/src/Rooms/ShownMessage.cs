using SuperMetroid.Core.Input;

namespace SuperMetroid.Core.Rooms;

/// <summary>
/// One gameplay message shown during the current play session, in the shape that determines
/// the QA frame that proves it.
/// </summary>
/// <remarks>
/// <para>
/// The message alone is the wrong identity. A save initialization question has two outcomes,
/// and the outcome — Yes or No — is set by two different inputs. If
/// this value carried only the <see cref="GameplayMessageId"/>, a frame captured after Yes
/// and a frame captured after No would report the same name, and the Yes branch would never
/// be proven. <see cref="Button"/> and <see cref="Choice"/> are what make the proof say which
/// outcome was exercised. Each is null where the shape of that kind of message has nothing
/// there to say.
/// </para>
/// </remarks>
public readonly partial record struct ShownMessage(
    GameplayMessageId    Message,
    ControllerButton?    Button,
    SaveChoice?          Choice) : IStateGraphNode
{
    /// <summary>
    /// The shown message as a QA frame name — the machine vocabulary, not prose: the
    /// installed message key, then the button qualifier, then the choice qualifier.
    /// </summary>
    public string FrameName =>
        GameplayMessageIdKeys.Installed.Of(Message) + ButtonName + ChoiceName;

    /// <summary>
    /// A null button adds no qualifier, but ControllerButton.None adds ".Unbound", so a frame
    /// captured with no button bound never shares a name with one that has no button at all.
    /// </summary>
    private string ButtonName => Button is { } button and not ControllerButton.None
        ? "." + ControllerButtonKeys.Installed.Of(button)
        : Button is null ? "" : ".Unbound";

    /// <summary>
    /// Only defined choices get a suffix; any other SaveChoice value throws rather than yield a
    /// name that would match the no-choice frame.
    /// </summary>
    private string ChoiceName => Choice switch
    {
        SaveChoice.Yes => ".Yes",
        SaveChoice.No  => ".No",
        null           => "",
        _              => throw new InvalidOperationException(
            $"Undefined {nameof(SaveChoice)} {Choice}.")
        };

}
