/*
 * Animates the maw body projectile, which holds a single facing frame, and lets the state graph
 * save, restore and walk it. The public constructor starts from the animation that StartingAt
 * gives for the chosen segment, and Segments points the base class at the shared segment table.
 * Writing, visiting and reading each handle the base class part first and then this class's own
 * part, which has no fields.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.YappingMaws;

internal sealed partial class YappingMawBodyProjectileAnimation
	: EnemyProjectileFrameAnimation<YappingMawBodyProjectileSegment, EnemyProjectileCommonCue>, IStateGraphNode
{
	/// <summary>
	/// For example, FacingDown starts on StartingAt[FacingDown], the whole FacingDown segment,
	/// which holds the YappingMawFacingDown frame. Cues go through the common projectile cue
	/// runner.
	/// </summary>
	public YappingMawBodyProjectileAnimation(YappingMawBodyProjectileSegment segment)
		: base(segment, YappingMawBodyProjectileAnimations.StartingAt[segment], EnemyProjectileCueRunners.Common<YappingMawBodyProjectileSegment>())
	{
	}

	private protected override IUnpausedAnimationPlay<YappingMawBodyProjectileSegment, EnemyProjectileFrameId, EnemyProjectileCommonCue> Segments =>
		YappingMawBodyProjectileAnimations.Segments;

	private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_YappingMaws_YappingMawBodyProjectileAnimation(global::SuperMetroid.Core.IStateGraphWriter __writer)
	{
		// Base fields must be written before this class's part, because the restoring constructor
		// runs the base reader constructor before it reads its own empty field group.
		__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameAnimation_2(__writer);
		__StateWriteOwn_SuperMetroid_Core_Enemies_YappingMaws_YappingMawBodyProjectileAnimation(__writer);
	}

	private void __StateWriteOwn_SuperMetroid_Core_Enemies_YappingMaws_YappingMawBodyProjectileAnimation(global::SuperMetroid.Core.IStateGraphWriter __writer)
	{
		__writer.Fields(0);
	}

	private void __StateVisitOwn_SuperMetroid_Core_Enemies_YappingMaws_YappingMawBodyProjectileAnimation(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
	{
	}

	private void __StateVisit_SuperMetroid_Core_Enemies_YappingMaws_YappingMawBodyProjectileAnimation(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
	{
		__StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameAnimation_2(__visitor);
		__StateVisitOwn_SuperMetroid_Core_Enemies_YappingMaws_YappingMawBodyProjectileAnimation(__visitor);
	}

	[global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
	private YappingMawBodyProjectileAnimation(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore) : base(__reader, __restore)
	{
		__reader.Created(this);
		// Reads an empty field group, which matches the Fields(0) written for this class.
		__reader.Fields(0);
	}

	void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
	{
		__StateRegister(__registry);
	}

	internal new static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileAnimation))) { return; }
		// Registers writer, reader and visitor callbacks. The reader callback builds the object
		// through the private restoring constructor with a default restore value.
		__registry.Node<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileAnimation>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileAnimation"), (__writer, __value) =>
		{
			__value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_YappingMaws_YappingMawBodyProjectileAnimation(__writer);
		}, __reader =>
		{
			return new global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileAnimation(__reader, default);
		}, (__value, __visitor) =>
		{
			__value.__StateVisit_SuperMetroid_Core_Enemies_YappingMaws_YappingMawBodyProjectileAnimation(__visitor);
		}, null);
		__registry.Enum<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileSegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileSegment"), false);
		// This static method hides the base one, so the base generic type has to be registered
		// here explicitly.
		global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameAnimation<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileSegment, global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCue>.__StateRegister(__registry);
	}
}
