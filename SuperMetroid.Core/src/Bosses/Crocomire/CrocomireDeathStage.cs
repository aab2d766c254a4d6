using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Bosses.Crocomire.Artwork;

namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>
/// The stages of Crocomire's death sequence, from the end of the fight to the inert corpse.
/// Each stage hands itself to the matching handler of a <see cref="CrocomireDeathStageReactions{TContext}"/>.
/// </summary>
internal abstract partial record CrocomireDeathStage : IStateGraphNode
{
    /// <summary>
    /// The private constructor means new stages can only be added as records nested in this one.
    /// That keeps the set of stages fixed, so the handler set in CrocomireDeathStageReactions stays
    /// complete.
    /// </summary>
    private CrocomireDeathStage()
	{
	}

	/// <summary>
	/// Each stage calls its own handler with itself, so callers never switch on the stage type.
	/// Adding a stage means adding its handler to CrocomireDeathStageReactions and an override
	/// here. The context is passed through as given and is not checked, so it may be null or
	/// default.
	/// </summary>
	internal abstract void React<TContext>( CrocomireDeathStageReactions<TContext> reactions , TContext context );

	/// <summary>
	/// The fight is still going on.
	/// </summary>
	internal sealed partial record Fighting : CrocomireDeathStage, IStateGraphNode
	{
		/// <summary>
		/// Stages with no members compare by type alone under record equality. Any two Fighting
		/// instances are equal, which lets one be used wherever another is expected as a graph
		/// node.
		/// </summary>
		internal override void React<TContext>( CrocomireDeathStageReactions<TContext> reactions , TContext context )
		{
			Ensure.NotNull( reactions , nameof( reactions ) ).Fighting( this , context );
		}
	}

	/// <summary>
	/// Crocomire sinks through the bridge.
	/// </summary>
	internal sealed partial record SinkThroughBridge : CrocomireDeathStage, IStateGraphNode
	{
		internal override void React<TContext>( CrocomireDeathStageReactions<TContext> reactions , TContext context )
		{
			Ensure.NotNull( reactions , nameof( reactions ) ).SinkThroughBridge( this , context );
		}
	}

	/// <summary>
	/// Crocomire sinks, carrying the state of its body in the acid.
	/// </summary>
	internal sealed partial record Sink ( CrocomireBodyInAcid Body ) : CrocomireDeathStage, IStateGraphNode
	{
		/// <summary>
		/// The handler gets the concrete Sink, so it reads Body directly without a cast. Two Sink
		/// stages are equal only when their Body values are equal.
		/// </summary>
		internal override void React<TContext>( CrocomireDeathStageReactions<TContext> reactions , TContext context )
		{
			Ensure.NotNull( reactions , nameof( reactions ) ).Sink( this , context );
		}
	}

	/// <summary>
	/// A pause while the body is submerged.
	/// </summary>
	internal sealed partial record SubmergedPause ( CrocomireBodyInAcid Body ) : CrocomireDeathStage, IStateGraphNode
	{
		/// <summary>
		/// This stage carries the same body type as Sink and Rise. Record equality still separates
		/// them by type, so a SubmergedPause never equals a Sink holding an equal Body.
		/// </summary>
		internal override void React<TContext>( CrocomireDeathStageReactions<TContext> reactions , TContext context )
		{
			Ensure.NotNull( reactions , nameof( reactions ) ).SubmergedPause( this , context );
		}
	}

	/// <summary>
	/// The body rises out of the acid.
	/// </summary>
	internal sealed partial record Rise ( CrocomireBodyInAcid Body ) : CrocomireDeathStage, IStateGraphNode
	{
		internal override void React<TContext>( CrocomireDeathStageReactions<TContext> reactions , TContext context )
		{
			Ensure.NotNull( reactions , nameof( reactions ) ).Rise( this , context );
		}
	}

	/// <summary>
	/// Shows the given melting picture.
	/// </summary>
	internal sealed partial record ShowMeltImage ( CrocomireMeltingIllustration Picture ) : CrocomireDeathStage, IStateGraphNode
	{
		/// <summary>
		/// ShowMeltImage and BeginMeltPass hold the same kind of picture but are distinct types.
		/// This lets each go to its own handler, and ShowMeltImage(p) never equals
		/// BeginMeltPass(p).
		/// </summary>
		internal override void React<TContext>( CrocomireDeathStageReactions<TContext> reactions , TContext context )
		{
			Ensure.NotNull( reactions , nameof( reactions ) ).ShowMeltImage( this , context );
		}
	}

	/// <summary>
	/// Begins a melt pass with the given picture.
	/// </summary>
	internal sealed partial record BeginMeltPass ( CrocomireMeltingIllustration Picture ) : CrocomireDeathStage, IStateGraphNode
	{
		internal override void React<TContext>( CrocomireDeathStageReactions<TContext> reactions , TContext context )
		{
			Ensure.NotNull( reactions , nameof( reactions ) ).BeginMeltPass( this , context );
		}
	}

	/// <summary>
	/// Shows the melt bands.
	/// </summary>
	internal sealed partial record ShowMeltBands : CrocomireDeathStage, IStateGraphNode
	{
		internal override void React<TContext>( CrocomireDeathStageReactions<TContext> reactions , TContext context )
		{
			Ensure.NotNull( reactions , nameof( reactions ) ).ShowMeltBands( this , context );
		}
	}

	/// <summary>
	/// Waits for a single update.
	/// </summary>
	internal sealed partial record PauseOneUpdate : CrocomireDeathStage, IStateGraphNode
	{
		internal override void React<TContext>( CrocomireDeathStageReactions<TContext> reactions , TContext context )
		{
			Ensure.NotNull( reactions , nameof( reactions ) ).PauseOneUpdate( this , context );
		}
	}

	/// <summary>
	/// Starts the dissolve with the given cry.
	/// </summary>
	internal sealed partial record StartDissolve ( SoundEffectId Cry ) : CrocomireDeathStage, IStateGraphNode
	{
		/// <summary>
		/// The cry travels inside the stage, so the StartDissolve handler plays whatever sound the
		/// stage was built with rather than a fixed one.
		/// </summary>
		internal override void React<TContext>( CrocomireDeathStageReactions<TContext> reactions , TContext context )
		{
			Ensure.NotNull( reactions , nameof( reactions ) ).StartDissolve( this , context );
		}
	}

	/// <summary>
	/// The dissolve itself.
	/// </summary>
	internal sealed partial record Dissolve : CrocomireDeathStage, IStateGraphNode
	{
		/// <summary>
		/// Dissolve carries no sound. The cry is only available at StartDissolve, so anything that
		/// needs it must read it there.
		/// </summary>
		internal override void React<TContext>( CrocomireDeathStageReactions<TContext> reactions , TContext context )
		{
			Ensure.NotNull( reactions , nameof( reactions ) ).Dissolve( this , context );
		}
	}

	/// <summary>
	/// Clears the melting picture.
	/// </summary>
	internal sealed partial record ClearMeltImage : CrocomireDeathStage, IStateGraphNode
	{
		internal override void React<TContext>( CrocomireDeathStageReactions<TContext> reactions , TContext context )
		{
			Ensure.NotNull( reactions , nameof( reactions ) ).ClearMeltImage( this , context );
		}
	}

	/// <summary>
	/// The last sink.
	/// </summary>
	internal sealed partial record FinalSink : CrocomireDeathStage, IStateGraphNode
	{
		internal override void React<TContext>( CrocomireDeathStageReactions<TContext> reactions , TContext context )
		{
			Ensure.NotNull( reactions , nameof( reactions ) ).FinalSink( this , context );
		}
	}

	/// <summary>
	/// The remains flow down the river.
	/// </summary>
	internal sealed partial record FlowDownRiver : CrocomireDeathStage, IStateGraphNode
	{
		internal override void React<TContext>( CrocomireDeathStageReactions<TContext> reactions , TContext context )
		{
			Ensure.NotNull( reactions , nameof( reactions ) ).FlowDownRiver( this , context );
		}
	}

	/// <summary>
	/// Waits for Samus to reach the wall.
	/// </summary>
	internal sealed partial record WaitForSamusAtWall : CrocomireDeathStage, IStateGraphNode
	{
		internal override void React<TContext>( CrocomireDeathStageReactions<TContext> reactions , TContext context )
		{
			Ensure.NotNull( reactions , nameof( reactions ) ).WaitForSamusAtWall( this , context );
		}
	}

	/// <summary>
	/// The hidden wall rumbles.
	/// </summary>
	internal sealed partial record RumbleHiddenWall : CrocomireDeathStage, IStateGraphNode
	{
		internal override void React<TContext>( CrocomireDeathStageReactions<TContext> reactions , TContext context )
		{
			Ensure.NotNull( reactions , nameof( reactions ) ).RumbleHiddenWall( this , context );
		}
	}

	/// <summary>
	/// The spike wall breaks.
	/// </summary>
	internal sealed partial record BreakSpikeWall : CrocomireDeathStage, IStateGraphNode
	{
		internal override void React<TContext>( CrocomireDeathStageReactions<TContext> reactions , TContext context )
		{
			Ensure.NotNull( reactions , nameof( reactions ) ).BreakSpikeWall( this , context );
		}
	}

	/// <summary>
	/// The delay before the skeleton falls.
	/// </summary>
	internal sealed partial record DelaySkeletonFall : CrocomireDeathStage, IStateGraphNode
	{
		internal override void React<TContext>( CrocomireDeathStageReactions<TContext> reactions , TContext context )
		{
			Ensure.NotNull( reactions , nameof( reactions ) ).DelaySkeletonFall( this , context );
		}
	}

	/// <summary>
	/// The skeleton arcs into the arena.
	/// </summary>
	internal sealed partial record ArcSkeletonIntoArena : CrocomireDeathStage, IStateGraphNode
	{
		internal override void React<TContext>( CrocomireDeathStageReactions<TContext> reactions , TContext context )
		{
			Ensure.NotNull( reactions , nameof( reactions ) ).ArcSkeletonIntoArena( this , context );
		}
	}

	/// <summary>
	/// The skeleton collapses.
	/// </summary>
	internal sealed partial record CollapseSkeleton : CrocomireDeathStage, IStateGraphNode
	{
		internal override void React<TContext>( CrocomireDeathStageReactions<TContext> reactions , TContext context )
		{
			Ensure.NotNull( reactions , nameof( reactions ) ).CollapseSkeleton( this , context );
		}
	}

	/// <summary>
	/// Clears the wall and opens the scrolls.
	/// </summary>
	internal sealed partial record ClearWallAndOpenScrolls : CrocomireDeathStage, IStateGraphNode
	{
		internal override void React<TContext>( CrocomireDeathStageReactions<TContext> reactions , TContext context )
		{
			Ensure.NotNull( reactions , nameof( reactions ) ).ClearWallAndOpenScrolls( this , context );
		}
	}

	/// <summary>
	/// Publishes the defeat and restores the music.
	/// </summary>
	internal sealed partial record PublishDefeatAndRestoreMusic : CrocomireDeathStage, IStateGraphNode
	{
		internal override void React<TContext>( CrocomireDeathStageReactions<TContext> reactions , TContext context )
		{
			Ensure.NotNull( reactions , nameof( reactions ) ).PublishDefeatAndRestoreMusic( this , context );
		}
	}

	/// <summary>
	/// The final stage: an inert corpse.
	/// </summary>
	internal sealed partial record InertCorpse : CrocomireDeathStage, IStateGraphNode
	{
		internal override void React<TContext>( CrocomireDeathStageReactions<TContext> reactions , TContext context )
		{
			// Like every other stage, this one only dispatches. Nothing in this type stops further
			// transitions from here; that is left to the handler.
			Ensure.NotNull( reactions , nameof( reactions ) ).InertCorpse( this , context );
		}
	}
}
