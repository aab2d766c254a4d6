namespace SuperMetroid.Core.Assets;

/// <summary>Which look each encounter's artwork currently shows, as a room's appearance reads it.</summary>
public interface IEncounterLookView
{
    bool Shows(EncounterLook look);
}
