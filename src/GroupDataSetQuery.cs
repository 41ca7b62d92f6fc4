/*
 * Managed Query subclass wrapping a native group data-set query. create returns null for a zero
 * pointer and otherwise builds a new wrapper and binds the pointer through init, with Query bound
 * first.
 */
using System;
using Daldatec.Engine;
using System.Diagnostics;
using Daldatec.Internal;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    [Daldatec.Internal.Engine.Engine()]
    public class GroupDataSetQuery : Query
    {
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private IntPtr rep_;
        
        unsafe static GroupDataSetQuery()
        {
            init_Class();
        }
        
        internal static unsafe Daldatec.Engine.EngineObject create( System.IntPtr ptr )
        {
            // A zero pointer yields null, not an unbound wrapper.
            if ( ptr == IntPtr.Zero ) {
                return null;
            }
            GroupDataSetQuery rep = new GroupDataSetQuery( EngineObjectConstructor.Noop );
            rep.init( ptr );
            return rep;
        }
        
        protected GroupDataSetQuery( EngineObjectConstructor dummy ) : base( dummy )
        {
        }
        
        /// <summary>
        /// Binds Query to the pointer first, then keeps it in rep_ at this level.
        /// </summary>
        protected unsafe void init( System.IntPtr rep )
        {
            // CECore.Dotnet:Daldatec.Engine.Query
            base.init( rep );
            // CETactical.Dotnet:Daldatec.Engine.GroupDataSetQuery
            rep_ = rep;
        }
    }
}
