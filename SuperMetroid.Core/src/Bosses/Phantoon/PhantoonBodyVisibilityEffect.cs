namespace SuperMetroid.Core.Bosses.Phantoon;

public sealed partial class PhantoonBodyVisibilityEffect : IStateGraphNode
{
    private bool _ended;
    private const int MaximumPixelationBlockSize = 16;
    internal PhantoonBodyVisibility Visibility { get; set; }

    public PhantoonBodyVisibility DisplayedVisibility { get; private set; }

    public int DisplayedPixelationBlockSize { get; private set; } = 1;

    /// <summary>
    /// Visibility resets to Shown every step until the body is hidden for good. Translucency wins
    /// over any request. An unset request hides the body just like HideForGood, but only
    /// HideForGood sets the flag that keeps it hidden and skips later checks.
    /// </summary>
    public void Step(PhantoonEnemyState boss)
    {
        Ensure.NotNull(boss);
        if (_ended)
            return;
        Visibility = PhantoonBodyVisibility.Shown;
        if (boss.Translucent)
        {
            Visibility = PhantoonBodyVisibility.Translucent;
            return;
        }
        var request = boss.BodyVisibilityRequest;
        if (request == default ||
            request == PhantoonBodyVisibilityRequest.HideForGood)
        {
            Visibility = PhantoonBodyVisibility.Hidden;
            _ended = boss.BodyVisibilityRequest ==
                PhantoonBodyVisibilityRequest.HideForGood;
        }
    }

    public void LatchDisplay(int pixelationBlockSize = 1)
    {
        // Out-of-range sizes throw before anything is latched, so the previous display stays.
        if (pixelationBlockSize is < 1 or > MaximumPixelationBlockSize)
            throw new ArgumentOutOfRangeException(
                nameof(pixelationBlockSize),
                pixelationBlockSize,
                "Pixelation blocks are one through sixteen pixels.");
        DisplayedVisibility = Visibility;
        DisplayedPixelationBlockSize = pixelationBlockSize;
    }
}
