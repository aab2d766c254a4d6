/*
 * Abstract room-background base whose private protected constructor restricts subclasses to this
 * assembly, with one shared Nothing instance.
 */
namespace SuperMetroid.Core.Gameplay;

[StateGraph]
[StateGraphCatalog(NamedField = nameof(Nothing))]
public abstract partial record ShownRoomBackground
{
    public static ShownRoomBackground Nothing { get; } = new NoRoomBackground();

    private protected ShownRoomBackground()
    {
    }
}
