/*
 * Defines three value types that can be saved to and restored from the state graph: an instrument
 * record of five range-checked integers, a music cut key that wraps one driver byte, and a bundle
 * of three read-only metadata lists. Each type registers itself through Describe, which gives the
 * registry a name, a writer delegate, a reader delegate, a visitor delegate and a shape string.
 * Writer and reader must step through the same fields in the same order. The record and the bundle
 * write every value twice, first under a parenthesized argument name and then under its member
 * name. Equality, hashing and ToString all work from the stored fields in declaration order.
 */
namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

internal readonly partial struct SpcInstrumentRecord : global::SuperMetroid.Core.IStateGraphNode, global::System.IEquatable<SpcInstrumentRecord>
{
	/// <summary>
	/// Five byte-or-word values held as Int32. The public constructor checks the first four against
	/// 0 to 255 and the pitch base against 0 to 65535.
	/// </summary>
	private readonly global::System.Int32 _sourceOrNoiseRate;
	private readonly global::System.Int32 _adsr1;
	private readonly global::System.Int32 _adsr2;
	private readonly global::System.Int32 _gain;
	private readonly global::System.Int32 _pitchBase;
	/// <summary>
	/// Each field is set from the result of Ensure.BetweenInclusive with that field's bounds, so a
	/// value such as 256 for Gain or 70000 for PitchBase is checked against those bounds before
	/// anything is stored.
	/// </summary>
	public SpcInstrumentRecord(global::System.Int32 SourceOrNoiseRate, global::System.Int32 Adsr1, global::System.Int32 Adsr2, global::System.Int32 Gain, global::System.Int32 PitchBase)
	{
		_sourceOrNoiseRate = global::SuperMetroid.Core.Ensure.BetweenInclusive(0, 255, SourceOrNoiseRate, "SourceOrNoiseRate");
		_adsr1 = global::SuperMetroid.Core.Ensure.BetweenInclusive(0, 255, Adsr1, "Adsr1");
		_adsr2 = global::SuperMetroid.Core.Ensure.BetweenInclusive(0, 255, Adsr2, "Adsr2");
		_gain = global::SuperMetroid.Core.Ensure.BetweenInclusive(0, 255, Gain, "Gain");
		_pitchBase = global::SuperMetroid.Core.Ensure.BetweenInclusive(0, 65535, PitchBase, "PitchBase");
	}
	/// <summary>
	/// The init accessors let an object initializer or a with expression replace a field on the new
	/// copy; outside construction the members are read-only.
	/// </summary>
	public global::System.Int32 SourceOrNoiseRate { get => _sourceOrNoiseRate; init => _sourceOrNoiseRate = value; }
	public global::System.Int32 Adsr1 { get => _adsr1; init => _adsr1 = value; }
	public global::System.Int32 Adsr2 { get => _adsr2; init => _adsr2 = value; }
	public global::System.Int32 Gain { get => _gain; init => _gain = value; }
	public global::System.Int32 PitchBase { get => _pitchBase; init => _pitchBase = value; }
	/// <summary>
	/// Writes the full saved form. It first writes a five-field block under the parenthesized
	/// argument names in constructor-parameter order, then the member-named block from
	/// __StateWriteOwn. Both blocks carry the same five numbers, which matches the ten entries in
	/// the shape string given at registration, so whatever reads this form must consume both blocks
	/// in this order.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord(global::SuperMetroid.Core.IStateGraphWriter __writer)
	{
		__writer.Fields(5);
		__writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord_0);
		__writer.WriteScalar<global::System.Int32>(SourceOrNoiseRate);
		__writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord_1);
		__writer.WriteScalar<global::System.Int32>(Adsr1);
		__writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord_2);
		__writer.WriteScalar<global::System.Int32>(Adsr2);
		__writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord_3);
		__writer.WriteScalar<global::System.Int32>(Gain);
		__writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord_4);
		__writer.WriteScalar<global::System.Int32>(PitchBase);
		__StateWriteOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord(__writer);
	}
	/// <summary>
	/// Writes the five member values under their plain field keys in declaration order. Any change
	/// to this order or count must also be made in the shape string passed to __StateRegister.
	/// </summary>
	private void __StateWriteOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord(global::SuperMetroid.Core.IStateGraphWriter __writer)
	{
		__writer.Fields(5);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord_0);
		__writer.WriteScalar<global::System.Int32>(SourceOrNoiseRate);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord_1);
		__writer.WriteScalar<global::System.Int32>(Adsr1);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord_2);
		__writer.WriteScalar<global::System.Int32>(Adsr2);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord_3);
		__writer.WriteScalar<global::System.Int32>(Gain);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord_4);
		__writer.WriteScalar<global::System.Int32>(PitchBase);
	}
	/// <summary>
	/// Empty because all five members are scalars, so there is no child node to report to the
	/// visitor.
	/// </summary>
	private void __StateVisitOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord(global::SuperMetroid.Core.IStateGraphVisitor __visitor) { }
	/// <summary>
	/// The visitor delegate registered in __StateRegister calls this; it only forwards to the
	/// own-member visit.
	/// </summary>
	private void __StateVisit_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
	{
		__StateVisitOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord(__visitor);
	}
	/// <summary>
	/// This is an explicit interface member, so registration is reached through IStateGraphNode or
	/// the static __StateRegister, not as a public method on the struct.
	/// </summary>
	void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
	{
		__StateRegister(__registry);
	}
	/// <summary>
	/// When Begin returns false, the method returns before Node, so no delegates are added on that
	/// call. Otherwise the writer delegate uses the restore-order form, the reader delegate builds
	/// a value from the reader with a default StateGraphRestore, and the visitor delegate uses the
	/// empty visit.
	/// </summary>
	internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(SpcInstrumentRecord)))
		{
			return;
		}
		// The final string spells out the written form: five parenthesized argument fields and
		// then five member fields, all int, in the order the writer emits them.
		__registry.Node<SpcInstrumentRecord>(
			new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcInstrumentRecord", global::System.Array.Empty<global::System.Type>()),
			new global::System.Action<global::SuperMetroid.Core.IStateGraphWriter, SpcInstrumentRecord>((__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord(__writer)),
			new global::System.Func<global::SuperMetroid.Core.IStateGraphReader, SpcInstrumentRecord>(__reader => new SpcInstrumentRecord(__reader, default(global::SuperMetroid.Core.StateGraphRestore))),
			new global::System.Action<SpcInstrumentRecord, global::SuperMetroid.Core.IStateGraphVisitor>((__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord(__visitor)),
			"SuperMetroid.AssetExtraction.Audio.Synthesis.SpcInstrumentRecord{(SourceOrNoiseRate):int;(Adsr1):int;(Adsr2):int;(Gain):int;(PitchBase):int;SourceOrNoiseRate:int;Adsr1:int;Adsr2:int;Gain:int;PitchBase:int;}");
	}
	/// <summary>
	/// Keys for the member-named block, one per member in write order; each pairs the type's full
	/// name with the member name.
	/// </summary>
	private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcInstrumentRecord", "SourceOrNoiseRate");
	private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcInstrumentRecord", "Adsr1");
	private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcInstrumentRecord", "Adsr2");
	private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord_3 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcInstrumentRecord", "Gain");
	private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord_4 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcInstrumentRecord", "PitchBase");
	/// <summary>
	/// Keys for the argument-named block. The parentheses keep these keys distinct from the member
	/// keys that carry the same values.
	/// </summary>
	private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcInstrumentRecord", "(SourceOrNoiseRate)");
	private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcInstrumentRecord", "(Adsr1)");
	private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcInstrumentRecord", "(Adsr2)");
	private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord_3 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcInstrumentRecord", "(Gain)");
	private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcInstrumentRecord_4 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcInstrumentRecord", "(PitchBase)");
	/// <summary>
	/// Builds text such as SpcInstrumentRecord { SourceOrNoiseRate = 1, Adsr1 = 2, Adsr2 = 3, Gain
	/// = 4, PitchBase = 5 }. The space before the closing brace is added only when PrintMembers
	/// returns true.
	/// </summary>
	public override global::System.String ToString()
	{
		var builder = new global::System.Text.StringBuilder();
		builder.Append("SpcInstrumentRecord");
		builder.Append(" { ");
		if (PrintMembers(builder))
		{
			builder.Append(' ');
		}
		builder.Append('}');
		return builder.ToString();
	}
	/// <summary>
	/// Always writes all five members as comma-separated name = value pairs, so it always returns
	/// true.
	/// </summary>
	private global::System.Boolean PrintMembers(global::System.Text.StringBuilder builder)
	{
		builder.Append("SourceOrNoiseRate = ");
		builder.Append(SourceOrNoiseRate.ToString());
		builder.Append(", Adsr1 = ");
		builder.Append(Adsr1.ToString());
		builder.Append(", Adsr2 = ");
		builder.Append(Adsr2.ToString());
		builder.Append(", Gain = ");
		builder.Append(Gain.ToString());
		builder.Append(", PitchBase = ");
		builder.Append(PitchBase.ToString());
		return true;
	}
	/// <summary>
	/// Both operators go through Equals(SpcInstrumentRecord), so != is exactly the negation of
	/// field-by-field equality.
	/// </summary>
	public static global::System.Boolean operator !=(global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcInstrumentRecord left, global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcInstrumentRecord right) => !(left == right);
	public static global::System.Boolean operator ==(global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcInstrumentRecord left, global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcInstrumentRecord right) => left.Equals(right);
	/// <summary>
	/// Folds the fields in declaration order with the multiplier -1521134295, wrapping on overflow
	/// in the default unchecked context. For example, (0,0,0,0,7) hashes to 7 and (0,0,0,1,0)
	/// hashes to -1521134295. Equal records always produce equal hashes, as Equals requires.
	/// </summary>
	public override global::System.Int32 GetHashCode()
	{
		return (((_sourceOrNoiseRate * -1521134295 + _adsr1) * -1521134295 + _adsr2) * -1521134295 + _gain) * -1521134295 + _pitchBase;
	}
	/// <summary>
	/// Any object that is not an SpcInstrumentRecord, including null, compares unequal.
	/// </summary>
	public override global::System.Boolean Equals(global::System.Object? obj) => obj is SpcInstrumentRecord other && Equals(other);
	/// <summary>
	/// Compares the backing fields directly and stops at the first difference.
	/// </summary>
	public global::System.Boolean Equals(global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcInstrumentRecord other)
	{
		return _sourceOrNoiseRate == other._sourceOrNoiseRate
			&& _adsr1 == other._adsr1
			&& _adsr2 == other._adsr2
			&& _gain == other._gain
			&& _pitchBase == other._pitchBase;
	}
	/// <summary>
	/// Returns the members in constructor-parameter order, so var (source, adsr1, adsr2, gain,
	/// pitch) = record mirrors new SpcInstrumentRecord(source, adsr1, adsr2, gain, pitch).
	/// </summary>
	public void Deconstruct(out global::System.Int32 SourceOrNoiseRate, out global::System.Int32 Adsr1, out global::System.Int32 Adsr2, out global::System.Int32 Gain, out global::System.Int32 PitchBase)
	{
		SourceOrNoiseRate = this.SourceOrNoiseRate;
		Adsr1 = this.Adsr1;
		Adsr2 = this.Adsr2;
		Gain = this.Gain;
		PitchBase = this.PitchBase;
	}
}

internal readonly partial struct SpcMusicCutKey : global::SuperMetroid.Core.IStateGraphNode, global::System.IEquatable<SpcMusicCutKey>
{
	/// <summary>
	/// This is the only state. A value of 0 means no cut, and default(SpcMusicCutKey) holds exactly
	/// that.
	/// </summary>
	private readonly global::System.Int32 _driverByte;
	/// <summary>
	/// The constructor is private, so values come only from Off, FromArgument or the state-graph
	/// reader, never from a raw byte supplied by a caller.
	/// </summary>
	private SpcMusicCutKey(global::System.Int32 stored)
	{
		_driverByte = stored;
	}
	/// <summary>
	/// default leaves the driver byte at 0, so Off.Holds is false and Off equals any other default
	/// value.
	/// </summary>
	internal static global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicCutKey Off => default;
	/// <summary>
	/// Stores the argument shifted up by one and passed through SpcDriverWrap.Byte. For example, an
	/// argument of 0 gives Byte(1), which keeps it apart from Off's 0 as long as that call returns
	/// a nonzero value.
	/// </summary>
	internal static global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicCutKey FromArgument(global::System.Int32 argument) => new SpcMusicCutKey(SpcDriverWrap.Byte(argument + 1));
	/// <summary>
	/// True for any nonzero driver byte. Whether a FromArgument result holds therefore depends on
	/// what SpcDriverWrap.Byte returns for argument + 1.
	/// </summary>
	internal global::System.Boolean Holds => DriverByte != 0;
	internal global::System.Int32 DriverByte => _driverByte;
	/// <summary>
	/// Unlike the record and the bundle, this type has no argument-named block; the saved form is
	/// the single DriverByte field, which matches its shape string.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicCutKey(global::SuperMetroid.Core.IStateGraphWriter __writer)
	{
		__StateWriteOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicCutKey(__writer);
	}
	private void __StateWriteOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicCutKey(global::SuperMetroid.Core.IStateGraphWriter __writer)
	{
		__writer.Fields(1);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicCutKey_0);
		__writer.WriteScalar<global::System.Int32>(DriverByte);
	}
	/// <summary>
	/// Empty because the one member is a scalar, so there are no children to visit.
	/// </summary>
	private void __StateVisitOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicCutKey(global::SuperMetroid.Core.IStateGraphVisitor __visitor) { }
	private void __StateVisit_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicCutKey(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
	{
		__StateVisitOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicCutKey(__visitor);
	}
	/// <summary>
	/// Reads back exactly what __StateWriteOwn writes: a one-field header, the DriverByte key and
	/// one Int32, in that order. The restore argument is not consulted.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
	private SpcMusicCutKey(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
	{
		__reader.Fields(1);
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicCutKey_0);
		_driverByte = __reader.ReadScalar<global::System.Int32>();
	}
	void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
	{
		__StateRegister(__registry);
	}
	/// <summary>
	/// Follows the same pattern as the record. A false result from Begin returns before Node, and
	/// the shape string lists only DriverByte:int because nothing else is written.
	/// </summary>
	internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(SpcMusicCutKey)))
		{
			return;
		}
		__registry.Node<SpcMusicCutKey>(
			new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicCutKey", global::System.Array.Empty<global::System.Type>()),
			new global::System.Action<global::SuperMetroid.Core.IStateGraphWriter, SpcMusicCutKey>((__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicCutKey(__writer)),
			new global::System.Func<global::SuperMetroid.Core.IStateGraphReader, SpcMusicCutKey>(__reader => new SpcMusicCutKey(__reader, default(global::SuperMetroid.Core.StateGraphRestore))),
			new global::System.Action<SpcMusicCutKey, global::SuperMetroid.Core.IStateGraphVisitor>((__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicCutKey(__visitor)),
			"SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicCutKey{DriverByte:int;}");
	}
	private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicCutKey_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicCutKey", "DriverByte");
	/// <summary>
	/// Because PrintMembers writes nothing and returns false, the text is always SpcMusicCutKey {
	/// }, whatever the driver byte is.
	/// </summary>
	public override global::System.String ToString()
	{
		var builder = new global::System.Text.StringBuilder();
		builder.Append("SpcMusicCutKey");
		builder.Append(" { ");
		if (PrintMembers(builder))
		{
			builder.Append(' ');
		}
		builder.Append('}');
		return builder.ToString();
	}
	/// <summary>
	/// Returns false without writing anything, which drops the space that ToString would otherwise
	/// add before the closing brace.
	/// </summary>
	private global::System.Boolean PrintMembers(global::System.Text.StringBuilder builder) => false;
	public static global::System.Boolean operator !=(global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicCutKey left, global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicCutKey right) => !(left == right);
	public static global::System.Boolean operator ==(global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicCutKey left, global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicCutKey right) => left.Equals(right);
	/// <summary>
	/// The driver byte itself is the hash, so Off hashes to 0.
	/// </summary>
	public override global::System.Int32 GetHashCode() => _driverByte;
	public override global::System.Boolean Equals(global::System.Object? obj) => obj is SpcMusicCutKey other && Equals(other);
	/// <summary>
	/// Two keys are equal exactly when their driver bytes match.
	/// </summary>
	public global::System.Boolean Equals(global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicCutKey other) => _driverByte == other._driverByte;
}

internal sealed partial record SpcMusicDefinitionBundle : global::SuperMetroid.Core.IStateGraphNode, global::System.IEquatable<SpcMusicDefinitionBundle>
{
	/// <summary>
	/// These fields hold the list references as given; the constructor neither copies nor
	/// null-checks them. If a caller later changes a mutable list passed in through these
	/// interfaces, the bundle sees the change.
	/// </summary>
	private readonly global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicTrackMetadata> _tracks;
	private readonly global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicPhraseMetadata> _phrases;
	private readonly global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicProgramMetadata> _programs;
	public SpcMusicDefinitionBundle(global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicTrackMetadata> Tracks, global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicPhraseMetadata> Phrases, global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicProgramMetadata> Programs)
	{
		_tracks = Tracks;
		_phrases = Phrases;
		_programs = Programs;
	}
	/// <summary>
	/// Part of both Equals and GetHashCode. Because the record is sealed, this is always
	/// typeof(SpcMusicDefinitionBundle).
	/// </summary>
	private global::System.Type EqualityContract => typeof(SpcMusicDefinitionBundle);
	public global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicTrackMetadata> Tracks { get => _tracks; init => _tracks = value; }
	public global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicPhraseMetadata> Phrases { get => _phrases; init => _phrases = value; }
	public global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicProgramMetadata> Programs { get => _programs; init => _programs = value; }
	/// <summary>
	/// Writes each list twice, first under the parenthesized argument names and then, through
	/// __StateWriteOwn, under the member names. The lists go through the object overload of Write
	/// rather than WriteScalar.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicDefinitionBundle(global::SuperMetroid.Core.IStateGraphWriter __writer)
	{
		__writer.Fields(3);
		__writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicDefinitionBundle_0);
		__writer.Write((global::System.Object)Tracks);
		__writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicDefinitionBundle_1);
		__writer.Write((global::System.Object)Phrases);
		__writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicDefinitionBundle_2);
		__writer.Write((global::System.Object)Programs);
		__StateWriteOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicDefinitionBundle(__writer);
	}
	private void __StateWriteOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicDefinitionBundle(global::SuperMetroid.Core.IStateGraphWriter __writer)
	{
		__writer.Fields(3);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicDefinitionBundle_0);
		__writer.Write((global::System.Object)Tracks);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicDefinitionBundle_1);
		__writer.Write((global::System.Object)Phrases);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicDefinitionBundle_2);
		__writer.Write((global::System.Object)Programs);
	}
	/// <summary>
	/// Reports the three lists as children under their member keys, in the same order they are
	/// written. A null list is still passed to Child.
	/// </summary>
	private void __StateVisitOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicDefinitionBundle(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
	{
		__visitor.Child(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicDefinitionBundle_0, (global::System.Object)Tracks);
		__visitor.Child(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicDefinitionBundle_1, (global::System.Object)Phrases);
		__visitor.Child(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicDefinitionBundle_2, (global::System.Object)Programs);
	}
	private void __StateVisit_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicDefinitionBundle(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
	{
		__StateVisitOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicDefinitionBundle(__visitor);
	}
	void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
	{
		__StateRegister(__registry);
	}
	/// <summary>
	/// Registers the bundle with a null shape string, then registers Sequence handling for each of
	/// the three element types. The Sequence calls come after Node, so they are skipped along with
	/// it when Begin returns false.
	/// </summary>
	internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(SpcMusicDefinitionBundle)))
		{
			return;
		}
		__registry.Node<SpcMusicDefinitionBundle>(
			new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicDefinitionBundle", global::System.Array.Empty<global::System.Type>()),
			new global::System.Action<global::SuperMetroid.Core.IStateGraphWriter, SpcMusicDefinitionBundle>((__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicDefinitionBundle(__writer)),
			new global::System.Func<global::SuperMetroid.Core.IStateGraphReader, SpcMusicDefinitionBundle>(__reader => new SpcMusicDefinitionBundle(__reader, default(global::SuperMetroid.Core.StateGraphRestore))),
			new global::System.Action<SpcMusicDefinitionBundle, global::SuperMetroid.Core.IStateGraphVisitor>((__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicDefinitionBundle(__visitor)),
			null);
		__registry.Sequence<global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicTrackMetadata>();
		__registry.Sequence<global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicPhraseMetadata>();
		__registry.Sequence<global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicProgramMetadata>();
	}
	/// <summary>
	/// Keys for the member-named block, in write order.
	/// </summary>
	private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicDefinitionBundle_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicDefinitionBundle", "Tracks");
	private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicDefinitionBundle_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicDefinitionBundle", "Phrases");
	private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicDefinitionBundle_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicDefinitionBundle", "Programs");
	/// <summary>
	/// Keys for the argument-named block. The parentheses keep them distinct from the member keys
	/// above.
	/// </summary>
	private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicDefinitionBundle_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicDefinitionBundle", "(Tracks)");
	private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicDefinitionBundle_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicDefinitionBundle", "(Phrases)");
	private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SpcMusicDefinitionBundle_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicDefinitionBundle", "(Programs)");
	public override global::System.String ToString()
	{
		var builder = new global::System.Text.StringBuilder();
		builder.Append("SpcMusicDefinitionBundle");
		builder.Append(" { ");
		if (PrintMembers(builder))
		{
			builder.Append(' ');
		}
		builder.Append('}');
		return builder.ToString();
	}
	/// <summary>
	/// Checks stack depth first, which throws InsufficientExecutionStackException when the stack is
	/// nearly exhausted. It then appends each list through the list's own ToString rather than its
	/// elements.
	/// </summary>
	private global::System.Boolean PrintMembers(global::System.Text.StringBuilder builder)
	{
		global::System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
		builder.Append("Tracks = ");
		builder.Append(Tracks);
		builder.Append(", Phrases = ");
		builder.Append(Phrases);
		builder.Append(", Programs = ");
		builder.Append(Programs);
		return true;
	}
	/// <summary>
	/// Mixes the contract type's hash with each list's hash using the same multiplier as the
	/// record. EqualityComparer.Default gives 0 for a null list, so null lists hash without
	/// throwing.
	/// </summary>
	public override global::System.Int32 GetHashCode()
	{
		return ((global::System.Collections.Generic.EqualityComparer<global::System.Type>.Default.GetHashCode(EqualityContract) * -1521134295
			+ global::System.Collections.Generic.EqualityComparer<global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicTrackMetadata>>.Default.GetHashCode(_tracks)) * -1521134295
			+ global::System.Collections.Generic.EqualityComparer<global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicPhraseMetadata>>.Default.GetHashCode(_phrases)) * -1521134295
			+ global::System.Collections.Generic.EqualityComparer<global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicProgramMetadata>>.Default.GetHashCode(_programs);
	}
	/// <summary>
	/// Returns true at once for the same reference, then rejects null and other contracts, then
	/// compares the lists with EqualityComparer.Default, which calls each list's own Equals. For
	/// arrays and List&lt;T&gt; that is reference identity, so two bundles built from separate
	/// lists with equal contents compare unequal.
	/// </summary>
	public global::System.Boolean Equals(global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicDefinitionBundle? other)
	{
		return ReferenceEquals(this, other)
			|| other is not null
			&& EqualityContract == other.EqualityContract
			&& global::System.Collections.Generic.EqualityComparer<global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicTrackMetadata>>.Default.Equals(_tracks, other._tracks)
			&& global::System.Collections.Generic.EqualityComparer<global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicPhraseMetadata>>.Default.Equals(_phrases, other._phrases)
			&& global::System.Collections.Generic.EqualityComparer<global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicProgramMetadata>>.Default.Equals(_programs, other._programs);
	}
	/// <summary>
	/// Used by with expressions. It copies the three references, so the copy and the original share
	/// the same list instances.
	/// </summary>
	private SpcMusicDefinitionBundle(global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicDefinitionBundle original)
	{
		_tracks = original._tracks;
		_phrases = original._phrases;
		_programs = original._programs;
	}
	/// <summary>
	/// Returns the lists in constructor-parameter order: tracks, phrases, then programs.
	/// </summary>
	public void Deconstruct(out global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicTrackMetadata> Tracks, out global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicPhraseMetadata> Phrases, out global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicProgramMetadata> Programs)
	{
		Tracks = this.Tracks;
		Phrases = this.Phrases;
		Programs = this.Programs;
	}
}
