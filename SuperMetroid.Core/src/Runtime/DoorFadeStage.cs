using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Samus.Colours;

namespace SuperMetroid.Core.Runtime;

/// <summary>
///     Where the fade sits in a door transition. Every running stage contributes its own display colour
///     effect, shades the world its own way, and names the Samus colours it keeps lit, so a specialised
///     draw is one stage's colouring rather than a branch threaded through the fade.
/// </summary>
internal abstract partial record DoorFadeStage
{
    /// <summary>
    /// The private constructor means only the records nested here can derive, so the set of stages
    /// is closed.
    /// </summary>
    private DoorFadeStage()
    { }

    /// <summary>
    ///     No fade: nothing in flight and nothing drawn. The stage a fade resets to when it is unstarted,
    ///     or returns to once it completes.
    /// </summary>
    internal static DoorFadeStage None { get; } = new NoFade();

    /// <summary>
    ///     The stage of no fade at all.
    /// </summary>
    internal sealed partial record NoFade : DoorFadeStage;

    /// <summary>
    ///     Running its steps, and what its draws contribute: a <b>display effect</b> wrapped around the
    ///     frame and the <b>shading</b> of the world drawn underneath it.
    /// </summary>
    internal abstract partial record Running : DoorFadeStage
    {
        /// <summary>
        /// Running stages can only be the nested ones below, because the outer constructor is
        /// private.
        /// </summary>
        private protected Running()
        { }

        /// <summary>
        ///     The colour effect applied over the display.
        /// </summary>
        internal abstract ColourEffect DisplayEffect { get; }

        /// <summary>
        ///     Shades the world drawn underneath the display effect.
        /// </summary>
        /// <param name="frame">The frame being shaded.</param>
        /// <param name="pictures">The world pictures the colour is applied onto.</param>
        /// <param name="dark">The dark shade a dark world's shading uses.</param>
        internal abstract void Shade(GameplayShadingBuilder frame, GameplayPictures pictures, PictureShade dark);

        /// <summary>
        ///     The Samus colours that stay lit over this stage.
        /// </summary>
        internal abstract ImmutableArray<PictureShade> LitOnSamus(SamusColours samus);
    }

    /// <summary>
    ///     Fading out toward black: the display effect steps toward black while the world's shading steps
    ///     from standard to the dark shade. It owns the fade's steps.
    /// </summary>
    internal sealed partial record FadingOut : Running
    {
        /// <summary>
        /// Record equality includes this private field, so two fades compare equal only when their
        /// steps do.
        /// </summary>
        private readonly GradualFadeSteps _steps;
        internal FadingOut(GradualFadeSteps steps) => _steps = Ensure.NotNull(steps);

        /// <summary>
        ///     The steps this fade runs.
        /// </summary>
        internal GradualFadeSteps Steps => _steps;

        internal override ColourEffect DisplayEffect => Steps.Toward(RgbColor.Black);

        /// <summary>
        /// Standard comes first, so the shading darkens as the steps advance. Entering passes the
        /// same two shadings in reverse order.
        /// </summary>
        internal override void Shade(GameplayShadingBuilder frame, GameplayPictures pictures, PictureShade dark)
            => frame.Shade(pictures, Steps.Between(PictureShading.Standard, PictureShading.Shaded(dark)));

        /// <summary>
        /// Nothing on Samus stays lit while the screen fades out.
        /// </summary>
        internal override ImmutableArray<PictureShade> LitOnSamus(SamusColours samus)
            => ImmutableArray<PictureShade>.Empty;
    }

    /// <summary>
    ///     Fully dark: the display is flashed black and the world is drawn with the dark shade.
    /// </summary>
    internal sealed partial record Dark : Running
    {
        /// <summary>
        /// Dark has no fields, so every Dark instance compares equal.
        /// </summary>
        internal override ColourEffect DisplayEffect => new ColourFlash(RgbColor.Black);

        /// <summary>
        /// The dark shade is applied without steps. It is the shade fading out ends on and fading
        /// in starts from.
        /// </summary>
        internal override void Shade(GameplayShadingBuilder frame, GameplayPictures pictures, PictureShade dark)
            => frame.Shade(pictures, dark);

        /// <summary>
        /// Nothing on Samus stays lit while the screen is fully dark.
        /// </summary>
        internal override ImmutableArray<PictureShade> LitOnSamus(SamusColours samus)
            => ImmutableArray<PictureShade>.Empty;
    }

    /// <summary>
    ///     Fading in from black: the display effect steps up from black while the world's shading steps
    ///     from the dark shade back to standard.
    /// </summary>
    internal abstract record Entering : Running
    {
        private readonly GradualFadeSteps _steps;
        private protected Entering(GradualFadeSteps steps) => _steps = Ensure.NotNull(steps);

        internal GradualFadeSteps Steps => _steps;

        internal override ColourEffect DisplayEffect => Steps.From(RgbColor.Black);

        /// <summary>
        /// Dark comes first here, the reverse of FadingOut, so the world brightens back to
        /// standard.
        /// </summary>
        internal override void Shade(GameplayShadingBuilder frame, GameplayPictures pictures, PictureShade dark)
            => frame.Shade(pictures, Steps.Between(PictureShading.Shaded(dark), PictureShading.Standard));
    }

    /// <summary>
    ///     Fading in with Samus's beams lit.
    /// </summary>
    internal sealed partial record FadingIn : Entering
    {
        internal FadingIn(GradualFadeSteps steps) : base(steps)
        { }

        internal override ImmutableArray<PictureShade> LitOnSamus(SamusColours samus)
            => [Ensure.NotNull(samus).Beams];
    }

    /// <summary>
    ///     Fading in through an open door: Samus's beams and the door-completion visor are lit.
    /// </summary>
    internal sealed partial record FadingInDoorOpen : Entering
    {
        internal FadingInDoorOpen(GradualFadeSteps steps) : base(steps)
        { }

        /// <summary>
        /// The beams come from the given colours. The visor is always the fixed door-completion
        /// shade.
        /// </summary>
        internal override ImmutableArray<PictureShade> LitOnSamus(SamusColours samus)
            => [Ensure.NotNull(samus).Beams, SamusShades.DoorCompletionVisor];
    }
}
