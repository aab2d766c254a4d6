#nullable enable

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace SuperMetroid.Core.Audio;

/// <summary>
/// What a room declares for its music: leave it as it stands, play a given track,
/// play the area theme, or silence it.
/// </summary>
public abstract partial record RoomMusicTrack
    : IStateGraphNode
{
    /// <summary>
    /// Whether this value queues a music change for the given entry.
    /// </summary>
    internal abstract bool Queues(RoomMusicEntry entry);

    /// <summary>
    /// Parameterless base construction is private, so only code inside this record can use it,
    /// including the four nested cases. The protected constructors are the other ways in.
    /// </summary>
    private RoomMusicTrack() { }

    /// <summary>Declares a track that plays.</summary>
    public static RoomMusicTrack Plays(MusicTrack track) => new Play(track);

    /// <summary>Writes this node's fields in restore order.</summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Audio_RoomMusicTrack(IStateGraphWriter __writer)
    {
        // The base's restore order is just its own fields, of which there are none. Each derived
        // case calls this before writing its own fields, except Play.
        __StateWriteOwn_SuperMetroid_Core_Audio_RoomMusicTrack(__writer);
    }

    /// <summary>Writes this node's own fields in declaration order.</summary>
    protected void __StateWriteOwn_SuperMetroid_Core_Audio_RoomMusicTrack(IStateGraphWriter __writer)
    {
        // The base record has no persisted fields, so it writes a field count of zero.
        __writer.Fields(0);
    }

    /// <summary>Writes all fields from this node's declaring type onward in declaration order.</summary>
    protected void __StateWriteOwnAll_SuperMetroid_Core_Audio_RoomMusicTrack(IStateGraphWriter __writer)
    {
        // This also writes a count of zero, since this type declares no fields.
        __writer.Fields(0);
    }

    /// <summary>Visits this node's own child references without entering base nodes.</summary>
    protected void __StateVisitOwn_SuperMetroid_Core_Audio_RoomMusicTrack(IStateGraphVisitor __visitor)
    {
    }

    /// <summary>Visits this node's exact child references.</summary>
    protected void __StateVisit_SuperMetroid_Core_Audio_RoomMusicTrack(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Audio_RoomMusicTrack(__visitor);
    }

    /// <summary>Reads this node's own fields after its persisted base description.</summary>
    protected void __StateRestoreOwn_SuperMetroid_Core_Audio_RoomMusicTrack(IStateGraphReader __reader)
    {
        // This reads a zero field count, matching what the base writers emit.
        __reader.Fields(0);
    }

    /// <summary>Constructs this node by reading this node's own fields.</summary>
    [SetsRequiredMembers]
    protected RoomMusicTrack(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The instance is handed to the reader before any field is read. Each derived reader
        // constructor repeats this pair for its own level.
        __reader.Created(this);
        __reader.Fields(0);
    }

    /// <summary>Describes members on this node's persisted kind.</summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>Registers this exact node and exact child references.</summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Only a true result from Begin lets the base and its four cases register. A false result
        // returns before any of them.
        if (!__registry.Begin(typeof(RoomMusicTrack)))
                return;

        __registry.Name(typeof(RoomMusicTrack), new StateGraphName("SuperMetroid.Core.Audio.RoomMusicTrack"));
        // Each case is registered from the base. Registering RoomMusicTrack alone therefore makes
        // Inherit, Play, PlayAreaTheme and Silence known.
        Inherit.__StateRegister(__registry);
        Play.__StateRegister(__registry);
        PlayAreaTheme.__StateRegister(__registry);
        Silence.__StateRegister(__registry);
        // The three shared instances are exposed as catalog members through lambdas and read on
        // demand. Play has no shared instance because each one carries its own track.
        __registry.Catalog(typeof(RoomMusicTrack), new StateGraphName("SuperMetroid.Core.Audio.RoomMusicTrack"), new StateGraphCatalogMember("Inherited", () => Inherited), new StateGraphCatalogMember("PlaysAreaTheme", () => PlaysAreaTheme), new StateGraphCatalogMember("Silenced", () => Silenced));
    }

    /// <summary>Uses the inherited formatting contract.</summary>
    public override string ToString()
    {
        StringBuilder builder = new();

        // With no members, this prints "RoomMusicTrack { }". Each case prints its own name in the
        // same way.
        builder.Append("RoomMusicTrack");
        builder.Append(" { ");

        // A space before the closing brace is added only when members were printed. This gives
        // "Play { Track = X }" but "Silence { }".
        if (PrintMembers(builder))
            builder.Append(' ');

        builder.Append('}');

        return builder.ToString();
    }

    /// <summary>
    /// The base contributes no members, so derived cases add their separator only after a true
    /// result here.
    /// </summary>
    protected virtual bool PrintMembers(StringBuilder builder)
    {
        return false;
    }

    /// <summary>Uses the overridden runtime-representation and value-comparison contracts.</summary>
    public override int GetHashCode()
    {
        // The base carries no fields, so the hash depends only on the exact runtime kind. Every
        // Silence hashes alike.
        return EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
    }

    /// <summary>
    /// Two values are equal when they are the same reference or have the same exact kind. A new
    /// Inherit() therefore equals Inherited.
    /// </summary>
    public virtual bool Equals(RoomMusicTrack? other)
    {
        return ReferenceEquals(this, other)
            || (other is not null)
            && EqualityContract == other.EqualityContract;
    }

    /// <summary>Copies inherited record members for exact derived clones.</summary>
    protected RoomMusicTrack(RoomMusicTrack original)
    {
    }

    /// <summary>Leave the music as it stands.</summary>
    public static RoomMusicTrack Inherited { get; } = new Inherit();

    /// <summary>Play the room's own area theme.</summary>
    public static RoomMusicTrack PlaysAreaTheme { get; } = new PlayAreaTheme();

    /// <summary>Silence the music.</summary>
    public static RoomMusicTrack Silenced { get; } = new Silence();

    /// <summary>Marks <see cref="RoomMusicTrack"/> in the catalog initializations.</summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(RoomMusicTrack));

    /// <summary>Leave the music as it stands.</summary>
    public sealed partial record Inherit : RoomMusicTrack
        , IStateGraphNode
    {
        /// <summary>
        /// This exact kind drives equality and hashing. Inherit has no fields, so all of its
        /// instances compare equal.
        /// </summary>
        protected override Type EqualityContract => typeof(Inherit);

        /// <summary>Leaving the music as it stands never queues.</summary>
        internal override bool Queues(RoomMusicEntry entry) => false;

        /// <summary>Writes this node's fields in restore order.</summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Audio_RoomMusicTrack_Inherit(IStateGraphWriter __writer)
        {
            __StateWriteRestoreOrder_SuperMetroid_Core_Audio_RoomMusicTrack(__writer);
            __StateWriteOwn_SuperMetroid_Core_Audio_RoomMusicTrack_Inherit(__writer);
        }

        /// <summary>Writes this node's own fields in declaration order.</summary>
        private void __StateWriteOwn_SuperMetroid_Core_Audio_RoomMusicTrack_Inherit(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        /// <summary>Visits this node's own child references without entering base nodes.</summary>
        private void __StateVisitOwn_SuperMetroid_Core_Audio_RoomMusicTrack_Inherit(IStateGraphVisitor __visitor)
        {
        }

        /// <summary>Visits this node's exact child references.</summary>
        private void __StateVisit_SuperMetroid_Core_Audio_RoomMusicTrack_Inherit(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Audio_RoomMusicTrack(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Audio_RoomMusicTrack_Inherit(__visitor);
        }

        /// <summary>Defaults this exact record kind.</summary>
        public Inherit()
        {
        }

        /// <summary>Constructs this node by reading this node's own fields.</summary>
        [SetsRequiredMembers]
        private Inherit(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(0);
        }

        /// <summary>Describes members on this node's persisted kind.</summary>
        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        /// <summary>Registers this exact node and exact child references.</summary>
        internal static new void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(Inherit)))
                    return;

            // Registration pairs a writer, a constructor that takes the reader, and a visitor. The
            // last argument is null for every case here.
            __registry.Node<Inherit>(new StateGraphName("SuperMetroid.Core.Audio.RoomMusicTrack+Inherit"), (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Audio_RoomMusicTrack_Inherit(__writer);
            }, (__reader) =>
            {
                // Restore passes a default StateGraphRestore, and the reader constructors shown
                // never read it.
                return new Inherit(__reader, (default(StateGraphRestore)));
            }, (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Audio_RoomMusicTrack_Inherit(__visitor);
            }, null);
        }

        /// <summary>Uses the inherited formatting contract.</summary>
        public override string ToString()
        {
            StringBuilder builder = new();

            builder.Append("Inherit");
            builder.Append(" { ");

            if (PrintMembers(builder))
                builder.Append(' ');

            builder.Append('}');

            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        /// <summary>Uses the inherited runtime-representation and value-comparison contracts.</summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Reference equality short-circuits. Otherwise the base check compares exact kinds, which
        /// is the whole test since Inherit has no fields.
        /// </summary>
        public bool Equals(Inherit? other)
        {
            return ReferenceEquals(this, other)
                || base.Equals(other);
        }

        /// <summary>Copies every member for exact-type cloning.</summary>
        private Inherit(Inherit original) : base(original)
        {
        }
    }

    /// <summary>Play the declared track.</summary>
    public sealed partial record Play(MusicTrack Track) : RoomMusicTrack
        , IStateGraphNode
    {
        /// <summary>
        /// The backing field is set from the primary constructor parameter. The init accessor below
        /// can replace it in an object initializer or a with-expression.
        /// </summary>
        private readonly MusicTrack _track = Track;

        protected override Type EqualityContract => typeof(Play);

        /// <summary>Queues unless the data set is unchanged and the declared track is already playing.</summary>
        internal override bool Queues(RoomMusicEntry entry) =>
            entry.DataSetDiffers || Track != entry.Playing;

        /// <summary>Declared track.</summary>
        public MusicTrack Track
        {
            get => _track;
            init => _track = value;
        }

        /// <summary>Writes this node's fields in restore order.</summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Audio_RoomMusicTrack_Play(IStateGraphWriter __writer)
        {
            // Track is written twice: first under the argument field "(Track)", then under the own
            // field "Track". The base's zero count comes last. Unlike the other cases, which write
            // the base first, Play puts its argument ahead of the base fields.
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Audio_RoomMusicTrack_Play_0);
            __writer.WriteEnum(Track);
            __StateWriteOwn_SuperMetroid_Core_Audio_RoomMusicTrack_Play(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Audio_RoomMusicTrack(__writer);
        }

        /// <summary>Writes this node's own fields in declaration order.</summary>
        private void __StateWriteOwn_SuperMetroid_Core_Audio_RoomMusicTrack_Play(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Audio_RoomMusicTrack_Play_0);
            __writer.WriteEnum(Track);
        }

        /// <summary>Visits this node's own child references without entering base nodes.</summary>
        private void __StateVisitOwn_SuperMetroid_Core_Audio_RoomMusicTrack_Play(IStateGraphVisitor __visitor)
        {
        }

        /// <summary>Visits this node's exact child references.</summary>
        private void __StateVisit_SuperMetroid_Core_Audio_RoomMusicTrack_Play(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Audio_RoomMusicTrack(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Audio_RoomMusicTrack_Play(__visitor);
        }

        /// <summary>Describes members on this node's persisted kind.</summary>
        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        /// <summary>Registers this exact node and exact child references.</summary>
        internal static new void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(Play)))
                    return;

            __registry.Node<Play>(new StateGraphName("SuperMetroid.Core.Audio.RoomMusicTrack+Play"), (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Audio_RoomMusicTrack_Play(__writer);
            }, (__reader) =>
            {
                return new Play(__reader, (default(StateGraphRestore)));
            }, (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Audio_RoomMusicTrack_Play(__visitor);
            }, null);
            // The MusicTrack enum is registered as the kind of Play's field, after the node
            // itself. This runs only when Begin accepted Play.
            __registry.Enum<MusicTrack>(new StateGraphName("SuperMetroid.Core.Audio.MusicTrack"), false);
        }

        /// <summary>Uses the inherited formatting contract.</summary>
        public override string ToString()
        {
            StringBuilder builder = new();

            builder.Append("Play");
            builder.Append(" { ");

            if (PrintMembers(builder))
                builder.Append(' ');

            builder.Append('}');

            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
                builder.Append(", ");

            builder.Append("Track = ");
            // Concatenating with "" calls the enum's ToString. That gives the member name, or the
            // number for a value with no named member.
            builder.Append(((("" + Track))));

            return true;
        }

        /// <summary>Uses the overridden runtime-representation and value-comparison contracts.</summary>
        public override int GetHashCode()
        {
            // The kind-only base hash is multiplied, then offset by the track's hash, and the
            // product wraps on overflow in the default unchecked context. For example, base hash 2
            // and track hash 5 give 2 × −1521134295 + 5 = −3042268585, which wraps to 1252698711.
            return base.GetHashCode() * (-1521134295) + EqualityComparer<MusicTrack>.Default.GetHashCode(_track);
        }

        public bool Equals(Play? other)
        {
            // && binds tighter than ||, so a different reference must pass both the kind check and
            // the track comparison. The base check returns false for null, so other._track is read
            // only when other is not null.
            return ReferenceEquals(this, other)
                || base.Equals(other)
                && EqualityComparer<MusicTrack>.Default.Equals(_track, other._track);
        }

        /// <summary>Copies every member for exact-type cloning.</summary>
        private Play(Play original) : base(original)
        {
            // The copy constructor backs with-expressions and copies the track field directly
            // rather than through the property.
            _track = original._track;
        }

        /// <summary>
        /// Deconstruct yields the track, so a Play can be matched positionally as Play(var track).
        /// </summary>
        public void Deconstruct(out MusicTrack Track)
        {
            Track = this.Track;
        }

        /// <summary>
        /// There are two descriptors for one member: "Track" names the property and "(Track)" the
        /// primary constructor argument. Both appear in Play's restore order.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Audio_RoomMusicTrack_Play_0 = new("SuperMetroid.Core.Audio.RoomMusicTrack+Play", "Track");

        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Audio_RoomMusicTrack_Play_0 = new("SuperMetroid.Core.Audio.RoomMusicTrack+Play", "(Track)");
    }

    /// <summary>Play the room's own area theme.</summary>
    public sealed partial record PlayAreaTheme : RoomMusicTrack
        , IStateGraphNode
    {
        /// <summary>
        /// This exact kind drives PlayAreaTheme equality, and all of its instances compare equal.
        /// </summary>
        protected override Type EqualityContract => typeof(PlayAreaTheme);

        /// <summary>Queues unless the data set is unchanged and the loaded area's theme is already playing.</summary>
        internal override bool Queues(RoomMusicEntry entry) =>
            entry.DataSetDiffers || AreaThemeDefinitions.Themes[entry.Loaded] != entry.Playing;

        /// <summary>Writes this node's fields in restore order.</summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Audio_RoomMusicTrack_PlayAreaTheme(IStateGraphWriter __writer)
        {
            // Base fields are written first, then the case's own. Both write zero counts, since
            // this case has no fields.
            __StateWriteRestoreOrder_SuperMetroid_Core_Audio_RoomMusicTrack(__writer);
            __StateWriteOwn_SuperMetroid_Core_Audio_RoomMusicTrack_PlayAreaTheme(__writer);
        }

        /// <summary>Writes this node's own fields in declaration order.</summary>
        private void __StateWriteOwn_SuperMetroid_Core_Audio_RoomMusicTrack_PlayAreaTheme(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        /// <summary>Visits this node's own child references without entering base nodes.</summary>
        private void __StateVisitOwn_SuperMetroid_Core_Audio_RoomMusicTrack_PlayAreaTheme(IStateGraphVisitor __visitor)
        {
        }

        /// <summary>Visits this node's exact child references.</summary>
        private void __StateVisit_SuperMetroid_Core_Audio_RoomMusicTrack_PlayAreaTheme(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Audio_RoomMusicTrack(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Audio_RoomMusicTrack_PlayAreaTheme(__visitor);
        }

        /// <summary>Defaults this exact record kind.</summary>
        public PlayAreaTheme()
        {
        }

        /// <summary>Constructs this node by reading this node's own fields.</summary>
        [SetsRequiredMembers]
        private PlayAreaTheme(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(0);
        }

        /// <summary>Describes members on this node's persisted kind.</summary>
        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        /// <summary>Registers this exact node and exact child references.</summary>
        internal static new void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(PlayAreaTheme)))
                    return;

            __registry.Node<PlayAreaTheme>(new StateGraphName("SuperMetroid.Core.Audio.RoomMusicTrack+PlayAreaTheme"), (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Audio_RoomMusicTrack_PlayAreaTheme(__writer);
            }, (__reader) =>
            {
                return new PlayAreaTheme(__reader, (default(StateGraphRestore)));
            }, (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Audio_RoomMusicTrack_PlayAreaTheme(__visitor);
            }, null);
        }

        /// <summary>Uses the inherited formatting contract.</summary>
        public override string ToString()
        {
            StringBuilder builder = new();

            builder.Append("PlayAreaTheme");
            builder.Append(" { ");

            if (PrintMembers(builder))
                builder.Append(' ');

            builder.Append('}');

            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        /// <summary>Uses the inherited runtime-representation and value-comparison contracts.</summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(PlayAreaTheme? other)
        {
            return ReferenceEquals(this, other)
                || base.Equals(other);
        }

        /// <summary>Copies every member for exact-type cloning.</summary>
        private PlayAreaTheme(PlayAreaTheme original) : base(original)
        {
        }
    }

    /// <summary>Silence the music.</summary>
    public sealed partial record Silence : RoomMusicTrack
        , IStateGraphNode
    {
        /// <summary>
        /// This exact kind drives Silence equality and hashing. Every Silence equals Silenced.
        /// </summary>
        protected override Type EqualityContract => typeof(Silence);

        /// <summary>Silence always queues, even over silence.</summary>
        internal override bool Queues(RoomMusicEntry entry) => true;

        /// <summary>Writes this node's fields in restore order.</summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Audio_RoomMusicTrack_Silence(IStateGraphWriter __writer)
        {
            // Base fields are written first, then the case's own, each as a zero count.
            __StateWriteRestoreOrder_SuperMetroid_Core_Audio_RoomMusicTrack(__writer);
            __StateWriteOwn_SuperMetroid_Core_Audio_RoomMusicTrack_Silence(__writer);
        }

        /// <summary>Writes this node's own fields in declaration order.</summary>
        private void __StateWriteOwn_SuperMetroid_Core_Audio_RoomMusicTrack_Silence(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        /// <summary>Visits this node's own child references without entering base nodes.</summary>
        private void __StateVisitOwn_SuperMetroid_Core_Audio_RoomMusicTrack_Silence(IStateGraphVisitor __visitor)
        {
        }

        /// <summary>Visits this node's exact child references.</summary>
        private void __StateVisit_SuperMetroid_Core_Audio_RoomMusicTrack_Silence(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Audio_RoomMusicTrack(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Audio_RoomMusicTrack_Silence(__visitor);
        }

        /// <summary>Defaults this exact record kind.</summary>
        public Silence()
        {
        }

        /// <summary>Constructs this node by reading this node's own fields.</summary>
        [SetsRequiredMembers]
        private Silence(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(0);
        }

        /// <summary>Describes members on this node's persisted kind.</summary>
        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        /// <summary>Registers this exact node and exact child references.</summary>
        internal static new void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(Silence)))
                    return;

            __registry.Node<Silence>(new StateGraphName("SuperMetroid.Core.Audio.RoomMusicTrack+Silence"), (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Audio_RoomMusicTrack_Silence(__writer);
            }, (__reader) =>
            {
                return new Silence(__reader, (default(StateGraphRestore)));
            }, (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Audio_RoomMusicTrack_Silence(__visitor);
            }, null);
        }

        /// <summary>Uses the inherited formatting contract.</summary>
        public override string ToString()
        {
            StringBuilder builder = new();

            builder.Append("Silence");
            builder.Append(" { ");

            if (PrintMembers(builder))
                builder.Append(' ');

            builder.Append('}');

            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        /// <summary>Uses the inherited runtime-representation and value-comparison contracts.</summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(Silence? other)
        {
            return ReferenceEquals(this, other)
                || base.Equals(other);
        }

        /// <summary>Copies every member for exact-type cloning.</summary>
        private Silence(Silence original) : base(original)
        {
        }
    }
};
