/*
 * Holds one handler per wall space pirate cue kind; each handler takes that cue and a shared
 * context and returns a result.
 */
namespace SuperMetroid.Core.Enemies.SpacePirates;

using SuperMetroid.Core;

/// <summary>
/// All seven handlers share TContext and TResult, so every case gives the same result type.
/// </summary>
internal sealed record WallSpacePirateCueCases<TContext, TResult>(
    Func<WallSpacePirateCue.Climb, TContext, TResult> Climb,
    Func<WallSpacePirateCue.ChooseClimb, TContext, TResult> ChooseClimb,
    Func<WallSpacePirateCue.FireLaser, TContext, TResult> FireLaser,
    Func<WallSpacePirateCue.PrepareJump, TContext, TResult> PrepareJump,
    Func<WallSpacePirateCue.Begin, TContext, TResult> Begin,
    Func<WallSpacePirateCue.BeginOnWall, TContext, TResult> BeginOnWall,
    Func<WallSpacePirateCue.Signal, TContext, TResult> Signal);
