/*
 * Builds the name of a picture's in-front part by adding a fixed mark to a base name, and
 * registers only the class's name with the state graph.
 */
namespace SuperMetroid.Core.Assets;

public static partial class PictureParts {
   const string InFrontMark = "^front";
   public static string InFront(string name) {
      // Rejects a null or empty base name, so the mark never stands alone.
      ArgumentException.ThrowIfNullOrEmpty(name);
      return name+InFrontMark;
   }
   internal static void __StateRegister(IStateGraphRegistry @__registry) {
      if(!@__registry.Begin(typeof(PictureParts))) return;
      @__registry.Name(typeof(PictureParts), new("SuperMetroid.Core.Assets.PictureParts", Array.Empty<Type>()));
   }
}
