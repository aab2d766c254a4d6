/*
 * Runs a small per-page subtitle state machine that is only active when Japanese text is selected.
 * BeginPage records the page in its first stage, and each Step call dispatches on the stored stage
 * through a table of actions that move it on or clear it. FinishPage decides whether a page may go
 * straight to its input wait. For pages that await a second subtitle, it parks the machine until a
 * newly pressed button arrives. That press starts a hold of SecondSubtitleHoldFrames, which
 * HoldInputWait counts down, and hands the page to the caller's startInputWait callback. The
 * showing, Language and inputWaitHold fields are written and restored in that same order by the
 * state-graph members.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// Japanese subtitle timing for the intro pages: when a page's first subtitle appears,
/// and the wait on the second subtitle, which decides when the player may advance.
/// </summary>
internal sealed partial class IntroJapaneseSubtitles : IStateGraphNode
{
    /// <summary>
    /// The length passed to UpdateCountdown.Lasting when the player presses a button during
    /// AwaitSecondSubtitleInput.
    /// </summary>
    public const int SecondSubtitleHoldFrames = 60;

    /// <summary>
    /// The two-part subtitle timeline for a page's Japanese track.
    /// </summary>
    private enum SubtitleStage
    {
        /// <summary>Nothing has been shown for the page yet; the first stage shows the initial subtitle.</summary>
        ShowFirstSubtitle,

        /// <summary>Erase the first subtitle.</summary>
        FinishFirstSubtitle,

        /// <summary>Wait for any player input before the input wait starts.</summary>
        AwaitSecondSubtitleInput,

        /// <summary>Clear the subtitle and start the input wait.</summary>
        StartInputWait,
    }

    private readonly partial struct ShowingSubtitle : IStateGraphNode, IEquatable<ShowingSubtitle>
    {
        public ShowingSubtitle(IntroNarrationPageId Page, SubtitleStage Stage)
        {
            this.Page = Page;
            this.Stage = Stage;
        }

        public IntroNarrationPageId Page { get; init; }

        public SubtitleStage Stage { get; init; }

        /// <summary>
        /// Writes each value twice: first under the constructor-argument field names in
        /// parentheses, then under the plain member names through the own-fields writer.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles_ShowingSubtitle(IStateGraphWriter __writer)
        {
            __writer.Fields(2);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles_ShowingSubtitle_0);
            __writer.WriteEnum(Page);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles_ShowingSubtitle_1);
            __writer.WriteEnum(Stage);
            __StateWriteOwn_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles_ShowingSubtitle(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles_ShowingSubtitle(IStateGraphWriter __writer)
        {
            __writer.Fields(2);
            __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles_ShowingSubtitle_0);
            __writer.WriteEnum(Page);
            __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles_ShowingSubtitle_1);
            __writer.WriteEnum(Stage);
        }

        /// <summary>
        /// Empty because both members are enums written inline, so there are no child nodes to
        /// visit.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles_ShowingSubtitle(IStateGraphVisitor __visitor)
        {
        }

        private void __StateVisit_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles_ShowingSubtitle(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles_ShowingSubtitle(__visitor);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        /// <summary>
        /// Registers the writer, reader and visitor delegates along with a shape string. The shape
        /// string lists both the parenthesised argument fields and the member fields, matching what
        /// the restore-order writer emits.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(ShowingSubtitle))) return;
            __registry.Node(
                new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroJapaneseSubtitles+ShowingSubtitle", []),
                (IStateGraphWriter __writer, ShowingSubtitle __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles_ShowingSubtitle(__writer),
                (IStateGraphReader __reader) => new ShowingSubtitle(__reader, default(StateGraphRestore)),
                (ShowingSubtitle __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles_ShowingSubtitle(__visitor),
                "SuperMetroid.Core.Frontend.Intro.IntroJapaneseSubtitles+ShowingSubtitle{(Page):SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPageId;(Stage):SuperMetroid.Core.Frontend.Intro.IntroJapaneseSubtitles+SubtitleStage;Page:SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPageId;Stage:SuperMetroid.Core.Frontend.Intro.IntroJapaneseSubtitles+SubtitleStage;}");
            __registry.Enum<SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPageId>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPageId", []), false);
            __registry.Enum<SubtitleStage>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroJapaneseSubtitles+SubtitleStage", []), false);
        }

        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("ShowingSubtitle");
            builder.Append(" { ");
            // PrintMembers always returns true, so the output always reads like "ShowingSubtitle {
            // Page = X, Stage = Y }".
            if (PrintMembers(builder))
                builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        private bool PrintMembers(System.Text.StringBuilder builder)
        {
            builder.Append("Page = ");
            builder.Append(Page.ToString());
            builder.Append(", Stage = ");
            builder.Append(Stage.ToString());
            return true;
        }

        public static bool operator !=(ShowingSubtitle left, ShowingSubtitle right)
        {
            return !(left == right);
        }

        public static bool operator ==(ShowingSubtitle left, ShowingSubtitle right)
        {
            return left.Equals(right);
        }

        public override int GetHashCode()
        {
            // Multiplies the Page hash by -1521134295 and adds the Stage hash. In the default
            // unchecked context an int overflow here wraps instead of throwing.
            return EqualityComparer<SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPageId>.Default.GetHashCode(Page) * -1521134295 + EqualityComparer<SubtitleStage>.Default.GetHashCode(Stage);
        }

        public override bool Equals(object? obj)
        {
            // Only a boxed ShowingSubtitle compares equal. Null and any other type give false.
            return obj is ShowingSubtitle && Equals((ShowingSubtitle)obj);
        }

        public bool Equals(ShowingSubtitle other)
        {
            return EqualityComparer<SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPageId>.Default.Equals(Page, other.Page) && EqualityComparer<SubtitleStage>.Default.Equals(Stage, other.Stage);
        }

        /// <summary>
        /// Lets a pattern or assignment like var (page, stage) = value unpack both members.
        /// </summary>
        public void Deconstruct(out SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPageId Page, out SubtitleStage Stage)
        {
            Page = this.Page;
            Stage = this.Stage;
        }

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles_ShowingSubtitle_0 = new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroJapaneseSubtitles+ShowingSubtitle", "Page");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles_ShowingSubtitle_1 = new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroJapaneseSubtitles+ShowingSubtitle", "Stage");
        /// <summary>
        /// The parenthesised names label the constructor-argument copies that the restore-order
        /// writer emits ahead of the member fields.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles_ShowingSubtitle_0 = new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroJapaneseSubtitles+ShowingSubtitle", "(Page)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles_ShowingSubtitle_1 = new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroJapaneseSubtitles+ShowingSubtitle", "(Stage)");
    }

    /// <summary>
    /// Null means no subtitle timeline is active, and Step then returns without doing anything.
    /// </summary>
    private ShowingSubtitle? showing;

    /// <summary>
    /// Cached per instance and never serialized. After a restore it starts out null and is rebuilt
    /// on first use, and its lambdas capture this instance.
    /// </summary>
    private IdentityTable<SubtitleStage, Action<IntroNarrationPageId, Action<IntroNarrationPageId>>>? stepForSubtitleStage;

    /// <summary>
    /// Maps every SubtitleStage to the action Step runs for it. AwaitSecondSubtitleInput maps to an
    /// empty action, so the machine stays parked there until Step swaps the stage on input.
    /// </summary>
    private IdentityTable<SubtitleStage, Action<IntroNarrationPageId, Action<IntroNarrationPageId>>> StepForSubtitleStage =>
        stepForSubtitleStage ??= new(new Dictionary<SubtitleStage, Action<IntroNarrationPageId, Action<IntroNarrationPageId>>>
        {
            [SubtitleStage.ShowFirstSubtitle] = (shownPage, startInputWait) =>
            {
                // The first subtitle lasts a single Step: the next call sees FinishFirstSubtitle
                // and clears the timeline.
                showing = new(shownPage, SubtitleStage.FinishFirstSubtitle);
            },

            [SubtitleStage.AwaitSecondSubtitleInput] = (shownPage, startInputWait) =>
            { },

            [SubtitleStage.FinishFirstSubtitle] = (shownPage, startInputWait) =>
            {
                showing = null;
            },

            [SubtitleStage.StartInputWait] = (shownPage, startInputWait) =>
            {
                // Clearing before the callback means a startInputWait that calls BeginPage for
                // another page sets a new timeline without it being wiped right afterwards.
                showing = null;
                startInputWait(shownPage);
            },
        });

    /// <summary>
    /// Restores the three fields in the same order the writer emits them: showing, Language,
    /// inputWaitHold. The instance is reported to the reader through Created before any field is
    /// read.
    /// </summary>
    [SetsRequiredMembers]
    private IntroJapaneseSubtitles(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(3);
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles_0);
        showing = __reader.Read<ShowingSubtitle?>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles_1);
        Language = __reader.ReadEnum<SuperMetroid.Core.Progression.TextLanguage>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles_2);
        inputWaitHold = __reader.Read<UpdateCountdown>();
    }

    /// <summary>
    /// No constructor arguments are recorded for this class, so the restore order is just its own
    /// three fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles(IStateGraphWriter __writer)
    {
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles_0);
        __writer.Write(showing);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles_1);
        __writer.WriteEnum(Language);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles_2);
        __writer.Write(inputWaitHold);
    }

    /// <summary>
    /// Only inputWaitHold is visited as a child. showing and Language are value and enum data
    /// written inline.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles_2, inputWaitHold);
    }

    private void __StateVisit_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(IntroJapaneseSubtitles))) return;
        __registry.Node(
            new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroJapaneseSubtitles", []),
            (IStateGraphWriter __writer, IntroJapaneseSubtitles __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles(__writer),
            (IStateGraphReader __reader) => new IntroJapaneseSubtitles(__reader, default(StateGraphRestore)),
            (IntroJapaneseSubtitles __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles(__visitor));
        __registry.Enum<SuperMetroid.Core.Progression.TextLanguage>(new StateGraphName("SuperMetroid.Core.Progression.TextLanguage", []), false);
        ShowingSubtitle.__StateRegister(__registry);
        __registry.Enum<SubtitleStage>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroJapaneseSubtitles+SubtitleStage", []), false);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles_0 = new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroJapaneseSubtitles", "showing");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles_1 = new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroJapaneseSubtitles", "Language");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroJapaneseSubtitles_2 = new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroJapaneseSubtitles", "inputWaitHold");

    /// <summary>
    /// The hold counted after input on the second subtitle.
    /// </summary>
    private UpdateCountdown inputWaitHold = UpdateCountdown.Ended();

    /// <summary>
    /// Starts with no timeline and an ended hold, so Step and HoldInputWait do nothing until
    /// BeginPage and an input press set them up.
    /// </summary>
    public IntroJapaneseSubtitles(TextLanguage language)
    {
        Language = language;
    }

    /// <summary>JP timing applies only when Japanese text is selected; other languages run the same pages without it.</summary>
    public bool Enabled => Language is TextLanguage.Japanese;

    public TextLanguage Language { get; }

    /// <summary>
    /// Passes through the countdown's HasCountedOnlyItsFirst state, which advances as HoldInputWait
    /// calls Count.
    /// </summary>
    public bool HoldFirstCounted => inputWaitHold.HasCountedOnlyItsFirst;

    /// <summary>Starts this page's subtitle timeline. Does nothing when <see cref="Enabled"/> is false.</summary>
    public void BeginPage(IntroNarrationPageId page)
    {
        // When Japanese text is not selected, showing is left as it was and the page runs without
        // subtitle timing.
        if (Enabled) Show(page, SubtitleStage.ShowFirstSubtitle);
    }

    /// <summary>
    /// Whether this page may start its input wait now. A page that awaits a second subtitle
    /// waits for player input first.
    /// </summary>
    public bool FinishPage(IntroNarrationPageId page)
    {
        // For example, with English selected this returns true at once. With Japanese selected and
        // a page whose Closing is AwaitsSecondSubtitle, it falls through and returns false.
        if (!Enabled || IntroNarrationPageDefinitions.Pages[page].Closing != IntroNarrationPageClosing.AwaitsSecondSubtitle)
            return true;

        // Overwrites any stage still in progress for the page, including FinishFirstSubtitle, so
        // the next Step sees the awaiting stage.
        Show(page, SubtitleStage.AwaitSecondSubtitleInput);
        return false;
    }

    /// <summary>
    /// Counts one frame of the input-wait hold.
    /// Returns whether the hold is still running.
    /// </summary>
    public bool HoldInputWait()
    {
        // Once the countdown is over, this returns false without counting, so further calls leave
        // the hold unchanged.
        if (inputWaitHold.IsOver) return false;
        inputWaitHold.Count();
        return true;
    }

    public void Step(ControllerButton newlyPressed, Action<IntroNarrationPageId> startInputWait)
    {
        // With no active timeline, input is ignored and the callback is never called.
        if (showing is not { } subtitle) return;

        // Input matters only in the awaiting stage. With ControllerButton.None, the empty action
        // runs and the machine stays parked.
        if (subtitle.Stage is SubtitleStage.AwaitSecondSubtitleInput && newlyPressed is not ControllerButton.None)
        {
            // The with expression changes only the local copy, which is enough because the
            // StartInputWait action clears showing anyway. The hold is set before that action
            // calls startInputWait.
            subtitle = subtitle with { Stage = SubtitleStage.StartInputWait };
            inputWaitHold = UpdateCountdown.Lasting(SecondSubtitleHoldFrames);
        }

        // Every stage has an entry in the table, so the dispatch finds an action whichever stage
        // is stored.
        StepForSubtitleStage[subtitle.Stage](subtitle.Page, startInputWait);
    }

    private void Show(IntroNarrationPageId shownPage, SubtitleStage firstStage)
    {
        // Replaces any earlier timeline outright. Only one page's subtitles are tracked at a time.
        showing = new(shownPage, firstStage);
    }
}
