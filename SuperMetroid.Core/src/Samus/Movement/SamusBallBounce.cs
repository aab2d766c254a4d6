
namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// Identifies a ball bounce by the bouncing ball and the rebound it belongs to.
/// </summary>
/// <param name="Ball">The ball form that is bouncing.</param>
/// <param name="Rebound">Whether this is the first or second bounce.</param>
[StateGraph]
public readonly partial record struct SamusBallBounce(
	SamusBouncingBall Ball,
	SamusBallRebound Rebound
)
{
	/// <summary>
	/// Record structs compare by value, so any bounce built from the same ball and rebound equals
	/// these presets; callers need not use them.
	/// </summary>
	public static SamusBallBounce MorphBallFirst { get; } = new(SamusBouncingBall.MorphBall, SamusBallRebound.First);

	public static SamusBallBounce MorphBallSecond { get; } = new(SamusBouncingBall.MorphBall, SamusBallRebound.Second);

	public static SamusBallBounce SpringBallFirst { get; } = new(SamusBouncingBall.SpringBall, SamusBallRebound.First);

	public static SamusBallBounce SpringBallSecond { get; } = new(SamusBouncingBall.SpringBall, SamusBallRebound.Second);
}
