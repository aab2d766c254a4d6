using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.AssetExtraction.Video;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
///   The options a computation offers, indexed by input, by the values each input was run at,
///   and by the characters their uploads cover.
/// </summary>
internal sealed partial class AppearanceOptions : IStateGraphNode
{
  /// <param name="options">
  ///   Every option the computation offers
  /// </param>
  internal AppearanceOptions( IReadOnlyList<AppearanceOption> options )
  {
    All = Ensure.NotNull( options );

    for ( int index = 0; index < options.Count; index++ )
    {
      AppearanceOption option = options[index];

      // TryAdd succeeds only for an input's first option, so its index is kept and its collections
      // are made once.
      if ( firstOption.TryAdd( option.Input, index ) )
      {
        values.Add( option.Input, [ ] );
        byValue.Add( option.Input, new Dictionary<string, AppearanceOption>( StringComparer.Ordinal ) );
      }

      // A repeated value of an input keeps its first option here. Later options with that value
      // stay only in All and Reaching.
      if ( byValue[option.Input].TryAdd( option.Value, option ) )
      {
        values[option.Input].Add( option.Value );
      }
    }
  }

  /// <summary>
  ///   Every option the computation offers.
  /// </summary>
  internal IReadOnlyList<AppearanceOption> All { get; }

  /// <summary>
  /// Filled on demand. Each set and character is scanned once, and later calls return the same
  /// array.
  /// </summary>
  private readonly Dictionary<BgCharacterSet, Dictionary<int, AppearanceOption[]>> reaching
    = new ( );

  private readonly Dictionary<AppearanceInput, List<string>> values = new ( );
  private readonly Dictionary<AppearanceInput, Dictionary<string, AppearanceOption>> byValue = new ( );
  /// <summary>
  /// FirstOptionOf reads this directly, so asking for an input without options throws.
  /// </summary>
  private readonly Dictionary<AppearanceInput, int> firstOption = new ( );

  /// <summary>
  ///   The options whose upload covers this character of the set, in the order of
  ///   <see cref="All"/>; a character no upload covers reaches none.
  /// </summary>
  internal AppearanceOption[] Reaching( BgCharacterSet set, int character )
  {
    if ( !reaching.TryGetValue( set, out Dictionary<int, AppearanceOption[]>? perCharacter ) )
    {
      reaching.Add( set, perCharacter = new Dictionary<int, AppearanceOption[]>( ) );
    }

    if ( !perCharacter.TryGetValue( character, out AppearanceOption[]? options ) )
    {
      options = Covering( set, character );
      perCharacter.Add( character, options );
    }

    return options;
  }

  private AppearanceOption[] Covering( BgCharacterSet set, int character )
  {
    // Scanning All keeps its order. A character no upload covers yields an empty array, which is
    // cached too.
    return All.Where( option => option.Upload.Covers( set, character ) ).ToArray( );
  }

  /// <summary>
  ///   The values the computation ran the input at, in their first order.
  /// </summary>
  internal IReadOnlyList<string> ValuesOf( AppearanceInput input )
  {
    // An input never run gives an empty list rather than failing.
    return values.TryGetValue( input, out List<string>? result ) ? result : new List<string>( );
  }

  /// <summary>
  ///   The option whose upload the computation ran while the input held the value, when it
  ///   ran both at all.
  /// </summary>
  internal AppearanceOption? Option( AppearanceInput input, string value )
  {
    return byValue.TryGetValue( input, out Dictionary<string, AppearanceOption>? byInput ) &&
           byInput.TryGetValue( value, out AppearanceOption? option )
             ? option
             : null;
  }

  /// <summary>
  ///   The place in <see cref="All"/> of the first option of this input.
  /// </summary>
  internal int FirstOptionOf( AppearanceInput input ) => firstOption[input];
}
