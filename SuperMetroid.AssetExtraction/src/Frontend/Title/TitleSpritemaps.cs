/*
 * Maps title sprites and typed title cards to spritemap numbers, and checks whether any number is
 * shared.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Title;

namespace SuperMetroid.AssetExtraction.Frontend.Title;

[StateGraph]
[StateGraphEnum(typeof(TitleSprite))]
[StateGraph(typeof(TitleSprite), typeof(int))]
[StateGraph(typeof(TitleCardTyping), typeof(int))]
internal sealed partial record TitleSpritemaps(
    IReadOnlyDictionary<TitleSprite, int> Sprites,
    IReadOnlyDictionary<TitleCardTyping, int> Cards)
{
    /// <summary>
    /// Sprites {A:1, B:2} and Cards {c:2} give the set {1,2}, so 2 ≠ 3 and this is false.
    /// </summary>
    internal bool AllDistinct =>
        Spritemaps.Count == (Sprites.Count + Cards.Count);

    internal HashSet<int> Spritemaps =>
        [.. Sprites.Values.Concat(Cards.Values)];
}
