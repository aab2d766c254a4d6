/*
 * Each main AI step is handed to the species with settings, place, state and frame.
 */
namespace SuperMetroid.Core.Enemies.Puyo;

partial class PuyoEntity
{
    public void RunMainAi(
        IEnemyAiFrame frame
    ) => species.RunPuyoMainAi(Settings, Place, state, frame);
}
