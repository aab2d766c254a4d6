/*
 * Holds the fixed animation data for the maw body projectile: two segments, FacingDown and
 * FacingUp, each a single held frame. Segments gives the frames of each segment, and StartingAt
 * turns each segment into a whole-segment animation that holds at its end. The projectile
 * animation reads both tables. The static constructor marks the class in the state-graph catalog
 * initializations, and __StateRegister lists both tables as catalog members.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.YappingMaws;

internal static partial class YappingMawBodyProjectileAnimations
{
	/// <summary>
	/// Holds the result of marking this class in the catalog initializations. It is set once, in
	/// the static constructor.
	/// </summary>
	private static readonly bool __StateCatalogInitialized;

	/// <summary>
	/// Each segment has exactly one beat, so it shows the same frame for as long as it plays.
	/// </summary>
	internal static UnpausedAnimationSegments<YappingMawBodyProjectileSegment, EnemyProjectileFrameId, EnemyProjectileCommonCue> Segments { get; } =
		new(new Dictionary<YappingMawBodyProjectileSegment, AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused[]>
		{
			[YappingMawBodyProjectileSegment.FacingDown] =
			[
				Hold(EnemyProjectileFrameId.YappingMawFacingDown),
			],
			[YappingMawBodyProjectileSegment.FacingUp] =
			[
				Hold(EnemyProjectileFrameId.YappingMawFacingUp),
			],
		});

	/// <summary>
	/// Must stay below Segments. Static initializers run in text order, and this one calls
	/// Segments.Whole, which would find null if Segments were not built yet.
	/// </summary>
	internal static IReadOnlyDictionary<YappingMawBodyProjectileSegment, Animation<YappingMawBodyProjectileSegment>> StartingAt { get; } =
		new Dictionary<YappingMawBodyProjectileSegment, Animation<YappingMawBodyProjectileSegment>>
		{
			[YappingMawBodyProjectileSegment.FacingDown] = new([Segments.Whole(YappingMawBodyProjectileSegment.FacingDown)], AnimationEnd.Holds),
			[YappingMawBodyProjectileSegment.FacingUp] = new([Segments.Whole(YappingMawBodyProjectileSegment.FacingUp)], AnimationEnd.Holds),
		};

	/// <summary>
	/// Wraps a frame in a HeldFrame beat typed as Unpaused, which keeps the table entries above
	/// short.
	/// </summary>
	private static AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused Hold(EnemyProjectileFrameId frame) =>
		new AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.HeldFrame(frame);

	internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
	{
		// When Begin returns false, registration stops here, and the enums, tables and catalog
		// entries below are not added.
		if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileAnimations))) { return; }
		__registry.Name(typeof(global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileAnimations), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileAnimations"));
		__registry.Enum<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileSegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileSegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId"), false);
		global::SuperMetroid.Core.Animation.UnpausedAnimationSegments<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileSegment, global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId, global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCue>.__StateRegister(__registry);
		global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileSegment>.__StateRegister(__registry);
		__registry.Map<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileSegment, global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileSegment>>();
		__registry.Enum<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileSegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileSegment"), false);
		__registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId"), false);
		global::SuperMetroid.Core.Animation.UnpausedAnimationSegments<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileSegment, global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId, global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCue>.__StateRegister(__registry);
		global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileSegment>.__StateRegister(__registry);
		__registry.Map<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileSegment, global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileSegment>>();
		// The catalog members read the properties through lambdas, so each value is read only when
		// its lambda is invoked, not while this line runs.
		__registry.Catalog(typeof(global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileAnimations), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileAnimations"), new global::SuperMetroid.Core.StateGraphCatalogMember("Segments", () => global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileAnimations.Segments), new global::SuperMetroid.Core.StateGraphCatalogMember("StartingAt", () => global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileAnimations.StartingAt));
	}

	static YappingMawBodyProjectileAnimations()
	{
		// Runs after the static initializers above, so both tables already exist when the class is
		// marked.
		__StateCatalogInitialized = global::SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileAnimations));
	}
}
