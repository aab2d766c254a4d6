/*
 * Tracks, for each sound library, a four-phase handshake that passes one sound request to step 2
 * and waits for its acknowledgement before the next request. Each library maps to a handshake
 * record in a dictionary built from the fixed library list, and every transition stores a new
 * record in place of the old one. A caller calls Requested while a library is Ready, then calls
 * Advance once per update pass with step 2's acknowledgement and acts on the returned
 * HandshakeStep. The cycle runs Ready, Awaiting, Holding, Withdrawing and back to Ready. The whole
 * object can be saved and restored through the state graph.
 */
using System.Collections.Immutable;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Each sound library's sound handshake, which completes only when step 2 acknowledges it.
/// </summary>
public sealed partial class SoundRequestHandshakes<TLibrary, TSound> : IStateGraphNode
    where TLibrary : struct, Enum
    where TSound : IEquatable<TSound>
{
    /// <summary>
    /// Update passes the sound identity stays still after step 2 copies it.
    /// </summary>
    public const int WithdrawalHoldPasses = 2;

    public SoundRequestHandshakes(ImmutableArray<TLibrary> libraries)
    {
        // This check comes first, because calling Distinct on a default array would throw instead
        // of giving this message.
        if(libraries.IsDefault) throw new ArgumentException("The sound libraries are required.", nameof(libraries));
        // For example, [A, B, A] gives 2 distinct values against a length of 3 and is refused. An
        // empty array passes and leaves no handshakes.
        if(libraries.Distinct().Count() != libraries.Length) throw new ArgumentException("Each sound library is listed once.", nameof(libraries));

        this.libraries = libraries;
        // Every library starts Ready, with no sound awaited.
        handshakes = libraries.ToDictionary(library => library, _ => (Handshake)new ReadyHandshake());
    }

    /// <summary>
    /// The sounds each library's handshake is awaiting, in the form step 2 acknowledges them.
    /// </summary>
    public SoundAcknowledgements<TLibrary, TSound> Requests => new(libraries, library => SoundAcknowledgement<TSound>.Of(HandshakeOf(library).Awaited));

    /// <summary>
    /// Forgets every handshake, as if no library had waited for a sound.
    /// </summary>
    public void Reset() { foreach(var library in libraries) handshakes[library] = new ReadyHandshake(); }

    /// <summary>
    /// The sound the library's handshake is awaiting an answer to, if it is awaiting one.
    /// </summary>
    public RequestedSound<TSound>? Awaited(TLibrary library) => HandshakeOf(library).Awaited;

    /// <summary>
    /// Moves the library's handshake as step 2's copies say it should go.
    /// </summary>
    public HandshakeStep Advance(TLibrary library, SoundAcknowledgement<TSound> acceptance)
    {
        var handshake = HandshakeOf(library);
        switch(handshake)
        {
            // Advance never moves a Ready handshake; only Requested leaves Ready.
            case ReadyHandshake:
                return HandshakeStep.RequestNext;
            case AwaitingHandshake awaiting:
                // A wrong or missing acknowledgement keeps the handshake Awaiting and asks for the
                // same sound again.
                if(!acceptance.Acknowledges(awaiting.Awaited)) return HandshakeStep.RepeatRequest;
                // Once the sound is acknowledged, it is kept in a new countdown lasting
                // WithdrawalHoldPasses (2) passes before withdrawal starts.
                handshakes[library] = new HoldingHandshake(awaiting.Awaited, UpdateCountdown.Lasting(WithdrawalHoldPasses));
                return HandshakeStep.Wait;
            case HoldingHandshake holding:
                // While Count reports false the handshake stays Holding. The pass on which it
                // reports true moves it to Withdrawing.
                if(!holding.Hold.Count()) return HandshakeStep.Wait;
                handshakes[library] = new WithdrawingHandshake();
                return HandshakeStep.Withdraw;
            case WithdrawingHandshake:
                // Withdraw repeats until step 2's copy is none. The next request therefore starts
                // only after step 2 shows the previous one cleared.
                if(!acceptance.IsNone) return HandshakeStep.Withdraw;
                handshakes[library] = new ReadyHandshake();
                return HandshakeStep.RequestNext;
            default:
                // Reached only by a handshake that is none of the four records above.
                throw new InvalidDataException($"Sound library {library} holds handshake {handshake}, which no pass can leave.");
        }
    }

    /// <summary>
    /// The library asked for a sound; its handshake now waits for step 2's answer.
    /// </summary>
    public void Requested(TLibrary library, TSound sound)
    {
        var handshake = HandshakeOf(library);
        // Only a Ready handshake may take a request. Any other phase throws, naming that phase,
        // and leaves the state unchanged.
        if(handshake is not ReadyHandshake) throw new InvalidOperationException($"Sound library {library} requested a sound while {handshake.Phase}.");
        handshakes[library] = new AwaitingHandshake(new RequestedSound<TSound>(sound));
    }

    /// <summary>
    /// Forgets the sound every library's handshake is awaiting, keeping each handshake's phase.
    /// </summary>
    public void DropAwaitedRequests() { foreach(var library in libraries) handshakes[library] = handshakes[library] with { Awaited = null }; }

    internal abstract partial record Handshake(RequestedSound<TSound>? Awaited)
    {
        /// <summary>
        /// Each record reports a fixed phase, which Requested uses in its error message.
        /// </summary>
        internal abstract Phase Phase { get; }
    }
    internal sealed partial record ReadyHandshake() : Handshake(Awaited: null)
    {
        internal override Phase Phase => Phase.ReadyToRequest;
    }
    internal sealed partial record AwaitingHandshake(RequestedSound<TSound>? Awaited) : Handshake(Awaited)
    {
        internal override Phase Phase => Phase.AwaitingAcceptance;
    }
    internal sealed partial record HoldingHandshake(RequestedSound<TSound>? Awaited, UpdateCountdown Hold) : Handshake(Awaited)
    {
        internal override Phase Phase => Phase.HoldingBeforeWithdrawal;
    }
    internal sealed partial record WithdrawingHandshake() : Handshake(Awaited: null)
    {
        internal override Phase Phase => Phase.AwaitingWithdrawalAcceptance;
    }
    /// <summary>
    /// Ready and Withdrawing carry no sound. Awaiting and Holding carry the requested sound unless
    /// DropAwaitedRequests has cleared it.
    /// </summary>
    public enum Phase { ReadyToRequest, AwaitingAcceptance, HoldingBeforeWithdrawal, AwaitingWithdrawalAcceptance }
    /// <summary>
    /// RequestNext comes from Ready or from a finished withdrawal, and RepeatRequest from an
    /// unacknowledged Awaiting. Withdraw comes when the hold ends and repeats until step 2 shows
    /// none. Wait is returned on acknowledgement and while holding.
    /// </summary>
    public enum HandshakeStep { Wait, RequestNext, RepeatRequest, Withdraw }

    private readonly ImmutableArray<TLibrary> libraries;
    /// <summary>
    /// Keys are the constructor's libraries. Transitions, Reset and DropAwaitedRequests only
    /// overwrite existing keys, each after a lookup or loop over those libraries.
    /// </summary>
    internal readonly Dictionary<TLibrary, Handshake> handshakes;

    /// <summary>
    /// A library not given to the constructor throws here, before any state changes.
    /// </summary>
    private Handshake HandshakeOf(TLibrary library) => handshakes.TryGetValue(library, out var handshake) ? handshake : throw new ArgumentOutOfRangeException(nameof(library), library, "The sound handshakes were not given this library.");

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2(IStateGraphWriter __writer)
{ __StateWriteOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2(__writer); }

/// <summary>
/// Writes libraries as a plain value and then the handshake dictionary. The restore constructor
/// reads them in that same order.
/// </summary>
private void __StateWriteOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2(IStateGraphWriter __writer)
{ __writer.Fields( 2 ); __writer.Field( __StateField_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_0 ); __writer.WriteValue< ImmutableArray< TLibrary > >( libraries ); __writer.Field( __StateField_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_1 ); __writer.Write( handshakes ); }

private void __StateVisitOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2(IStateGraphVisitor __visitor)
{ __visitor.Child( __StateField_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_0, libraries ); __visitor.Child( __StateField_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_1, handshakes ); }

private void __StateVisit_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2(IStateGraphVisitor __visitor)
{ __StateVisitOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2(__visitor); }

/// <summary>
/// Reports the object to the reader first, then reads the two fields in the order they were
/// written. The public constructor's checks do not run on this path.
/// </summary>
[System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
private SoundRequestHandshakes(IStateGraphReader __reader, StateGraphRestore __restore)
{ __reader.Created(this); __reader.Fields( 2 ); __reader.Field( __StateField_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_0 ); libraries = __reader.Read< ImmutableArray< TLibrary > >(); __reader.Field( __StateField_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_1 ); handshakes = __reader.Read< Dictionary< TLibrary, Handshake > >(); }

void IStateGraphNode.Describe( IStateGraphRegistry __registry ) { __StateRegister( __registry ); }

/// <summary>
/// Stops when Begin reports false. It registers the array and dictionary shapes and every handshake
/// kind, so a restored dictionary can hold any of the four records.
/// </summary>
internal static void __StateRegister( IStateGraphRegistry __registry ) { if ( !__registry.Begin( typeof( SoundRequestHandshakes< TLibrary, TSound > ) ) ) return;    __registry.Node< SoundRequestHandshakes< TLibrary, TSound > >( new StateGraphName( "SuperMetroid.Core.Compatibility.SoundRequestHandshakes`2", typeof( TLibrary ), typeof( TSound ) ), ( __writer, __value ) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2( __writer ), __reader => new SoundRequestHandshakes< TLibrary, TSound >( __reader, default ), ( __value, __visitor ) => __value.__StateVisit_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2( __visitor ), null ); __registry.ImmutableArray< TLibrary >(); Handshake.__StateRegister( __registry ); __registry.Dictionary< TLibrary, Handshake >(); Handshake.__StateRegister( __registry ); ReadyHandshake.__StateRegister( __registry ); AwaitingHandshake.__StateRegister( __registry ); HoldingHandshake.__StateRegister( __registry ); WithdrawingHandshake.__StateRegister( __registry ); }

private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_0 = new StateGraphField( "SuperMetroid.Core.Compatibility.SoundRequestHandshakes`2", "libraries" );

private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_1 = new StateGraphField( "SuperMetroid.Core.Compatibility.SoundRequestHandshakes`2", "handshakes" );
}
