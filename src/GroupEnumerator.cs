/*
 * A managed IEnumerator<Group> over a native group enumerator. MoveNext and Reset forward directly
 * to the native object, and Current wraps whichever group that object points at. No state is kept
 * here beyond the native pointer, so the position lives entirely on the native side.
 */
using System;
using Daldatec.Engine;
using System.Diagnostics;
using Daldatec.Internal;
using System.Collections.Generic;
using Daldatec.Internal.Engine;
using System.Collections;

namespace Daldatec.Engine
{
    [Daldatec.Internal.Engine.Engine()]
    public partial class GroupEnumerator : EngineObject, IEnumerator< Daldatec.Engine.Group >
    {
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private IntPtr rep_;
        
        unsafe static GroupEnumerator()
        {
            init_Class();
        }
        
        internal static unsafe Daldatec.Engine.EngineObject create( System.IntPtr ptr )
        {
            if ( ptr == IntPtr.Zero ) {
                return null;
            }
            GroupEnumerator rep = new GroupEnumerator( EngineObjectConstructor.Noop );
            rep.init( ptr );
            return rep;
        }
        
        protected GroupEnumerator( EngineObjectConstructor dummy ) : base( dummy )
        {
        }
        
        protected unsafe void init( System.IntPtr rep )
        {
            // CECore.Dotnet:Daldatec.Engine.EngineObject
            base.init( rep );
            // CETactical.Dotnet:Daldatec.Engine.GroupEnumerator
            rep_ = rep;
        }
        
        /// <summary>
        /// The group at the native enumerator's position, or null before the first and past the last.
        /// </summary>
        public Daldatec.Engine.Group Current
        {
            get
            {
                // A new Group wrapper is built on every read, so reading Current twice gives two
                // distinct objects for one native group. A zero pointer turns into null through
                // Group.create.
                return ( Group )Group.create( Module1.GroupEnumeratorCurrent( rep_ ) );
            }
        }

        /// <summary>
        /// Unlike GroupCollection, no disposed check is made before the native call.
        /// </summary>
        public bool MoveNext()
        {
            return Module1.GroupEnumeratorMoveNext( rep_ );
        }

        public void Reset()
        {
            Module1.GroupEnumeratorReset( rep_ );
        }

        /// <summary>
        /// Non-generic access returns the same wrapper through the typed Current.
        /// </summary>
        object IEnumerator.Current
        {
            get
            {
                return Current;
            }
        }
    }
}
