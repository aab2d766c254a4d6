using System;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility
{

#nullable enable
    [System.CodeDom.Compiler.GeneratedCodeAttribute("StateGraphGenerator", "1.0.0")]static partial class MamaTurtleWallReversal
        {
            const int UnderAPixelLeftward = -1;
        
            internal static SignedSixteenSixteen ReversedVelocity(SignedSixteenSixteen velocity)
                => PartwiseReversal.WholeComplementedFractionNegated(velocity);
        
            internal static SignedSixteenSixteen ReversedAcceleration(SignedSixteenSixteen acceleration,
                SignedSixteenSixteen velocity)
            {
                var reversed = PartwiseReversal.WholeComplementedFractionNegated(acceleration);

                return velocity.WholePixels != UnderAPixelLeftward
                    ? reversed
                    : reversed - SignedSixteenSixteen.OnePixel;
            }
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
            {
                if (!__registry.Begin(typeof(MamaTurtleWallReversal)))
                {
                    return;
                }
                __registry.Name(typeof(MamaTurtleWallReversal), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Compatibility.MamaTurtleWallReversal", Array.Empty<Type>()));
            }
        }
}
