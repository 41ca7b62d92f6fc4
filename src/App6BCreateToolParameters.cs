/*
 * Wraps a native create-tool parameters object as a managed CreateToolParameters subclass. The
 * static create method turns a native pointer into a wrapper: it builds the object with the no-op
 * base constructor and then binds the pointer through init, base class first.
 */
using System;
using Daldatec.Engine;
using System.Diagnostics;
using Daldatec.Internal;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    [Daldatec.Internal.Engine.Engine()]
    public class App6BCreateToolParameters : CreateToolParameters
    {
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private IntPtr rep_;
        
        unsafe static App6BCreateToolParameters()
        {
            init_Class();
        }
        
        internal static unsafe Daldatec.Engine.EngineObject create( System.IntPtr ptr )
        {
            // A zero pointer means there is no native object, so callers get null rather than a
            // wrapper bound to nothing.
            if ( ptr == IntPtr.Zero ) {
                return null;
            }
            // Wrappers are not cached, so each call returns a separate object, even for the same
            // pointer.
            App6BCreateToolParameters rep = new App6BCreateToolParameters( EngineObjectConstructor.Noop );
            rep.init( ptr );
            return rep;
        }
        
        protected App6BCreateToolParameters( EngineObjectConstructor dummy ) : base( dummy )
        {
        }
        
        protected unsafe void init( System.IntPtr rep )
        {
            // CECore.Dotnet:Daldatec.Engine.CreateToolParameters
            base.init( rep );
            // CETactical.Dotnet:Daldatec.Engine.App6BCreateToolParameters
            rep_ = rep;
        }
    }
}
