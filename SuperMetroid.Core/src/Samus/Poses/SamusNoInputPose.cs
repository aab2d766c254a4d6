/*
 * Holds a nullable pose ID where a value names the pose to switch to and null means keep the
 * current pose, and From resolves it against whatever pose Samus has. The struct also registers
 * itself with a state graph registry, whose writer and reader callbacks handle its single _pose
 * field in matching order.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Samus.Poses;

/// <summary>Names the pose Samus assumes on a no-input jump, or the intent to keep her current pose.</summary>
public readonly partial record struct SamusNoInputPose : IStateGraphNode, IEquatable<SamusNoInputPose>
{
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Poses_SamusNoInputPose_0 = new("SuperMetroid.Core.Samus.Poses.SamusNoInputPose", "_pose");

	private readonly SamusPoseId? _pose;

	private SamusNoInputPose(SamusPoseId? pose)
	{
		_pose = pose;
	}

	[SetsRequiredMembers]
	private SamusNoInputPose(IStateGraphReader __reader, StateGraphRestore __restore)
	{
		// The field count and field key are read back in the order the writer emits them, and
		// before the value itself.
		__reader.Fields(1);
		__reader.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusNoInputPose_0);
		_pose = __reader.Read<SamusPoseId?>();
	}

	public static SamusNoInputPose KeepCurrentPose
	{
		// default leaves _pose null, so KeepCurrentPose is the same value as any
		// default-initialised struct.
		get { return default; }
	}

	public static SamusNoInputPose ToPose(SamusPoseId pose)
	{
		return new SamusNoInputPose(pose);
	}

	public bool KeepsCurrentPose
	{
		get { return !_pose.HasValue; }
	}

	public SamusPoseId From(SamusPoseId currentPose)
	{
		// Example: KeepCurrentPose.From(p) returns p, while ToPose(q).From(p) returns q.
		return _pose ?? currentPose;
	}

	void IStateGraphNode.Describe(IStateGraphRegistry __registry)
	{
		__StateRegister(__registry);
	}

	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		// When Begin returns false, nothing below runs, so the SamusPoseId enum is not registered
		// either.
		if (!__registry.Begin(typeof(SamusNoInputPose)))
		{
			return;
		}

		__registry.Node<SamusNoInputPose>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusNoInputPose"),
			static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Poses_SamusNoInputPose(__writer),
			static __reader => new SamusNoInputPose(__reader, default),
			static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Poses_SamusNoInputPose(__visitor),
			"SuperMetroid.Core.Samus.Poses.SamusNoInputPose{_pose:SuperMetroid.Core.Samus.Poses.SamusPoseId?;}");
		// The enum is registered here because _pose holds a SamusPoseId value.
		__registry.Enum<SamusPoseId>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseId"));
	}

	private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Poses_SamusNoInputPose(IStateGraphWriter __writer)
	{
		__StateWriteOwn_SuperMetroid_Core_Samus_Poses_SamusNoInputPose(__writer);
	}

	private void __StateWriteOwn_SuperMetroid_Core_Samus_Poses_SamusNoInputPose(IStateGraphWriter __writer)
	{
		__writer.Fields(1);
		__writer.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusNoInputPose_0);
		// A null _pose is written as is, which is how a KeepCurrentPose value is stored.
		__writer.Write(_pose);
	}

	private void __StateVisit_SuperMetroid_Core_Samus_Poses_SamusNoInputPose(IStateGraphVisitor __visitor)
	{
		__StateVisitOwn_SuperMetroid_Core_Samus_Poses_SamusNoInputPose(__visitor);
	}

	private void __StateVisitOwn_SuperMetroid_Core_Samus_Poses_SamusNoInputPose(IStateGraphVisitor __visitor)
	{
	}
}
