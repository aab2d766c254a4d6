namespace SuperMetroid.Core.Rendering;

/// <summary>
/// The parts of a gameplay frame, back to front, as GameplaySceneLayer.Order draws them. The later
/// names are the renderer's names for the same parts.
/// </summary>
public enum GameplayLayer
{
    ActorsBehindRoom,
    BackgroundBackPart,
    BossBodyBehindActors,
    ForegroundBackPart,
    ActorsBehindFrontParts,
    BackgroundFrontPart,
    BossBodyInFrontOfActors,
    ForegroundFrontPart,
    ActorsInFront,

    BackActors = ActorsBehindRoom,
    BackgroundBack = BackgroundBackPart,
    BossBodyBack = BossBodyBehindActors,
    ForegroundBack = ForegroundBackPart,
    MiddleActors = ActorsBehindFrontParts,
    BackgroundFront = BackgroundFrontPart,
    BossBodyFront = BossBodyInFrontOfActors,
    ForegroundFront = ForegroundFrontPart,
    FrontActors = ActorsInFront,
}
