/*
 * Managed TacticalVisualizerParameters subclass for one native parameters object. Objects come
 * only from create, which returns null for a zero pointer and otherwise builds a fresh wrapper and
 * binds the pointer through init.
 */
using System;
using Daldatec.Engine;
using System.Diagnostics;
using Daldatec.Internal;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    [Daldatec.Internal.Engine.Engine()]
    public class MilStd2525BParameters : TacticalVisualizerParameters
    {
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private IntPtr rep_;
        
        unsafe static MilStd2525BParameters()
        {
            init_Class();
        }
        
        internal static unsafe Daldatec.Engine.EngineObject create( System.IntPtr ptr )
        {
            // A zero pointer produces null rather than a wrapper.
            if ( ptr == IntPtr.Zero ) {
                return null;
            }
            MilStd2525BParameters rep = new MilStd2525BParameters( EngineObjectConstructor.Noop );
            rep.init( ptr );
            return rep;
        }
        
        protected MilStd2525BParameters( EngineObjectConstructor dummy ) : base( dummy )
        {
        }
        
        /// <summary>
        /// Binds TacticalVisualizerParameters first, then keeps the same pointer in rep_.
        /// </summary>
        protected unsafe void init( System.IntPtr rep )
        {
            // CECore.Dotnet:Daldatec.Engine.TacticalVisualizerParameters
            base.init( rep );
            // CETactical.Dotnet:Daldatec.Engine.MilStd2525BParameters
            rep_ = rep;
        }
    }
}
