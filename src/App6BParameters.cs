/*
 * Managed wrapper for a native visualizer-parameters object one level below
 * TacticalVisualizerParameters. Instances come from create, which returns null for a zero pointer
 * and otherwise builds a new wrapper and binds the pointer to it through init.
 */
using System;
using Daldatec.Engine;
using System.Diagnostics;
using Daldatec.Internal;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    [Daldatec.Internal.Engine.Engine()]
    public class App6BParameters : TacticalVisualizerParameters
    {
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private IntPtr rep_;
        
        unsafe static App6BParameters()
        {
            init_Class();
        }
        
        internal static unsafe Daldatec.Engine.EngineObject create( System.IntPtr ptr )
        {
            // Null stands for "no native object", so a zero pointer never gets a wrapper.
            if ( ptr == IntPtr.Zero ) {
                return null;
            }
            App6BParameters rep = new App6BParameters( EngineObjectConstructor.Noop );
            rep.init( ptr );
            return rep;
        }
        
        protected App6BParameters( EngineObjectConstructor dummy ) : base( dummy )
        {
        }
        
        /// <summary>
        /// The base class is bound to the pointer before rep_ keeps it, so the base state is ready
        /// first.
        /// </summary>
        protected unsafe void init( System.IntPtr rep )
        {
            // CECore.Dotnet:Daldatec.Engine.TacticalVisualizerParameters
            base.init( rep );
            // CETactical.Dotnet:Daldatec.Engine.App6BParameters
            rep_ = rep;
        }
    }
}
