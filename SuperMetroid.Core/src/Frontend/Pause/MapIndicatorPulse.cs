/*
 * Drives the pause-map marker with a single animation player. The player starts in the Pulsing
 * segment of PauseMapIndicatorAnimation.Segments. Sprite reads the sprite that player currently
 * shows, and Step advances it one frame while forwarding its cues to the caller. For the state
 * graph the player is the only saved field: it is written as a nested value, reported as a child
 * when visited, and read back by the private constructor. Registration also covers the three enums
 * the player is parameterized on and the player type itself.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Frontend.Map;
namespace SuperMetroid.Core.Frontend.Pause
{
  /// <summary>
  /// The pulsing marker on the pause screen's map.
  /// </summary>
  internal sealed partial class MapIndicatorPulse : IStateGraphNode
  {
    /// <summary>
    /// The marker sprite this pulse shows this frame.
    /// </summary>
    internal MapSpriteId Sprite => player.Showing;

    /// <summary>Advances the pulse one in-game frame.</summary>
    /// <param name="raise">Receives each frame's requested cues, in order.</param>
    internal void Step(Action<MapIndicatorCue> raise) => player.Step(raise);

    /// <summary>
    /// With no base type, the write-in-order step is just this class's own fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Pause_MapIndicatorPulse(IStateGraphWriter __writer)
    {
      this.__StateWriteOwn_SuperMetroid_Core_Frontend_Pause_MapIndicatorPulse(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Frontend_Pause_MapIndicatorPulse(IStateGraphWriter __writer)
    {
      // Announces one field, the player.
      __writer.Fields(1);
      __writer.Field(MapIndicatorPulse.__StateField_SuperMetroid_Core_Frontend_Pause_MapIndicatorPulse_0);
      // Writes the whole player through the writer's general Write, so its frame position is saved
      // along with it.
      __writer.Write(this.player);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Frontend_Pause_MapIndicatorPulse(IStateGraphVisitor __visitor)
    {
      // Reports the player as a child, so a walk over the graph reaches its state.
      __visitor.Child(MapIndicatorPulse.__StateField_SuperMetroid_Core_Frontend_Pause_MapIndicatorPulse_0, this.player);
    }

    private void __StateVisit_SuperMetroid_Core_Frontend_Pause_MapIndicatorPulse(IStateGraphVisitor __visitor)
    {
      // Only own state exists, so visiting stops here.
      this.__StateVisitOwn_SuperMetroid_Core_Frontend_Pause_MapIndicatorPulse(__visitor);
    }

    /// <summary>
    /// Readonly, so the player object is fixed once construction finishes. Both constructors run
    /// this initializer, and the restoring constructor then overwrites its result.
    /// </summary>
    internal readonly ShowingAnimationPlayer<MapIndicatorSegment, MapSpriteId, MapIndicatorCue> player
      = ShowingAnimationPlayer<MapIndicatorSegment, MapSpriteId, MapIndicatorCue>.StartShowing(PauseMapIndicatorAnimation.Segments, PauseMapIndicatorAnimation.Pulsing, 1);

    /// <summary>
    /// Leaves the marker pulsing from the initializer's starting state.
    /// </summary>
    public MapIndicatorPulse()
    {
    }

    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private MapIndicatorPulse(IStateGraphReader __reader, StateGraphRestore __restore)
    {
      // Announces the instance to the reader before any field is read.
      __reader.Created(this);
      __reader.Fields(1);
      __reader.Field(MapIndicatorPulse.__StateField_SuperMetroid_Core_Frontend_Pause_MapIndicatorPulse_0);
      // Replaces the freshly started player with the saved one, so the pulse resumes at its stored
      // frame.
      player = __reader.Read<ShowingAnimationPlayer<MapIndicatorSegment, MapSpriteId, MapIndicatorCue>>();
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
      MapIndicatorPulse.__StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
      // Ends registration when Begin declines this type.
      if (!__registry.Begin(typeof(MapIndicatorPulse)))
        return;
      __registry.Node<MapIndicatorPulse>(new StateGraphName("SuperMetroid.Core.Frontend.Pause.MapIndicatorPulse"),
        (IStateGraphWriter __writer, MapIndicatorPulse __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Pause_MapIndicatorPulse(__writer),
        (IStateGraphReader __reader) => new MapIndicatorPulse(__reader, default(StateGraphRestore)),
        (MapIndicatorPulse __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Frontend_Pause_MapIndicatorPulse(__visitor),
        null);
      // The three enums are registered before the player type that uses them.
      __registry.Enum<MapIndicatorSegment>(new StateGraphName("SuperMetroid.Core.Frontend.Pause.MapIndicatorSegment"), false);
      __registry.Enum<MapSpriteId>(new StateGraphName("SuperMetroid.Core.Frontend.Map.MapSpriteId"), false);
      __registry.Enum<MapIndicatorCue>(new StateGraphName("SuperMetroid.Core.Frontend.Pause.MapIndicatorCue"), false);
      // Registers the exact generic player type so the field written above can be read back.
      ShowingAnimationPlayer<MapIndicatorSegment, MapSpriteId, MapIndicatorCue>.__StateRegister(__registry);
    }

    /// <summary>
    /// Descriptor under which the player is written, read and visited.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Pause_MapIndicatorPulse_0 = new StateGraphField("SuperMetroid.Core.Frontend.Pause.MapIndicatorPulse", "player");
  }
}
