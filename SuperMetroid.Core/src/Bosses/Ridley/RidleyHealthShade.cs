/*
 * Names a health shade by its key string, which ToString also returns.
 */
namespace SuperMetroid.Core.Bosses.Ridley;

public sealed partial class RidleyHealthShade : IStateGraphNode
{
    internal RidleyHealthShade(string key)
    {
        Key = key;
    }
    public string Key { get; }
    public override string ToString() => Key;
}
