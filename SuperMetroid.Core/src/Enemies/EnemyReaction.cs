namespace SuperMetroid.Core.Enemies;

/// <summary>
/// An enemy-table reaction label.
/// Further reactions are created per species.
/// </summary>
public sealed partial class EnemyReaction : IStateGraphNode
{
	/// <summary>
	/// The kind is private, so callers can only distinguish reactions through IsOrdinary and IsDud.
	/// </summary>
	private enum EnemyReactionKind
	{
		Own = 0,
		/// <summary>
		/// OrdinaryTouch and OrdinaryShot share this kind. IsOrdinary cannot tell them apart; only
		/// the instance or Name can.
		/// </summary>
		Ordinary = 1,
		Dud = 2
	}

	/// <summary>
	/// Ordinary enemy damage on Samus touch.
	/// </summary>
	public static EnemyReaction OrdinaryTouch { get; } = new(nameof(OrdinaryTouch), EnemyReactionKind.Ordinary);

	/// <summary>
	/// Ordinary enemy damage on projectile hit.
	/// </summary>
	public static EnemyReaction OrdinaryShot { get; } = new(nameof(OrdinaryShot), EnemyReactionKind.Ordinary);

	/// <summary>
	/// The dud shot reaction.
	/// </summary>
	public static EnemyReaction DudShot { get; } = new(nameof(DudShot), EnemyReactionKind.Dud);

	/// <summary>
	/// A reaction that takes no ordinary damage route.
	/// </summary>
	public static EnemyReaction Ignore { get; } = new(nameof(Ignore));

	/// <summary>
	/// The shared power-bomb reaction.
	/// </summary>
	public static EnemyReaction CommonPowerBomb { get; } = new(nameof(CommonPowerBomb));

	/// <summary>
	/// Private, so every reaction is one of the static instances or comes from OfSpecies. Equality
	/// is not overridden, so two calls to OfSpecies with the same name give two distinct reactions.
	/// </summary>
	private EnemyReaction(string name, EnemyReactionKind kind = EnemyReactionKind.Own)
	{
		// The name is not checked here. The static instances pass nameof labels, and OfSpecies
		// checks for null first.
		Name = name;
		Kind = kind;
	}

	/// <summary>
	/// The assembler label.
	/// </summary>
	public string Name { get; }

	/// <summary>
	/// Whether this reaction takes the ordinary damage route.
	/// Other reactions run their own health adjustment and contact logic.
	/// </summary>
	public bool IsOrdinary => Kind == EnemyReactionKind.Ordinary;

	/// <summary>
	/// Whether this is the dud shot reaction.
	/// </summary>
	public bool IsDud => Kind == EnemyReactionKind.Dud;

	private EnemyReactionKind Kind { get; }

	/// <summary>
	/// Describes this reaction by its canonical label.
	/// </summary>
	public override string ToString() => Name;

	/// <summary>
	/// Creates a species-owned reaction with the given label.
	/// </summary>
	/// <param name="name">The assembler label.</param>
	internal static EnemyReaction OfSpecies(string name)
		=> new(Ensure.NotNull(name, nameof(name)), EnemyReactionKind.Own);
}
