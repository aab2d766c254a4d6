namespace SuperMetroid.AssetExtraction.Frontend.Pause;
 /// <summary>
 /// Word and Count are stored as given, with no range check.
 /// </summary>
 internal readonly partial record struct PauseButtonLabelSpan(int Word, int Count);
