namespace SuperMetroid.AssetExtraction;

/// <summary>
/// Names where duplicate properties are checked.
/// </summary>
internal enum DuplicatePropertyScope
{
   /// <summary>
   /// In every object.
   /// </summary>
   EveryObject = 0,

   /// <summary>
   /// Only in objects outside arrays.
   /// </summary>
   OutsideArrays = 1,
}
