/*
 * Turns each cue into a result by double dispatch: every sealed case overrides Match to pass
 * itself and the caller's context to the same-named arm of a WallSpacePirateCueCases object. A
 * caller therefore handles each case with its own typed arm instead of switching on runtime types.
 * The cases argument goes through Ensure.NotNull before its arm is invoked. Because the base
 * record's constructor is private, the nested records are the only cases an arm set must cover.
 */
namespace SuperMetroid.Core.Enemies.SpacePirates;

internal abstract partial record WallSpacePirateCue
{
    /// <summary>Dispatches this cue to its arm in <paramref name="cases"/>.</summary>
    internal abstract TResult Match<TContext, TResult>(
        WallSpacePirateCueCases<TContext, TResult> cases,
        TContext context);


    internal sealed partial record Climb
    {
        /// <summary>
        /// The arm receives this typed Climb, so a handler reads Wall and ClimbPixels directly
        /// without casting.
        /// </summary>
        internal override TResult Match<TContext, TResult>(
            WallSpacePirateCueCases<TContext, TResult> cases,
            TContext context) =>
            Ensure.NotNull(cases, nameof(cases)).Climb(this, context);
    }


    internal sealed partial record ChooseClimb
    {
        internal override TResult Match<TContext, TResult>(
            WallSpacePirateCueCases<TContext, TResult> cases,
            TContext context) =>
            Ensure.NotNull(cases, nameof(cases)).ChooseClimb(this, context);
    }


    internal sealed partial record FireLaser
    {
        internal override TResult Match<TContext, TResult>(
            WallSpacePirateCueCases<TContext, TResult> cases,
            TContext context) =>
            Ensure.NotNull(cases, nameof(cases)).FireLaser(this, context);
    }


    internal sealed partial record PrepareJump
    {
        internal override TResult Match<TContext, TResult>(
            WallSpacePirateCueCases<TContext, TResult> cases,
            TContext context) =>
            Ensure.NotNull(cases, nameof(cases)).PrepareJump(this, context);
    }


    internal sealed partial record Begin
    {
        /// <summary>
        /// Begin and BeginOnWall go to separate arms, so a handler that treats every action entry
        /// alike must handle both.
        /// </summary>
        internal override TResult Match<TContext, TResult>(
            WallSpacePirateCueCases<TContext, TResult> cases,
            TContext context) =>
            Ensure.NotNull(cases, nameof(cases)).Begin(this, context);
    }


    internal sealed partial record BeginOnWall
    {
        internal override TResult Match<TContext, TResult>(
            WallSpacePirateCueCases<TContext, TResult> cases,
            TContext context) =>
            Ensure.NotNull(cases, nameof(cases)).BeginOnWall(this, context);
    }


    internal sealed partial record Signal
    {
        /// <summary>
        /// Signal carries no data, so its arm gets only the instance and the context.
        /// </summary>
        internal override TResult Match<TContext, TResult>(
            WallSpacePirateCueCases<TContext, TResult> cases,
            TContext context) =>
            Ensure.NotNull(cases, nameof(cases)).Signal(this, context);
    }
}
