using System.Collections.Immutable;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// One of an image's eight colour groups.
/// </summary>
public readonly partial record struct ImageColourGroup
{
   /// <summary>
   /// How many groups an image has.
   /// </summary>
   public const int Count = 8;

   /// <summary>
   /// How many colours a group names. In the palette a group is one
   /// <see cref="Colours"/>-colour run.
   /// </summary>
   public const int Colours = 16;

   /// <summary>
   /// How many colours an image that does not use the full palette has between its groups.
   /// </summary>
   public const int HalfColours = 128;

   private readonly int number;

   internal ImageColourGroup(int number)
   {
      this.number = Ensure.BetweenInclusive(0, Count - 1, number, nameof(number));
   }

   internal int Number => number;

   /// <summary>How many colours the given image's groups have between them.</summary>
   public static int ColourCountOf(SpriteImageColours colours) =>
      colours == SpriteImageColours.FullPalette ? 256 : HalfColours;
}

/// <summary>
/// Lookups of colour groups, and operations on sets of them.
/// </summary>
internal static partial class ImageColourGroupPainting
{
   /// <summary>
   /// Every group, in order.
   /// </summary>
   internal static ImmutableArray<ImageColourGroup> Every { get; } =
      ImmutableCollectionsMarshal.AsImmutableArray(Enumerable.Range(0, ImageColourGroup.Count).Select(number => new ImageColourGroup(number)).ToArray());

   /// <summary>The group with the given number.</summary>
   internal static ImageColourGroup Numbered(int number)
   {
      var count = Every.Length;
      // Every holds group n at index n, so the checked number is also its index.
      return Every[Ensure.BetweenInclusive(0, count - 1, number, nameof(number))];
   }

   /// <summary>
   /// The group that a palette index belongs to - <c>index / 16</c>, because a palette's groups are
   /// the sixteen-colour runs.
   /// </summary>
   internal static ImageColourGroup OfInk(int paletteIndex) => Numbered(paletteIndex / ImageColourGroup.Colours);

   /// <summary>
   /// Shift binds tighter than &amp;, so this tests the single bit 1 &lt;&lt; Number; group 3 tests
   /// the value 8.
   /// </summary>
   internal static bool Contains(this ImageColourGroups groups, ImageColourGroup group) =>
      (groups.Members & 1 << group.Number) != 0;

   /// <summary>
   /// The default value has no bits set, which is the empty set and lies within the range the
   /// constructor allows.
   /// </summary>
   internal static ImageColourGroups None => default;

   /// <summary>
   /// Adding a group that is already present leaves the set unchanged. Number is at most 7, so the
   /// result stays within EveryMember.
   /// </summary>
   internal static ImageColourGroups With(this ImageColourGroups groups, ImageColourGroup group) =>
      new(groups.Members | 1 << group.Number);

   /// <summary>
   /// Bitwise OR of both sets, e.g. 5 (groups 0 and 2) with 2 (group 1) gives 7.
   /// </summary>
   internal static ImageColourGroups Union(this ImageColourGroups groups, ImageColourGroups other) =>
      new(groups.Members | other.Members);
}

/// <summary>
/// A set of colour groups.
/// </summary>
public readonly partial record struct ImageColourGroups
{
   /// <summary>
   /// All eight group bits are set: (1 &lt;&lt; 8) - 1 = 255, the largest valid set.
   /// </summary>
   internal const int EveryMember = (1 << ImageColourGroup.Count) - 1;

   private readonly int members;

   internal ImageColourGroups(int members)
   {
      this.members = Ensure.BetweenInclusive(0, EveryMember, members, nameof(members));
   }

   /// <summary>
   /// Bit <c>1 &lt;&lt; n</c> is set iff group <c>n</c> is among them.
   /// </summary>
   internal int Members => members;
}
