/*
 * Describes one recolouring of a picture as a set of colour-key substitutions plus a Blends flag.
 * The public constructor turns a default array into an empty one and rejects two substitutions for
 * the same replaced key. Equality and hashing compare substitutions element by element and in
 * order. The state-graph members write, read, visit and register the two fields.
 */
namespace SuperMetroid.Core.Assets;

using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;

public sealed partial record PictureRecolouring : IStateGraphNode {
   public PictureRecolouring(ImmutableArray<KeyedSubstitution> substitutions) {
      // A default ImmutableArray would fail when enumerated below, so it is replaced by an empty
      // one.
      Substitutions = substitutions.IsDefault? ImmutableArray<KeyedSubstitution>.Empty : substitutions;
      HashSet<ColourKey> keys = [];
      // Each replaced key may appear once; two substitutions that both replace the same key throw
      // ArgumentException naming that key.
      foreach(KeyedSubstitution substitution in Substitutions)
      if(!keys.Add(substitution.Replaced))
         throw new ArgumentException($"A shade shows the pixels of {substitution.Replaced} in two colours.",nameof(substitutions));
   }

   public ImmutableArray<KeyedSubstitution> Substitutions { get; }

   public required bool Blends { get; init; }

   /// <summary>
   /// Combines Blends with each substitution in order, matching Equals, so equal sequences hash
   /// alike.
   /// </summary>
   public override int GetHashCode() {
      HashCode hash = new();
      hash.Add(Blends);
      foreach(KeyedSubstitution substitution in Substitutions)
      hash.Add(substitution);
      return hash.ToHashCode();
   }

   private void __StateWriteRestoreOrder_SuperMetroid_Core_Assets_PictureRecolouring(IStateGraphWriter __writer) {
      __StateWriteOwn_SuperMetroid_Core_Assets_PictureRecolouring(__writer);
   }
   private void __StateWriteOwn_SuperMetroid_Core_Assets_PictureRecolouring(IStateGraphWriter __writer) {
      __writer.Fields(2);
      __writer.Field(__StateField_SuperMetroid_Core_Assets_PictureRecolouring_0);
      __writer.WriteValue(Substitutions);
      __writer.Field(__StateField_SuperMetroid_Core_Assets_PictureRecolouring_1);
      // Blends is written as a scalar and read back with ReadScalar.
      __writer.WriteScalar(Blends);
   }
   private void __StateVisitOwn_SuperMetroid_Core_Assets_PictureRecolouring(IStateGraphVisitor __visitor) {
      __visitor.Child(__StateField_SuperMetroid_Core_Assets_PictureRecolouring_0, Substitutions);
   }
   private void __StateVisit_SuperMetroid_Core_Assets_PictureRecolouring(IStateGraphVisitor __visitor) {
      __StateVisitOwn_SuperMetroid_Core_Assets_PictureRecolouring(__visitor);
   }
   [SetsRequiredMembers]
   private PictureRecolouring(IStateGraphReader __reader, StateGraphRestore __restore) {
      __reader.Created(this);
      __reader.Fields(2);
      __reader.Field(__StateField_SuperMetroid_Core_Assets_PictureRecolouring_0);
      Substitutions = __reader.Read<ImmutableArray<KeyedSubstitution>>();
      __reader.Field(__StateField_SuperMetroid_Core_Assets_PictureRecolouring_1);
      Blends = __reader.ReadScalar<bool>();
   }

   void IStateGraphNode.Describe(IStateGraphRegistry __registry) { __StateRegister(__registry); }
   /// <summary>
   /// Also registers the substitution array type used by Substitutions.
   /// </summary>
   internal static void __StateRegister(IStateGraphRegistry __registry) {
      if (!__registry.Begin(typeof(PictureRecolouring))) return;
      __registry.Node<PictureRecolouring>(new("SuperMetroid.Core.Assets.PictureRecolouring", Array.Empty<Type>()),
         (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Assets_PictureRecolouring(__writer),
         __reader => new PictureRecolouring(__reader, default),
         (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Assets_PictureRecolouring(__visitor),
         null
      );
      __registry.ImmutableArray<KeyedSubstitution>();
   }

   /// <summary>
   /// Compares the substitutions by their elements, since ImmutableArray's own equality compares
   /// the arrays it wraps rather than their contents.
   /// </summary>
   public bool Equals(PictureRecolouring? other)
      => other is not null && Blends == other.Blends && Substitutions.SequenceEqual(other.Substitutions);

   private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_PictureRecolouring_0 = new("SuperMetroid.Core.Assets.PictureRecolouring", "Substitutions");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_PictureRecolouring_1 = new("SuperMetroid.Core.Assets.PictureRecolouring", "Blends");
}
