/*
 * Lists the sixteen phases the game can be in, from title and file select through gameplay, death,
 * Ceres, ending and attract demo.
 */
namespace SuperMetroid.Core.Progression;

/// <summary>The phase the game is running in.</summary>
public enum SuperMetroidGameState
{
    Title,
    IntroCinematic,
    FileSelect,
    LoadingGame,
    GameplayFadeIn,
    MainGameplay,
    DoorTransition,
    Pause,
    ReserveTankRefill,
    DeathSequence,
    GameOverMenu,
    TimeUp,
    CeresDestruction,
    CeresDeparture,
    Ending,
    AttractDemo,
}
