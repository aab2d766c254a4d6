using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.BossBodies;

/// <summary>
/// A multi-part boss body's sheets, drawn back to front in the owner's draw order. Nothing is shown
/// until the owner shows a part's frame.
/// </summary>
internal sealed partial class BossBodyParts : IStateGraphNode
{
    private readonly BossBodyOwner owner;
    private readonly ImmutableArray<EnemyDefinitionId> parts;
    /// <summary>
    /// Keyed by part. Publishing follows the owner's draw order, not the order parts were shown.
    /// </summary>
    private readonly Dictionary<EnemyDefinitionId, BossBodyFrame> frames = [];
    private readonly Dictionary<EnemyDefinitionId, EnemyFrameId> selections = [];
    private int? shownAbove;
    private BossBodyLayer? published;

    public BossBodyParts(BossBodyOwner owner)
    {
        // Owners without a draw order throw here and never get a parts instance.
        if (!BossBodyPartDefinitions.DrawOrders.TryGetValue(owner, out ImmutableArray<EnemyDefinitionId> parts))
        {
            throw new InvalidOperationException($"{owner} draws its own body; it shows no parts' frames.");
        }

        this.parts = parts;
        this.owner = owner;
    }

    /// <summary>Shown by default; a body built hidden stays hidden until revealed.</summary>
    internal bool IsShown { get; set; } = true;

    /// <summary>A body built hidden, shown once revealed.</summary>
    public static BossBodyParts Hidden(BossBodyOwner owner) =>
        new(owner) { IsShown = false };

    public void Reveal() => IsShown = true;

    public void Show(EnemyDefinitionId part, BossBodyFrame frame)
    {
        frames[Drawn(part)] = Ensure.NotNull(frame);
        // A newly shown frame drops any cut, and the cached layer is rebuilt on the next Publish.
        shownAbove = null;
        published = null;
    }

    /// <summary>
    /// One of the body's sheets at its selected image; showing a part again replaces its frame and
    /// its selection.
    /// </summary>
    public void ShowSelected(EnemyDefinitionId part, EnemyFrameId selected, BossBodyFrame frame)
    {
        // Show validates the part first, so an unknown part throws before any selection is
        // recorded.
        Show(part, frame);
        selections[Drawn(part)] = selected;
    }

    /// <summary>Whether the body's sheet stands at the given image — no graphic shows one by default.</summary>
    public bool ShowsSelected(EnemyDefinitionId part, EnemyFrameId selected) =>
        selections.TryGetValue(Drawn(part), out EnemyFrameId shown) && shown == selected;

    private EnemyDefinitionId Drawn(EnemyDefinitionId part)
    {
        if (!parts.Contains(part))
        {
            throw new InvalidOperationException($"{part} is not a part {owner} draws on its body.");
        }

        return part;
    }

    /// <summary>Nothing showing.</summary>
    public void Clear()
    {
        // Selections are kept, so ShowsSelected still reports them after Clear.
        frames.Clear();
        shownAbove = null;
        published = null;
    }

    public void ShowAbove(int top)
    {
        // Only a smaller top takes effect. For example, 56 then 80 keeps 56 until the next Show or
        // Clear.
        if (shownAbove is int existing && existing <= top)
        {
            return;
        }

        shownAbove = top;
        published = null;
    }

    /// <summary>The body the shown parts make, in draw order.</summary>
    internal BossBodyLayer Publish() =>
        published ??= new BossBodyLayer([..parts.Where(frames.ContainsKey).Select(part => frames[part])], shownAbove);
}
