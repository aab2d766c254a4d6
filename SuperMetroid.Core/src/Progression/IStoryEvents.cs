namespace SuperMetroid.Core.Progression;

/// <summary>Reads and records the story events of the running game.</summary>
public interface IStoryEvents
{
    bool Has(StoryEvent storyEvent);

    void Set(StoryEvent storyEvent);
}
