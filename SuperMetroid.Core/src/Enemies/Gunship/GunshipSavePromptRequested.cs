namespace SuperMetroid.Core.Enemies.Gunship;

internal sealed partial record GunshipSavePromptRequested(
    GunshipSavePrompt Prompt) : EnemyPassEvent;
