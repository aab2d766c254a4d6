namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>
/// Immutable value pair; equality compares both Voices and Priority.
/// </summary>
readonly partial record struct SoundLibrarySetup(int Voices, int Priority);
