/*
 * Managed wrapper for a native group. create returns null for a zero pointer and otherwise returns
 * a new Group bound to that pointer. No instance is reused, so wrapping the same native group
 * twice gives two distinct objects. GroupCollection and GroupEnumerator build their items this
 * way.
 */
using System;
using Daldatec.Engine;
using System.Diagnostics;
using Daldatec.Internal;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    [Daldatec.Internal.Engine.Engine()]
    public class Group : EngineObject
    {
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private IntPtr rep_;
        
        unsafe static Group()
        {
            init_Class();
        }
        
        internal static unsafe Daldatec.Engine.EngineObject create( System.IntPtr ptr )
        {
            if ( ptr == IntPtr.Zero ) {
                return null;
            }
            Group rep = new Group( EngineObjectConstructor.Noop );
            rep.init( ptr );
            return rep;
        }
        
        protected Group( EngineObjectConstructor dummy ) : base( dummy )
        {
        }
        
        /// <summary>
        /// Binds the base EngineObject to the pointer before keeping it in rep_.
        /// </summary>
        protected unsafe void init( System.IntPtr rep )
        {
            // CECore.Dotnet:Daldatec.Engine.EngineObject
            base.init( rep );
            // CETactical.Dotnet:Daldatec.Engine.Group
            rep_ = rep;
        }
    }
}
