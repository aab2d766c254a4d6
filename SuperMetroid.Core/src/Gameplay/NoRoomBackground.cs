/*
 * Represents the absent background; Map calls the mapping's Nothing case and passes it no data.
 */
namespace SuperMetroid.Core.Gameplay;

public sealed partial record NoRoomBackground : ShownRoomBackground
{
    internal NoRoomBackground()
    {
    }

    public override TResult Map<TResult>(IShownRoomBackgroundMapping<TResult> mapping)
    {
        return Ensure.NotNull(mapping, nameof(mapping)).Nothing();
    }
}
