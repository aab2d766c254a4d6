/*
 * Applies the colour, fade, text and sprite changes of the credits roll and the post-credits
 * sequence to the screen, stage, artwork and sprite list passed in at construction. Setup and
 * start methods hand back the step objects that callers then advance: CreditsScroll,
 * PacedFadeSteps, WhiteWash, EndingLogo and EndingTypewriter. The reward reveal is a crossfade,
 * where StartRewardFade applies its first step and StepRewardFade reapplies it whenever a step is
 * taken. The remaining members save and restore all seven fields through the state graph in one
 * fixed order that writer, reader and field keys must share.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Core.Frontend.Ending;

internal sealed partial class EndingCreditsRoll : IStateGraphNode
{
    private readonly EndingInventorySnapshot inventory; private readonly TextLanguage language;
    private readonly EndingScreen screen; private readonly List<EndingSprite> sprites;
    private readonly EndingStage _stage; private readonly EndingArtwork _artwork;
    /// <summary>
    /// Created empty here. The restoring constructor replaces it with the saved instance instead.
    /// </summary>
    internal EndingShootingStars ShootingStars { get; } = new();
    internal EndingCreditsRoll(EndingInventorySnapshot inventory, TextLanguage language, EndingScreen screen, List<EndingSprite> sprites, EndingStage stage, EndingArtwork artwork) { this.inventory = inventory; this.language = language; this.screen = screen; this.sprites = sprites; _stage = stage; _artwork = artwork; }
    /// <summary>
    /// Resets colour effects and credits colours, empties the post-credits text and the sprite
    /// list, and then shows the screen at full brightness before returning a fresh scroll.
    /// </summary>
    internal CreditsScroll SetupCredits() { _stage.ResetColourEffects(); _artwork.ShowCreditsColours(); _artwork.PostCreditsText.Clear(); sprites.Clear(); _stage.Fade.Show(DisplayBrightness.Full); return new(); }
    /// <summary>
    /// Loads the post-credits colours while the screen is black, so the load itself stays out of
    /// view.
    /// </summary>
    internal void SetupPostCreditsBlank() { _stage.LoadColours(EndingColourLoad.PostCredits); _stage.Fade.Show(DisplayBrightness.Black); }
    internal void ShowRewardCopyright() => _artwork.PostCreditsText.ShowNextPanel();
    internal bool RewardCopyrightShown => _artwork.PostCreditsText.Panel == EndingPostCreditsPanel.Copyright;
    internal void FadeWaitingBackdrop(int step) => screen.Colours.Fade(EndingFade.WaitingBackdrop, step);
    /// <summary>
    /// Rewards without a crossfading reveal are left untouched. Otherwise the waiting backdrop
    /// fades by 32 minus the steps taken while each reveal fade gets the steps taken. For example,
    /// 8 steps gives the backdrop 24 and each reveal fade 8.
    /// </summary>
    private void ShowRewardFade(PacedFadeSteps fade) { var reward = EndingRewardDefinitions.Rewards[_stage.EndingReward];
        if (!EndingRewardCast.CrossfadesReveal(_stage.EndingReward)) return;
        int remaining = fade.Taken; FadeWaitingBackdrop(32 - remaining); foreach (var f in reward.RevealFades) screen.Colours.Fade(f, remaining); }
    /// <summary>
    /// The first step is applied at once, so the crossfade's starting colours show before any step
    /// is taken.
    /// </summary>
    internal PacedFadeSteps StartRewardFade() { var fade = new PacedFadeSteps(32, 4, 4); ShowRewardFade(fade); return fade; }
    /// <summary>
    /// Null fades are rejected by Ensure.NotNull, and colours are redrawn only when
    /// AdvanceTakingStep reports that a step was taken.
    /// </summary>
    internal void StepRewardFade(PacedFadeSteps fade) { if (Ensure.NotNull(fade, nameof(fade)).AdvanceTakingStep()) ShowRewardFade(fade); }
    internal WhiteWash BeginPostCreditsWhiteFlash()
    {
        // Loads the restored-shot colours, sets the text drop to 0 and moves to the next text
        // panel before the full white wash is returned.
        _stage.LoadColours(EndingColourLoad.RestoredShot);
        _artwork.PostCreditsText.Drop = 0; _artwork.PostCreditsText.ShowNextPanel(); return WhiteWash.FullWhite(1, 1);
    }
    /// <summary>
    /// The logo receives StartLogoLandingColourEffect as a callback. That method is also registered
    /// by name below so the state graph can restore the delegate.
    /// </summary>
    internal EndingLogo FinishPostCreditsWhiteFlash() { sprites.Clear(); return new(_stage, StartLogoLandingColourEffect); }
    private void StartLogoLandingColourEffect() => _stage.ColourEffects.StartScreen(ColourEffectId.PostCreditsSuperMetroidIcon);
    internal EndingTypewriter StartItemPercentage() => _artwork.PostCreditsText.StartItemPercentage(TypewriterSetup());
    internal EndingTypewriter StartFinalMessage() => _artwork.PostCreditsText.StartFinalMessage(TypewriterSetup());
    /// <summary>
    /// Both typewriters share one setup with this roll's inventory snapshot, language and ending
    /// text.
    /// </summary>
    private EndingTypewriterSetup TypewriterSetup() => new() { Inventory = inventory, Language = language, Text = _artwork.EndingText };
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll(IStateGraphWriter __writer) => __StateWriteOwn_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll(__writer);
    /// <summary>
    /// Writes all seven fields in the same order the restoring constructor reads them, each
    /// preceded by its field key.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll(IStateGraphWriter __writer) { __writer.Fields(7);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll_0); __writer.WriteValue<EndingInventorySnapshot>(inventory);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll_1); __writer.WriteEnum<TextLanguage>(language);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll_2); __writer.Write(screen);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll_3); __writer.Write(sprites);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll_4); __writer.Write(_stage);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll_5); __writer.Write(_artwork);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll_6); __writer.Write(ShootingStars); }
    /// <summary>
    /// Visits only the five reference-held members; inventory and language are written as a value
    /// and an enum, not as child nodes.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll(IStateGraphVisitor __visitor) {
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll_2, screen); __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll_3, sprites);
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll_4, _stage); __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll_5, _artwork);
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll_6, ShootingStars); }
    private void __StateVisit_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll(IStateGraphVisitor __visitor) => __StateVisitOwn_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll(__visitor);
    /// <summary>
    /// Announces the new instance to the reader before reading any field, then reads the seven
    /// fields in write order.
    /// </summary>
    [SetsRequiredMembers] private EndingCreditsRoll(IStateGraphReader __reader, StateGraphRestore __restore) { __reader.Created(this); __reader.Fields(7);
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll_0); inventory = __reader.Read<EndingInventorySnapshot>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll_1); language = __reader.ReadEnum<TextLanguage>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll_2); screen = __reader.Read<EndingScreen>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll_3); sprites = __reader.Read<List<EndingSprite>>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll_4); _stage = __reader.Read<EndingStage>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll_5); _artwork = __reader.Read<EndingArtwork>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll_6); ShootingStars = __reader.Read<EndingShootingStars>(); }
    /// <summary>
    /// Stops when Begin returns false. Otherwise it registers the node's writer, reader and
    /// visitor, then the types and the callback they rely on.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry); internal static void __StateRegister(IStateGraphRegistry __registry) { if (!__registry.Begin(typeof(EndingCreditsRoll))) { return; }
        __registry.Node<EndingCreditsRoll>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingCreditsRoll"),
            new System.Action<IStateGraphWriter, EndingCreditsRoll>((__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll(__writer)),
            new System.Func<IStateGraphReader, EndingCreditsRoll>(__reader => new EndingCreditsRoll(__reader, default)),
            new System.Action<EndingCreditsRoll, IStateGraphVisitor>((__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll(__visitor)),
            null);
        __registry.Enum<TextLanguage>(new StateGraphName("SuperMetroid.Core.Progression.TextLanguage"), false); __registry.List<EndingSprite>();
        // Maps the method name back to a delegate bound to the roll, or to null when the target is
        // not an EndingCreditsRoll.
        __registry.Method<System.Action>("SuperMetroid.Core.Frontend.Ending.EndingCreditsRoll::StartLogoLandingColourEffect()", new System.Func<object, System.Action?>(__target => __target is EndingCreditsRoll roll ? new System.Action(roll.StartLogoLandingColourEffect) : null)); }
    /// <summary>
    /// These keys name each field by type and member; their order matches the write and read order.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll_0 = new("SuperMetroid.Core.Frontend.Ending.EndingCreditsRoll", "inventory");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll_1 = new("SuperMetroid.Core.Frontend.Ending.EndingCreditsRoll", "language");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll_2 = new("SuperMetroid.Core.Frontend.Ending.EndingCreditsRoll", "screen");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll_3 = new("SuperMetroid.Core.Frontend.Ending.EndingCreditsRoll", "sprites");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll_4 = new("SuperMetroid.Core.Frontend.Ending.EndingCreditsRoll", "_stage");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll_5 = new("SuperMetroid.Core.Frontend.Ending.EndingCreditsRoll", "_artwork");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsRoll_6 = new("SuperMetroid.Core.Frontend.Ending.EndingCreditsRoll", "ShootingStars");
}
