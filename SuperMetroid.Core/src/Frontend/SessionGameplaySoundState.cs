/*
 * Answers the audio layer's three gameplay questions (door transition, attract demo, power bomb
 * explosion) by reading the owning session and its runtime at call time, so nothing here can go
 * stale. The only stored state is the session reference. The state graph writes it as a
 * constructor argument and again as a member, and visits it as a child, so a graph walk reaches
 * the session from this object.
 */
using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Frontend;

/// <summary>
/// Default <see cref="IGameplaySoundState"/> wired in by
/// <see cref="FrontendSession"/>. Reads the live flags straight from the
/// runtime layer; no extra state is buffered, so the audio read sees the
/// same instant the runtime sees. The sequence-level suppression flag
/// (<see cref="FrontendSession.SoundsSuppressedBySequence"/>) is owned by
/// <see cref="FrontendSession"/> directly and consulted by the platform's
/// "schedule the next step?" path, not by this object.
/// </summary>
internal sealed partial class SessionGameplaySoundState : IGameplaySoundState, IStateGraphNode
{
	/// <summary>
	/// Set once by the constructor, and read by every getter.
	/// </summary>
	private readonly FrontendSession session;

	public SessionGameplaySoundState(FrontendSession session)
	{
		// The session is checked here with Ensure.NotNull, so the getters can dereference it
		// without their own null checks.
		this.session = Ensure.NotNull(session, nameof(session));
	}

	/// <summary>
	/// Needs no runtime check, because this flag comes from the session itself rather than from
	/// Runtime.
	/// </summary>
	public bool DoorTransitionDisablesSounds => this.session.TransitioningThroughDoor;
	public bool AttractDemoPlaying
	{
		get
		{
			// Reading Runtime once into a local makes the null test and the member read see the
			// same object. With no runtime, this getter reports false, meaning no attract demo is
			// treated as playing.
			var runtime = this.session.Runtime;
			return runtime != null && runtime.AttractSession.IsAttractDemo;
		}
	}

	public bool PowerBombExploding
	{
		get
		{
			// Same pattern as the attract-demo getter: with no runtime, this reports false, so no
			// explosion is treated as active.
			var runtime = this.session.Runtime;
			return runtime != null && runtime.PowerBombExplosionActive;
		}
	}

	private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_SessionGameplaySoundState_0 =
		new StateGraphField(
			"SuperMetroid.Core.Frontend.SessionGameplaySoundState",
			"session");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_SessionGameplaySoundState_0 =
		new StateGraphField(
			"SuperMetroid.Core.Frontend.SessionGameplaySoundState",
			"(session)");
	/// <summary>
	/// Writes session first as the constructor argument and then as this class's only member.
	/// Restoring depends on that order.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_SessionGameplaySoundState(IStateGraphWriter __writer)
	{
		__writer.Fields(1);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_SessionGameplaySoundState_0);
		__writer.Write(session);
		__StateWriteOwn_SuperMetroid_Core_Frontend_SessionGameplaySoundState(__writer);
	}
	private void __StateWriteOwn_SuperMetroid_Core_Frontend_SessionGameplaySoundState(IStateGraphWriter __writer)
	{
		__writer.Fields(1);
		__writer.Field(__StateField_SuperMetroid_Core_Frontend_SessionGameplaySoundState_0);
		__writer.Write(session);
	}
	private void __StateVisitOwn_SuperMetroid_Core_Frontend_SessionGameplaySoundState(IStateGraphVisitor __visitor)
	{
		// Visiting session as a child means any walk over this object also reaches the session and
		// whatever it holds.
		__visitor.Child(__StateField_SuperMetroid_Core_Frontend_SessionGameplaySoundState_0, session);
	}
	private void __StateVisit_SuperMetroid_Core_Frontend_SessionGameplaySoundState(IStateGraphVisitor __visitor)
	{
		__StateVisitOwn_SuperMetroid_Core_Frontend_SessionGameplaySoundState(__visitor);
	}
	void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
	{
		__StateRegister(__registry);
	}
	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		// A false result from Begin means this type is already registered, so the node is
		// described only once.
		if (!__registry.Begin(typeof(global::SuperMetroid.Core.Frontend.SessionGameplaySoundState))) { return; }
		__registry.Node<global::SuperMetroid.Core.Frontend.SessionGameplaySoundState>(
			new StateGraphName("SuperMetroid.Core.Frontend.SessionGameplaySoundState", new Type[] { }),
			(IStateGraphWriter __writer, global::SuperMetroid.Core.Frontend.SessionGameplaySoundState __value) =>
			{
				__value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_SessionGameplaySoundState(__writer);
			},
			(IStateGraphReader __reader) =>
			{
				// default(StateGraphRestore) selects the constructor overload that rebuilds this
				// object from the reader.
				return new global::SuperMetroid.Core.Frontend.SessionGameplaySoundState(
					__reader, default(StateGraphRestore));
			},
			(global::SuperMetroid.Core.Frontend.SessionGameplaySoundState __value, IStateGraphVisitor __visitor) =>
			{
				__value.__StateVisit_SuperMetroid_Core_Frontend_SessionGameplaySoundState(__visitor);
			});
	}
}
