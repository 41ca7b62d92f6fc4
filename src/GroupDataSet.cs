/*
 * A managed data set of groups whose native object reports group changes, removals and insertions
 * through callbacks. A static map from native pointer to wrapper lets create hand back the live
 * wrapper, and lets the static callback methods find which wrapper to notify. Each callback
 * converts the native event arguments into a GroupDataSetEventArgs holding a Group, then raises
 * the matching event under the GroupDataSetEvents lock. Subscriptions are mirrored into
 * GroupDataSetEvents by instance id, and RestoreEvents copies them onto a new wrapper of the same
 * native data set.
 */
using System;
using Daldatec.Engine;
using System.Diagnostics;
using Daldatec.Internal;
using Daldatec.Internal.Engine;
using Daldatec.Internal.Tactical;
using System.Runtime.InteropServices;

namespace Daldatec.Engine
{
    [Daldatec.Internal.Engine.Engine()]
    public class GroupDataSet : MemoryDataSet
    {
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private IntPtr rep_;

        /// <summary>
        /// Keyed by native data-set pointer. init overwrites an entry when a new wrapper is bound
        /// to the same pointer.
        /// </summary>
        private static InstanceMap<Daldatec.Engine.GroupDataSet> instances_;
        
        /// <summary>
        /// Drops every pointer-to-wrapper entry at once.
        /// </summary>
        private unsafe static void CleanUp()
        {
            instances_.Clear();
        }
        
        unsafe static GroupDataSet()
        {
            init_Class();
            instances_ = new InstanceMap<Daldatec.Engine.GroupDataSet>();
        }
        
        /// <summary>
        /// A zero pointer gives null; the live wrapper of the native data set comes back while it
        /// is not disposed, otherwise a new one is bound.
        /// </summary>
        internal static unsafe Daldatec.Engine.EngineObject create( System.IntPtr ptr )
        {
            if ( ptr == IntPtr.Zero ) {
                return null;
            }
            GroupDataSet rep;
            // A disposed wrapper found here is not returned. The new one made below takes over its
            // map entry in init.
            if ( instances_.TryGetValue( ptr, out rep ) && !rep.IsDisposed ) {
                return rep;
            }
            rep = new GroupDataSet( EngineObjectConstructor.Noop );
            rep.init( ptr );
            return rep;
        }
        
        protected GroupDataSet( EngineObjectConstructor dummy ) : base( dummy )
        {
        }
        
        /// <summary>
        /// Binds MemoryDataSet first, which restores the events, then registers this wrapper for
        /// the native data set and hands that data set the group callbacks.
        /// </summary>
        protected unsafe void init( System.IntPtr rep )
        {
            // CECore.Dotnet:Daldatec.Engine.MemoryDataSet
            base.init( rep );
            // CETactical.Dotnet:Daldatec.Engine.GroupDataSet
            rep_ = rep;
            // Registered before the callbacks are handed over, so that a callback for this pointer
            // finds this wrapper.
            instances_[ rep ] = this;
            // Passes native function pointers for the three static delegates below. The callbacks
            // receive the native data set as sender, which is the key used to find this wrapper
            // again.
            Module1.GroupDataSetSetCallbacks( ( CamGroupDataSet* )rep,
                Marshal.GetFunctionPointerForDelegate( groupChanged_ ),
                Marshal.GetFunctionPointerForDelegate( groupRemoved_ ),
                Marshal.GetFunctionPointerForDelegate( groupInserted_ ) );
        }
        
        // Kept in static fields so that the native side's pointers to them stay valid.
        private static unsafe readonly CamGroupDataSet_groupChanged groupChanged_ = OnGroupChanged;
        private static unsafe readonly CamGroupDataSet_groupRemoved groupRemoved_ = OnGroupRemoved;
        private static unsafe readonly CamGroupDataSet_groupInserted groupInserted_ = OnGroupInserted;
        
        private static unsafe void OnGroupChanged( global::CamGroupDataSet* sender, global::CamGroupDataSetEventArgs* args )
        {
            GroupDataSet dataSet = instances_[ new IntPtr( sender ) ];
            dataSet.raise_GroupChanged( dataSet, Converter.ToDotnet( args ) );
        }
        
        private static unsafe void OnGroupRemoved( global::CamGroupDataSet* sender, global::CamGroupDataSetEventArgs* args )
        {
            // Same route as OnGroupChanged, ending in GroupRemoved.
            GroupDataSet dataSet = instances_[ new IntPtr( sender ) ];
            dataSet.raise_GroupRemoved( dataSet, Converter.ToDotnet( args ) );
        }
        
        private static unsafe void OnGroupInserted( global::CamGroupDataSet* sender, global::CamGroupDataSetEventArgs* args )
        {
            // Same route as OnGroupChanged, ending in GroupInserted.
            GroupDataSet dataSet = instances_[ new IntPtr( sender ) ];
            dataSet.raise_GroupInserted( dataSet, Converter.ToDotnet( args ) );
        }
        
        protected override void RestoreEvents( ulong instanceId )
        {
            // The base events are restored first, then the group handlers kept under this instance
            // id are added back.
            base.RestoreEvents( instanceId );
            GroupDataSetEvents.RestoreEvents( instanceId, this );
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void raise_GroupChanged( object sender, GroupDataSetEventArgs args )
        {
            GroupDataSetEvents.Lock _lock = null;
            // Null args throw before the lock is taken, so the finally block never exits a monitor
            // that was not entered.
            if ( args == null ) {
                throw new ArgumentNullException( "args" );
            }
            // Handlers run while the shared lock is held, so add or remove calls from other
            // threads wait until the handlers return. The same thread may still subscribe, since
            // Monitor is reentrant.
            _lock = new GroupDataSetEvents.Lock();
            try {
                // The handler field is read inside the lock, so it matches what the add and remove
                // accessors last wrote.
                if (GroupChanged_ != null) {
                    GroupChanged_( sender, args );
                }
            }
            finally {
                _lock.Dispose();
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void raise_GroupRemoved( object sender, GroupDataSetEventArgs args )
        {
            GroupDataSetEvents.Lock _lock = null;
            if ( args == null ) {
                // Same guard and locking as raise_GroupChanged, applied to the removal handlers.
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
                // Same guard and locking as raise_GroupChanged, applied to the insertion handlers.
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
        
        /// <summary>
        /// Per-wrapper handler chains. The copies kept in GroupDataSetEvents stay after this
        /// wrapper is gone.
        /// </summary>
        private GroupDataSetEventHandler GroupChanged_;
        private GroupDataSetEventHandler GroupRemoved_;
        private GroupDataSetEventHandler GroupInserted_;

        /// <summary>
        /// Add and remove keep GroupDataSetEvents current for this data set's instance id, so that
        /// a later wrapper of the same native data set gets the handlers back.
        /// </summary>
        public event GroupDataSetEventHandler GroupChanged
        {
            add
            {
                using ( new GroupDataSetEvents.Lock() ) {
                    GroupChanged_ += value;
                    // Writes the whole combined chain, not just the new handler, so the map entry
                    // always equals GroupChanged_.
                    GroupDataSetEvents.GroupChanged[ InstanceId ] = GroupChanged_;
                }
            }
            remove
            {
                using ( new GroupDataSetEvents.Lock() ) {
                    GroupChanged_ -= value;
                    // Once the last handler is removed, the stored chain is null. Adding a null
                    // chain later in RestoreEvents leaves the event as it is.
                    GroupDataSetEvents.GroupChanged[ InstanceId ] = GroupChanged_;
                }
            }
        }

        public event GroupDataSetEventHandler GroupRemoved
        {
            add
            {
                using ( new GroupDataSetEvents.Lock() ) {
                    GroupRemoved_ += value;
                    // Mirrors the full removal chain under this data set's instance id.
                    GroupDataSetEvents.GroupRemoved[ InstanceId ] = GroupRemoved_;
                }
            }
            remove
            {
                using ( new GroupDataSetEvents.Lock() ) {
                    GroupRemoved_ -= value;
                    GroupDataSetEvents.GroupRemoved[ InstanceId ] = GroupRemoved_;
                }
            }
        }

        public event GroupDataSetEventHandler GroupInserted
        {
            add
            {
                using ( new GroupDataSetEvents.Lock() ) {
                    GroupInserted_ += value;
                    // Mirrors the full insertion chain under this data set's instance id.
                    GroupDataSetEvents.GroupInserted[ InstanceId ] = GroupInserted_;
                }
            }
            remove
            {
                using ( new GroupDataSetEvents.Lock() ) {
                    GroupInserted_ -= value;
                    GroupDataSetEvents.GroupInserted[ InstanceId ] = GroupInserted_;
                }
            }
        }
        
    }

    /// <summary>
    /// Signature of the native group-changed callback. Its static instance is marshalled to a
    /// function pointer in init.
    /// </summary>
    internal unsafe delegate void CamGroupDataSet_groupChanged( global::CamGroupDataSet* sender, global::CamGroupDataSetEventArgs* args );

    internal unsafe delegate void CamGroupDataSet_groupRemoved( global::CamGroupDataSet* sender, global::CamGroupDataSetEventArgs* args );

    internal unsafe delegate void CamGroupDataSet_groupInserted( global::CamGroupDataSet* sender, global::CamGroupDataSetEventArgs* args );
}
