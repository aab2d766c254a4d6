using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.SpacePirates;

/// <summary>
/// A cue emitted by runtime while stepping a
/// Ninja Space Pirate script.
/// </summary>
internal abstract partial record NinjaSpacePirateCue
{
    /// <summary>
    /// Dispatches to the case that matches this cue's type.
    /// </summary>
    /// <typeparam name="TContext">The context type.</typeparam>
    /// <typeparam name="TResult">The result type.</typeparam>
    /// <param name="cases">
    /// The interpretation for each concrete cue.
    /// </param>
    /// <param name="context">
    /// The context used by the selected interpretation.
    /// </param>
    /// <returns>
    /// The result produced by the selected interpretation.
    /// </returns>
    internal abstract TResult Match<
        TContext,
        TResult>(
            NinjaSpacePirateCueCases<
                TContext,
                TResult> cases,
            TContext context);

    /// <summary>
    /// Restricts the cue hierarchy to the nested cases.
    /// </summary>
    private NinjaSpacePirateCue()
    {
    }

    /// <summary>
    /// A cue that requests playback of a sound effect.
    /// </summary>
    /// <param name="Sound">
    /// The sound effect to play.
    /// </param>
    internal sealed partial record PlaySound(
        SoundEffectId Sound
    ) : NinjaSpacePirateCue
    {
        /// <summary>
        /// The private base constructor means only these nested records can be cues, so each cue
        /// reaches exactly one member of the cases object. A new cue needs both a new record here
        /// and a matching member on the cases type. The record passes itself as this, so the
        /// handler receives the typed cue with its fields.
        /// </summary>
        internal override TResult Match<
            TContext,
            TResult>(
                NinjaSpacePirateCueCases<
                    TContext,
                    TResult> cases,
                TContext context) =>
            Ensure.NotNull(cases).PlaySound(this, context);
    }

    /// <summary>
    /// A cue that asks runtime to change the Ninja's
    /// color-math behavior.
    /// </summary>
    /// <param name="Shading">
    /// The shading level to use.
    /// </param>
    internal sealed partial record SetShading(
        PictureShading Shading
    ) : NinjaSpacePirateCue
    {
        internal override TResult Match<
            TContext,
            TResult>(
                NinjaSpacePirateCueCases<
                    TContext,
                    TResult> cases,
                TContext context) =>
            Ensure.NotNull(cases).SetShading(this, context);
    }

    /// <summary>
    /// A cue that asks runtime to throw Ninja Space Pirate's
    /// claw projectile.
    /// </summary>
    /// <param name="Throw">
    /// The horizontal direction used to select the throw
    /// graphic and signum.
    /// </param>
    /// <param name="Offset">
    /// The spawn offset from Ninja's position.
    /// </param>
    internal sealed partial record ThrowClaw(
        HorizontalDirection Throw,
        Offset16<RoomPixels> Offset
    ) : NinjaSpacePirateCue
    {
        /// <summary>
        /// Throw direction and spawn offset arrive together in this record. The offset is relative
        /// to the Ninja's position, so the handler needs that position to place the claw.
        /// </summary>
        internal override TResult Match<
            TContext,
            TResult>(
                NinjaSpacePirateCueCases<
                    TContext,
                    TResult> cases,
                TContext context) =>
            Ensure.NotNull(cases).ThrowClaw(this, context);
    }

    /// <summary>
    /// A cue that starts a Ninja action pose without changing
    /// horizontal heading.
    /// </summary>
    /// <param name="Action">
    /// The action pose to select.
    /// </param>
    internal sealed partial record Begin(
        NinjaSpacePirateAction Action
    ) : NinjaSpacePirateCue
    {
        /// <summary>
        /// This cue goes to a separate member from BeginHeading, so a handler can tell a pose that
        /// keeps the current heading from one that sets it. Routing this cue to BeginHeading would
        /// need a heading that this record does not carry.
        /// </summary>
        internal override TResult Match<
            TContext,
            TResult>(
                NinjaSpacePirateCueCases<
                    TContext,
                    TResult> cases,
                TContext context) =>
            Ensure.NotNull(cases).Begin(this, context);
    }

    /// <summary>
    /// A cue that starts a Ninja action pose while also
    /// selecting a horizontal heading.
    /// </summary>
    /// <param name="Action">
    /// The action pose to select.
    /// </param>
    /// <param name="Heading">
    /// The horizontal direction used to select the pose's
    /// visual direction.
    /// </param>
    internal sealed partial record BeginHeading(
        NinjaSpacePirateAction Action,
        HorizontalDirection Heading
    ) : NinjaSpacePirateCue
    {
        /// <summary>
        /// The Heading travels with the Action in one record, so the handler gets both values
        /// together.
        /// </summary>
        internal override TResult Match<
            TContext,
            TResult>(
                NinjaSpacePirateCueCases<
                    TContext,
                    TResult> cases,
                TContext context) =>
            Ensure.NotNull(cases).BeginHeading(this, context);
    }

    /// <summary>
    /// A cue that marks a named semantic point in the script
    /// stream.
    /// </summary>
    /// <param name="Kind">
    /// The semantic cue kind.
    /// </param>
    internal sealed partial record Signal(
        NinjaSpacePirateCueKind Kind
    ) : NinjaSpacePirateCue
    {
        /// <summary>
        /// Signal carries only a kind. Any meaning attached to it belongs to whoever implements the
        /// cases.
        /// </summary>
        internal override TResult Match<
            TContext,
            TResult>(
                NinjaSpacePirateCueCases<
                    TContext,
                    TResult> cases,
                TContext context) =>
            Ensure.NotNull(cases).Signal(this, context);
    }
}
