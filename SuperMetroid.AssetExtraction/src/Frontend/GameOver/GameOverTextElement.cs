/*
 * Five game over text elements, from the title at zero down to the return-to-title choice.
 */
namespace SuperMetroid.AssetExtraction.Frontend.GameOver;
public enum GameOverTextElement { Title, Objective, Prompt, ReturnToGame, ReturnToTitle }
