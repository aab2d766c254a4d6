/*
 * Defines the closed set of Kraid fake cues: Spit with a direction, ChooseAction, Move and
 * PlayCrySound. Callers branch on them through Match, which hands the concrete case and a caller
 * context to the matching handler on a FakeKraidCueCases.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

internal abstract partial record FakeKraidCue
{
    /// <summary>
    /// Abstract, so every case must override it; each override passes cases through Ensure.NotNull
    /// and then calls the handler named after itself.
    /// </summary>
    internal abstract TResult Match<TContext, TResult>(FakeKraidCueCases<TContext, TResult> cases, TContext context);

    internal sealed partial record Spit(HorizontalDirection Direction) : FakeKraidCue
    {
        internal override TResult Match<TContext, TResult>(FakeKraidCueCases<TContext, TResult> cases, TContext context) =>
            Ensure.NotNull(cases).Spit(this, context);
    }

    internal sealed partial record ChooseAction : FakeKraidCue
    {
        internal override TResult Match<TContext, TResult>(FakeKraidCueCases<TContext, TResult> cases, TContext context) =>
            Ensure.NotNull(cases).ChooseAction(this, context);
    }

    internal sealed partial record Move : FakeKraidCue
    {
        internal override TResult Match<TContext, TResult>(FakeKraidCueCases<TContext, TResult> cases, TContext context) =>
            Ensure.NotNull(cases).Move(this, context);
    }

    internal sealed partial record PlayCrySound : FakeKraidCue
    {
        internal override TResult Match<TContext, TResult>(FakeKraidCueCases<TContext, TResult> cases, TContext context) =>
            Ensure.NotNull(cases).PlayCrySound(this, context);
    }
}
