/*
 * Managed CreateToolParameters subclass for one native create-tool parameters object. The static
 * create method is the way in: for a non-zero pointer it constructs through the no-op base
 * constructor, then init binds the base class and keeps the pointer in rep_.
 */
using System;
using Daldatec.Engine;
using System.Diagnostics;
using Daldatec.Internal;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    [Daldatec.Internal.Engine.Engine()]
    public class App6CDraft1CreateToolParameters : CreateToolParameters
    {
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private IntPtr rep_;
        
        unsafe static App6CDraft1CreateToolParameters()
        {
            init_Class();
        }
        
        internal static unsafe Daldatec.Engine.EngineObject create( System.IntPtr ptr )
        {
            // A zero pointer gives null instead of a wrapper.
            if ( ptr == IntPtr.Zero ) {
                return null;
            }
            // Nothing is reused between calls, so wrapping one pointer twice gives two distinct
            // objects.
            App6CDraft1CreateToolParameters rep = new App6CDraft1CreateToolParameters( EngineObjectConstructor.Noop );
            rep.init( ptr );
            return rep;
        }
        
        protected App6CDraft1CreateToolParameters( EngineObjectConstructor dummy ) : base( dummy )
        {
        }
        
        /// <summary>
        /// The base binding runs first, then this level stores the same pointer.
        /// </summary>
        protected unsafe void init( System.IntPtr rep )
        {
            // CECore.Dotnet:Daldatec.Engine.CreateToolParameters
            base.init( rep );
            // CETactical.Dotnet:Daldatec.Engine.App6CDraft1CreateToolParameters
            rep_ = rep;
        }
    }
}
