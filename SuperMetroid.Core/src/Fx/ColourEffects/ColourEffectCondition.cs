namespace SuperMetroid.Core.Fx.ColourEffects;

public abstract partial record ColourEffectCondition
{
	/// <summary>
	/// Private, so only the records nested in this type can chain to it as a base. Code that
	/// switches on a condition can then treat these nested records as the cases to handle, and a
	/// new condition is added as another nested record here.
	/// </summary>
	private ColourEffectCondition()
	{
	}

	/// <summary>
	/// Each condition calls its matching handler, so a new condition also needs a new handler
	/// member in ColourEffectConditionReactions.
	/// </summary>
	internal abstract void React<TContext>(ColourEffectConditionReactions<TContext> reactions, TContext context);

	/// <summary>
	/// Restarts the effect while Samus is high, relative to <see cref="Height"/>.
	/// </summary>
	public sealed partial record RestartsWhileSamusIsHigh(int Height) : ColourEffectCondition
	{
		internal override void React<TContext>(ColourEffectConditionReactions<TContext> reactions, TContext context)
			=> Ensure.NotNull(reactions).RestartsWhileSamusIsHigh(this, context);
	}

	/// <summary>
	/// Watches nothing; the effect runs without a condition.
	/// </summary>
	public sealed partial record WatchesNothing : ColourEffectCondition
	{
		internal override void React<TContext>(ColourEffectConditionReactions<TContext> reactions, TContext context)
			=> Ensure.NotNull(reactions).WatchesNothing(this, context);

		/// <summary>
		/// A singleton instance, given the class is empty.
		/// </summary>
		public static WatchesNothing Instance { get; } = new ();
	}

	/// <summary>
	/// Terminates the effect when the Torizo dies.
	/// </summary>
	public sealed partial record EndsWhenTorizoDies : ColourEffectCondition
	{
		internal override void React<TContext>(ColourEffectConditionReactions<TContext> reactions, TContext context)
			=> Ensure.NotNull(reactions).EndsWhenTorizoDies(this, context);

		/// <summary>
		/// A singleton instance, given the class is empty.
		/// </summary>
		public static EndsWhenTorizoDies Instance { get; } = new ();
	}
	
	/// <summary>
	/// Terminates the effect when the mini-boss dies.
	/// </summary>
	public sealed partial record EndsWhenAreaMiniBossDies : ColourEffectCondition
	{
		internal override void React<TContext>(ColourEffectConditionReactions<TContext> reactions, TContext context)
			=> Ensure.NotNull(reactions).EndsWhenAreaMiniBossDies(this, context);

		/// <summary>
		/// A singleton instance, given the class is empty.
		/// </summary>
		public static EndsWhenAreaMiniBossDies Instance { get; } = new ();
	}

	/// <summary>
	/// Burns Samus while in heat.
	/// </summary>
	public sealed partial record BurnsSamusInHeat : ColourEffectCondition
	{
		internal override void React<TContext>(ColourEffectConditionReactions<TContext> reactions, TContext context)
			=> Ensure.NotNull(reactions).BurnsSamusInHeat(this, context);

		/// <summary>
		/// A singleton instance, given the class is empty.
		/// </summary>
		public static BurnsSamusInHeat Instance { get; } = new ();
	}
}
