/*
 * Maps background character slots to the artwork that occupies them. A placement records one
 * contiguous character range in a set. Covers tests whether a character is in that range, ShownAt
 * turns a character into a word offset within the artwork using the set's bytes per character, and
 * BindTo passes the range to a bindings object. Extension methods give each set's bytes per
 * character and total character count, and convert a byte count into whole characters.
 */
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Video;

/// <summary>Range of background characters that holds one artwork.</summary>
[PublicAPI]
[StateGraph( NodesOnly = true )]
public sealed partial record BgCharacterPlacement
{
	public BgCharacterPlacement( BgArtworkIdentity Identity, BgCharacterSet Set, int FirstCharacter,
		int CharacterCount )
	{
		this.Identity = Identity;
		this.Set = Set;
		this.FirstCharacter = FirstCharacter;
		this.CharacterCount = CharacterCount;
	}

	public BgArtworkIdentity Identity { get; init; }
	public BgCharacterSet Set { get; init; }
	public int FirstCharacter { get; init; }
	public int CharacterCount { get; init; }

	public bool Covers( BgCharacterSet set, int character )
	{
		// The range is half-open, so FirstCharacter 10 with CharacterCount 4 covers characters 10
		// through 13 only.
		return set == Set && character >= FirstCharacter && character < FirstCharacter + CharacterCount;
	}

	public BgArtworkShown ShownAt( int character )
	{
		// Bytes are halved to get words: a Tiles character 3 past FirstCharacter gives 3 * 32 / 2
		// = 48. The character is not checked against the range here.
		return new BgArtworkShown(
			Identity,
			( character - FirstCharacter ) * Set.CharacterBytes() / 2 );
	}

	/// <summary>Applies this placement to the given artwork bindings.</summary>
	public void BindTo( BgArtworkBindings bindings )
	{
		Ensure.NotNull( bindings, nameof( bindings ) )
			.Bind( Identity, Set, FirstCharacter, CharacterCount );
	}

	public void Deconstruct( out BgArtworkIdentity Identity, out BgCharacterSet Set, out int FirstCharacter,
		out int CharacterCount )
	{
		Identity = this.Identity;
		Set = this.Set;
		FirstCharacter = this.FirstCharacter;
		CharacterCount = this.CharacterCount;
	}
}

/// <summary>Artwork shown by one character, with the word offset into that artwork.</summary>
[PublicAPI]
[StateGraph( NodesOnly = true )]
public readonly partial record struct BgArtworkShown( BgArtworkIdentity Artwork, int WordOffset );

public static partial class BgCharacterSets
{
	public static int CharacterBytes( this BgCharacterSet set ) => set switch
	{
		BgCharacterSet.Tiles => 32,
		BgCharacterSet.Layer3 => 16,
		_ => throw new ArgumentOutOfRangeException( nameof( set ), set, "Unknown background character set." )
	};

	public static int CharactersIn( this BgCharacterSet set, int byteCount )
	{
		int bytes = set.CharacterBytes();
		// Layer3 uses 16 bytes per character, so 48 bytes gives 3 characters, while 40 bytes
		// throws.
		if ( byteCount % bytes != 0 )
			throw new InvalidDataException( $"{byteCount} bytes are not whole {set} characters." );

		return byteCount / bytes;
	}

	/// <summary>
	/// Enum values other than the two listed sets throw instead of falling back to a default.
	/// </summary>
	public static int CharacterCount( this BgCharacterSet set ) => set switch
	{
		BgCharacterSet.Tiles => 1024,
		BgCharacterSet.Layer3 => 256,
		_ => throw new ArgumentOutOfRangeException( nameof( set ), set, "Unknown background character set." )
	};
}
