using System.Collections.Immutable;
using System.Runtime.InteropServices;

namespace SuperMetroid.Core.Assets;

/// <summary>
/// Collects the <see cref="SpriteDraw"/> records emitted during a frame and holds the draws that
/// were finalized for submission to the sprite batch.
/// </summary>
/// <remarks>
/// <see cref="BeginFrame"/> clears the pending draws at the frame's start;
/// <see cref="Add(SpriteDraw)"/> (or its <see cref="ActorLayering"/>-routed overload) fills them;
/// <see cref="InsertAt"/> splices another buffer's pending draws in at a captured place; and
/// <see cref="FinalizeFrame"/> promotes the pending draws to <see cref="Draws"/>.
/// </remarks>
public sealed partial class SpriteFrameBuffer : IStateGraphNode
{
	private IdentityTable<ActorLayering, Action<SpriteDraw>>? addForActorLayering;
	private readonly List<SpriteDraw> pending = [];
	private SpriteDraw[] finalized = [];

	/// <summary>Gets the draws the current frame submits to the sprite batch.</summary>
	public ImmutableArray<SpriteDraw> Draws => ImmutableCollectionsMarshal.AsImmutableArray(this.finalized);

	/// <summary>Clears the frame's pending draws. Call once at the start of each frame.</summary>
	public void BeginFrame() => this.pending.Clear();

	/// <summary>Records a sprite draw to submit this frame.</summary>
	public void Add(SpriteDraw draw) => this.pending.Add(Ensure.NotNull(draw));

	/// <summary>
	/// Built lazily because the lambdas capture this, which a field initializer cannot refer to.
	/// </summary>
	private IdentityTable<ActorLayering, Action<SpriteDraw>> AddForActorLayering =>
		this.addForActorLayering ??= new IdentityTable<ActorLayering, Action<SpriteDraw>>(new Dictionary<ActorLayering, Action<SpriteDraw>>()
		{
			[ActorLayering.InDrawOrder] = draw => this.Add(draw),
			[ActorLayering.InFrontOfActors] = draw => this.pending.Insert(0, Ensure.NotNull(draw)),
		});

	/// <summary>
	/// Records a sprite draw to submit this frame with the given <see cref="ActorLayering"/>:
	/// in draw order it is appended, in front of actors it is placed at the start of the frame.
	/// </summary>
	public void Add(SpriteDraw draw, ActorLayering layering) => this.AddForActorLayering[layering](draw);

	/// <summary>
	/// Captures the place right after the most recently added draw, or the start of the frame while
	/// nothing has been added yet.
	/// </summary>
	public SpriteDrawPlace NextPlace() => new(this.pending.Count == 0 ? null : this.pending[^1]);

	/// <summary>
	/// Splices <paramref name="drawn"/>'s pending draws in at <paramref name="place"/>: right after
	/// the draw the place follows, or at the start of the frame when the place follows none.
	/// </summary>
	/// <remarks>
	/// The draw the place follows is looked up by reference. An
	/// <see cref="InvalidOperationException"/> is thrown when it is not among this frame's draws.
	/// </remarks>
	public void InsertAt(SpriteDrawPlace place, SpriteFrameBuffer drawn)
	{
		Ensure.NotNull(drawn);
		var index = 0;
		if (place.After is { } after)
		{
			// FindIndex gives -1 when the draw is missing, so adding 1 makes 0 mean "not found"; a
			// real match always gives at least 1.
			index = this.pending.FindIndex(draw => ReferenceEquals(draw, after)) + 1;
			if (index == 0)
				throw new InvalidOperationException("The draw a sprite place follows is not among this frame's draws.");
		}
		// drawn's pending draws keep their relative order and are not removed from drawn.
		this.pending.InsertRange(index, drawn.pending);
	}

	/// <summary>
	/// Promotes the pending draws to <see cref="Draws"/> and clears the pending list ahead of the
	/// next frame.
	/// </summary>
	public void FinalizeFrame()
	{
		// ToArray copies because Draws wraps this array without copying; later edits to pending
		// must not show through.
		this.finalized = this.pending.ToArray();
		this.pending.Clear();
	}

	/// <summary>
	/// Takes over the finalized draws of another buffer, so <see cref="Draws"/> returns what
	/// <paramref name="built"/> finalized.
	/// </summary>
	public void LatchFrom(SpriteFrameBuffer built)
	{
		// Sharing the array is sound because this class only ever replaces finalized and never
		// writes into it.
		this.finalized = Ensure.NotNull(built).finalized;
	}
}
