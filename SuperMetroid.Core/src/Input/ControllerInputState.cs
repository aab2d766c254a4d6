/*
 * Each Latch stores a sample and reports which buttons went down since the previous latch; the
 * first latch counts all held.
 */
namespace SuperMetroid.Core.Input;

public sealed partial class ControllerInputState : IStateGraphNode
{
   private ControllerButton _previous;

   public ControllerButton Current { get; private set; }
   public ControllerButton NewlyPressed { get; private set; }

   public void Latch(ControllerButton input)
   {
      Current = input;
      // Example: previous A, current A|B gives B.
      NewlyPressed = Current & ~_previous;
      _previous = Current;
   }
}
