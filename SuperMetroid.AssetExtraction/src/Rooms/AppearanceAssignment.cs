using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.Artwork;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
///   An assignment of a value to every input an appearance is conditioned upon: one cell of
///   the space of values the inputs of a room can take.
/// </summary>
internal sealed partial class AppearanceAssignment : IStateGraphNode
{
  /// <summary>
  ///   An appearance nothing is conditioned upon: no input and no value.
  /// </summary>
  internal static AppearanceAssignment OfNoInput { get; } = new( ImmutableArray<AppearanceInput>.Empty,
                                                                 new ( ) );

  /// <summary>
  /// Holds exactly the keys of Inputs. With no inputs it is empty, so ShowsLoadThroughout is true.
  /// </summary>
  private readonly Dictionary<AppearanceInput, string> values;

  /// <param name="inputs">
  ///   The inputs conditioning the appearance, in the order names are built from them; empty
  ///   when nothing conditions it
  /// </param>
  /// <param name="values">
  ///   One value for each of the inputs
  /// </param>
  internal AppearanceAssignment( ImmutableArray<AppearanceInput> inputs,
                                 Dictionary<AppearanceInput, string> values )
  {
    Ensure.NotNull( values );

    // Equal counts, with every input found as a key, leave no value for an input outside the list,
    // as long as no input repeats.
    if ( values.Count != inputs.Length || inputs.Any( input => !values.ContainsKey( input ) ) )
    {
      throw new ArgumentException( "An appearance assignment gives each of its inputs one value.",
                                   nameof( values ) );
    }

    Inputs      = inputs;
    // Stored as given, not copied, so later changes to the dictionary bypass the check above.
    this.values = values;
  }

  /// <summary>
  ///   The inputs this assignment gives values to.
  /// </summary>
  internal ImmutableArray<AppearanceInput> Inputs { get; }

  /// <summary>
  ///   Whether every input carries the value "-".
  /// </summary>
  internal bool ShowsLoadThroughout => values.Values.All( value => value == "-" );

  /// <summary>
  ///   The value the assignment gives the input, when it gives one at all.
  /// </summary>
  internal bool TryValueOf( AppearanceInput input, [NotNullWhen( true )] out string? value )
  {
    return values.TryGetValue( input, out value );
  }

  /// <summary>
  ///   The value this assignment gives the input, which every input of the space carries.
  /// </summary>
  internal string ValueOf( AppearanceInput input ) => Ensure.Listed( values, input );

  /// <summary>
  ///   The name of an imagery subject under this assignment, built from the inputs and their
  ///   values in input order.
  /// </summary>
  internal string NameOf( string subject ) => AppearancePictureNames.Of( subject, Inputs, InNameOrder( ) );

  /// <summary>
  ///   The name of a block picture under this assignment, built from the inputs and their
  ///   values in input order.
  /// </summary>
  internal string NameOfBlock( int block ) => RoomBlockPictureNames.Of( block, Inputs, InNameOrder( ) );

  /// <summary>
  /// Values follow Inputs, not dictionary order, so names stay stable: inputs [A, B] give [value of
  /// A, value of B]. Every lookup succeeds because the constructor required a value for each input.
  /// </summary>
  private string[] InNameOrder( ) => Inputs.Select( ValueOf ).ToArray( );
}
