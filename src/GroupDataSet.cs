using System;
using Daldatec.Engine;
using System.Diagnostics;
using Daldatec.Internal;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    [Daldatec.Internal.Engine.Engine()]
    public class GroupDataSet : MemoryDataSet
    {
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private IntPtr rep_;

        private static InstanceMap<Daldatec.Engine.GroupDataSet> instances_;
        
        /// <summary>
        /// Empties the shared instance map used by every GroupDataSet.
        /// </summary>
        private unsafe static void CleanUp()
        {
            instances_.Clear();
        }
        
        unsafe static GroupDataSet()
        {
            init_Class();
        }
        
        protected GroupDataSet( EngineObjectConstructor dummy ) : base( dummy )
        {
        }
        
        /// <summary>
        /// The base events are restored first, then the group events are restored for the same
        /// instance id.
        /// </summary>
        protected override void RestoreEvents( ulong instanceId )
        {
            base.RestoreEvents( instanceId );
            GroupDataSetEvents.RestoreEvents( instanceId, this );
        }

        /// <summary>
        /// Handlers run while the shared GroupDataSetEvents lock is held, so a handler that waits
        /// on another thread taking that lock can deadlock. A null args throws before the lock is
        /// taken.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_GroupChanged( object sender, GroupDataSetEventArgs args )
        {
            GroupDataSetEvents.Lock _lock = null;
            if ( args == null ) {
                throw new ArgumentNullException( "args" );
            }
            _lock = new GroupDataSetEvents.Lock();
            try {
                if (GroupChanged_ != null) {
                    GroupChanged_( sender, args );
                }
            }
            finally {
                // Released in finally, so a throwing handler does not leave the monitor held.
                _lock.Dispose();
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void raise_GroupRemoved( object sender, GroupDataSetEventArgs args )
        {
            GroupDataSetEvents.Lock _lock = null;
            if ( args == null ) {
                throw new ArgumentNullException( "args" );
            }
            _lock = new GroupDataSetEvents.Lock();
            try {
                if (GroupRemoved_ != null) {
                    GroupRemoved_( sender, args );
                }
            }
            finally {
                _lock.Dispose();
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void raise_GroupInserted( object sender, GroupDataSetEventArgs args )
        {
            GroupDataSetEvents.Lock _lock = null;
            if ( args == null ) {
                throw new ArgumentNullException( "args" );
            }
            _lock = new GroupDataSetEvents.Lock();
            try {
                if (GroupInserted_ != null) {
                    GroupInserted_( sender, args );
                }
            }
            finally {
                _lock.Dispose();
            }
        }
        
        private GroupDataSetEventHandler GroupChanged_;
        private GroupDataSetEventHandler GroupRemoved_;
        private GroupDataSetEventHandler GroupInserted_;
        
    }

    /// <summary>
    /// Native callback signatures for the three group events, taking raw data set and event-args
    /// pointers.
    /// </summary>
    internal unsafe delegate void CamGroupDataSet_groupChanged( global::CamGroupDataSet* sender, global::CamGroupDataSetEventArgs* args );

    internal unsafe delegate void CamGroupDataSet_groupRemoved( global::CamGroupDataSet* sender, global::CamGroupDataSetEventArgs* args );

    internal unsafe delegate void CamGroupDataSet_groupInserted( global::CamGroupDataSet* sender, global::CamGroupDataSetEventArgs* args );
}
