using SuperMetroid.Core;

namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// An enemy's reaction to the grapple beam. A reacting enemy's reaction is fixed for the life of the
/// response.
/// </summary>
[StateGraph]
public abstract partial record EnemyGrappleResponse
{
	/// <summary>
	/// The only constructor is private, so only the nested records can derive from this one.
	/// Reacting and Unreactive are therefore the only kinds of response.
	/// </summary>
	private EnemyGrappleResponse()
	{
	}

	/// <summary>A reaction, as the response that reacts with it.</summary>
	public static implicit operator EnemyGrappleResponse(GrappleEnemyReaction reaction) => new Reacting(reaction);

	/// <summary>A reacting enemy with its reaction.</summary>
	[StateGraph]
	public sealed partial record Reacting(GrappleEnemyReaction Reaction) : EnemyGrappleResponse
	{
		/// <inheritdoc/>
		public override GrappleEnemyReaction BeamReaction => Reaction;
	}

	/// <summary>An enemy that does not react.</summary>
	[StateGraph]
	[StateGraphCatalog(nameof(Instance))]
	public sealed partial record Unreactive : EnemyGrappleResponse
	{
		/// <summary>
		/// Private so that Instance stays the only unreactive response. The catalog registers
		/// Instance by name.
		/// </summary>
		private Unreactive()
		{
		}

		/// <inheritdoc/>
		public override GrappleEnemyReaction BeamReaction => GrappleEnemyReaction.Ignore;

		/// <summary>The one unreactive response.</summary>
		public static Unreactive Instance { get; } = new();
	}

    /// <summary>The reaction the grapple beam draws from the enemy.</summary>
    public abstract GrappleEnemyReaction BeamReaction { get; }
}
