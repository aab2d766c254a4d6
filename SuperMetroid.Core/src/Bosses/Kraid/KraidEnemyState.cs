/*
 * Holds the running state of one Kraid fight, including a separate state object for each part
 * listed in KraidParts. The constructor gives every part state a back-reference to this object.
 * Health thresholds are computed from InitialHealth, so that value must be set before they are
 * read. The mouth-reopen counter moves between disarmed, armed and marked records, and only a
 * marked count can be spent. Each body visibility change replaces the KraidBodyShowing value with
 * a new one.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// Runtime bookkeeping for one Kraid fight: the ejection limit, health thresholds, damage flash,
/// head pose, body reveal and the mouth-reopen counter.
/// </summary>
public sealed partial class KraidEnemyState : IStateGraphNode
{
    internal KraidColours Colours { get; } = new();

    public HeldBossCountdown ThinkingWait { get; } = new();

    internal KraidParts Parts { get; }

    internal KraidBodyState BodyState { get; }

    internal KraidArmState ArmState { get; }

    internal KraidLintState TopLintState { get; }

    internal KraidLintState MiddleLintState { get; }

    internal KraidLintState BottomLintState { get; }

    internal KraidFootState FootState { get; }

    internal KraidNailState FirstNailState { get; }

    internal KraidNailState SecondNailState { get; }

    internal KraidLintState Lint(KraidLintPart part) => LintStates[part](this);

    static IdentityTable<KraidLintPart, Func<KraidEnemyState, KraidLintState>>? lintStates;

    /// <summary>
    /// The table is built on first use and then shared by all instances. Each entry reads the
    /// matching lint field from whichever instance is passed in, so one table serves every fight.
    /// </summary>
    static IdentityTable<KraidLintPart, Func<KraidEnemyState, KraidLintState>> LintStates => lintStates ??= new(new Dictionary<KraidLintPart, Func<KraidEnemyState, KraidLintState>>
    {
        [KraidLintPart.Top] = kraid => kraid.TopLintState,
        [KraidLintPart.Middle] = kraid => kraid.MiddleLintState,
        [KraidLintPart.Bottom] = kraid => kraid.BottomLintState,
    });

    /// <summary>
    /// Any value other than First resolves to the second nail.
    /// </summary>
    internal KraidNailState Nail(KraidNailPart part) => part switch
    {
        KraidNailPart.First => FirstNailState,
        _ => SecondNailState,
    };

    internal IEnumerable<KraidLintState> Lints =>
    [
        TopLintState,
        MiddleLintState,
        BottomLintState,
    ];

    internal IEnumerable<KraidNailState> Nails =>
    [
        FirstNailState,
        SecondNailState,
    ];

    public int EjectionLimitY { get; internal set; }

    /// <summary>
    /// The count is zero while disarmed, because DisarmedReopens passes 0 to the base record.
    /// </summary>
    public int PendingMouthReopens => mouthReopens.Left;

    public int InitialHealth { get; internal set; }

    /// <summary>
    /// HealthEighths(7) returns seven eighths of InitialHealth, as computed by
    /// KraidHealthThresholds.Eighths.
    /// </summary>
    internal int HealthEighths(int eighths) => KraidHealthThresholds.Eighths(InitialHealth, eighths);

    internal int SevenEighthsHealth => HealthEighths(7);

    internal int HalfHealth => HealthEighths(4);

    public int WalkTargetX { get; internal set; }

    public bool ShowsBodyLayer { get; internal set; }

    internal AnimationPlayer<KraidHurtFlashSegment, KraidHurtFlashShade, NoAnimationCue> HurtFlash { get; private set; } = KraidHurtFlashAnimations.Resting();

    internal KraidHeadFrame? DisplayedHeadFrame { get; set; }

    internal KraidBodyShowing Body { get; set; } = KraidBodyShowing.Hidden;

    internal KraidBodyAppearance BodyAppearance => Body.Appearance;

    internal HeldBossCountdown HeadHold { get; } = new();

    internal void InitializeBodyLayer()
    {
        // The body starts readied at the behind-sprites depth, with the body layer flag switched
        // on.
        this.Body = new KraidBodyShowing.Readied(Enemies.BossBodies.BossBodyDepth.BehindSprites);
        this.ShowsBodyLayer = true;
    }

    public BossCountdown SinkRumbleWait { get; } = new();

    internal KraidEnemyState(KraidParts parts)
    {
        this.Parts = Ensure.NotNull(parts);
        this.BodyState = new(this, parts.Body);
        this.ArmState = new(this, parts.Arm);
        this.TopLintState = new(this, parts.TopLint);
        this.MiddleLintState = new(this, parts.MiddleLint);
        this.BottomLintState = new(this, parts.BottomLint);
        this.FootState = new(this, parts.Foot);
        // Each nail state receives its own part first and the other nail's part second.
        this.FirstNailState = new(this, parts.FirstNail, parts.SecondNail);
        this.SecondNailState = new(this, parts.SecondNail, parts.FirstNail);
    }

    internal void StartHurtFlash()
    {
        HurtFlash = KraidHurtFlashAnimations.Starting();
    }

    internal void SettleHurtFlash()
    {
        HurtFlash = KraidHurtFlashAnimations.Resting();
    }

    internal void ShowHeadPose(AnimationShown<KraidHeadSegment, KraidHeadFrame>.Frame shown)
    {
        // The hold is set to the frame's duration, so the pose stays on screen that long.
        HeadHold.LastFor(shown.Duration);
        DisplayedHeadFrame = shown.Shown;
    }

    internal void HoldHeadUntilRise()
    {
        HeadHold.LastFor(KraidArenaDefinitions.RiseHeadDelayUpdates);
    }

    internal void HoldClosedMouth()
    {
        HeadHold.LastFor(KraidArenaDefinitions.MouthClosedHeadDelayUpdates);
    }

    internal void ArmMouthReopens()
    {
        // Re-arming resets the count to three in every case. A marked counter stays marked; a
        // disarmed or armed counter becomes armed.
        this.mouthReopens = mouthReopens is MarkedReopens
            ? new MarkedReopens(ArmedMouthReopens)
            : new ArmedReopens(ArmedMouthReopens);
    }

    internal void MarkMouthReopen()
    {
        // Only an armed counter becomes marked, and it keeps its count. A disarmed or already
        // marked counter is left as it is.
        this.mouthReopens = mouthReopens is ArmedReopens armed
            ? new MarkedReopens(armed.Left)
            : this.mouthReopens;
    }

    internal bool SpendMouthReopenAsMouthCloses()
    {
        // Worked example: after arming and marking, Left is 3. The first close returns true and
        // leaves 2, and the second returns true and leaves 1. The third close fails the Left > 1
        // test, so it disarms and returns false. An armed counter that was never marked disarms on
        // its first close.
        if (mouthReopens is MarkedReopens marked && mouthReopens.Left > 1)
        {
            this.mouthReopens = new MarkedReopens(marked.Left - 1);
            return true;
        }

        ClearMouthReactions();
        return false;
    }

    internal void ClearMouthReactions()
    {
        this.mouthReopens = DisarmedReopens.Instance;
    }

    /// <summary>
    /// Every fight starts with the shared disarmed instance.
    /// </summary>
    MouthReopens mouthReopens = DisarmedReopens.Instance;

    abstract partial record MouthReopens(int Left);

    sealed partial record DisarmedReopens : MouthReopens
    {
        internal static DisarmedReopens Instance { get; } = new();

        public DisarmedReopens() : base(0) { }
    }

    sealed partial record ArmedReopens(int Left) : MouthReopens(Left);

    sealed partial record MarkedReopens(int Left) : MouthReopens(Left);

    const int ArmedMouthReopens = 3;

    /// <summary>
    /// The Body transitions return new values, so each result must be assigned back to take effect.
    /// </summary>
    internal void ShowBody() =>
        Body = Body.Shown();

    internal void BringBodyInFront() =>
        Body = Body.InFront();

    internal void RedrawBodyForDeath() =>
        Body = Body.ShownBehindSprites();

    internal void HideBody() =>
        Body = KraidBodyShowing.Hidden;
}
