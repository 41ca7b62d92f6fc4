/*
 * A list of groups held on the native side and exposed through IList<Group>. Each member reads or
 * changes the native list through Module1 calls on rep_, so the count and contents are never
 * cached here. Every item read wraps the native group in a new Group via Group.create, and every
 * write passes the wrapper's Handle. Index checks go through Count, which also throws once the
 * collection is disposed. Contains and Remove build on IndexOf, Add builds on Insert, and the
 * debugger view builds on CopyTo.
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
    [ DebuggerTypeProxy( typeof( GroupCollection.GroupCollection_DebugView ) ) ]
    [ DebuggerDisplay( "Count = {Count}" ) ]
    public sealed partial class GroupCollection : EngineObject, IList< Daldatec.Engine.Group >
    {
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private IntPtr rep_;
        
        unsafe static GroupCollection()
        {
            init_Class();
        }
        
        /// <summary>
        /// A zero pointer gives null; otherwise the native collection is wrapped.
        /// </summary>
        internal static unsafe Daldatec.Engine.EngineObject create( System.IntPtr ptr )
        {
            if ( ptr == IntPtr.Zero ) {
                return null;
            }
            GroupCollection rep = new GroupCollection( EngineObjectConstructor.Noop );
            rep.init( ptr );
            return rep;
        }
        
        protected GroupCollection( EngineObjectConstructor dummy ) : base( dummy )
        {
        }
        
        protected unsafe void init( System.IntPtr rep )
        {
            // CECore.Dotnet:Daldatec.Engine.EngineObject
            base.init( rep );
            // CETactical.Dotnet:Daldatec.Engine.GroupCollection
            rep_ = rep;
        }

        /// <summary>
        /// Read from the native list on every access. The other members check indexes against it,
        /// which makes them throw ObjectDisposedException after disposal as well.
        /// </summary>
        public int Count
        {
            get
            {
                if ( IsDisposed ) {
                    throw new ObjectDisposedException( "Cannot access disposed GroupCollection." );
                }
                return Module1.GroupCollectionCount( rep_ );
            }
        }

        /// <summary>
        /// Always false, so callers may set, insert, remove and clear.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Items are wrapped anew on each get; a set stores the native group of the given wrapper.
        /// </summary>
        public Daldatec.Engine.Group this[ int index ]
        {
            get
            {
                // Count is read first, so a disposed collection throws before the range test is
                // applied.
                if ( ( index < 0 ) || ( index >= Count ) ) {
                    throw new ArgumentOutOfRangeException( "index" );
                }
                // Each get builds a new wrapper, so two reads of one index give different Group
                // objects for the same native group.
                return ( Group )Group.create( Module1.GroupCollectionGet( rep_, index ) );
            }
            set
            {
                if ( ( index < 0 ) || ( index >= Count ) ) {
                    throw new ArgumentOutOfRangeException( "index" );
                }
                // Stores the native group behind value. A null value throws as soon as its Handle
                // is read.
                Module1.GroupCollectionSet( rep_, index, value.Handle );
            }
        }

        public int IndexOf( Daldatec.Engine.Group item )
        {
            if ( IsDisposed ) {
                throw new ObjectDisposedException( "Cannot access disposed GroupCollection." );
            }
            // A negative result is taken as "not found" by Contains and Remove.
            return Module1.GroupCollectionIndexOf( rep_, item.Handle );
        }

        public void Insert( int index, Daldatec.Engine.Group item )
        {
            // Unlike the indexer, index may equal Count, which appends. With Count 3, index 3
            // inserts at the end while index 4 throws.
            if ( ( index < 0 ) || ( index > Count ) ) {
                throw new ArgumentOutOfRangeException( "index" );
            }
            Module1.GroupCollectionInsert( rep_, index, item.Handle );
        }

        public void RemoveAt( int index )
        {
            if ( ( index < 0 ) || ( index >= Count ) ) {
                throw new ArgumentOutOfRangeException( "index" );
            }
            Module1.GroupCollectionRemoveAt( rep_, index );
        }

        public void Add( Daldatec.Engine.Group item )
        {
            // Inserting at the current Count always passes Insert's range check and places the
            // item last.
            Insert( Count, item );
        }

        public void Clear()
        {
            if ( IsDisposed ) {
                throw new ObjectDisposedException( "Cannot access disposed GroupCollection." );
            }
            Module1.GroupCollectionClear( rep_ );
        }

        public bool Contains( Daldatec.Engine.Group item )
        {
            return ( IndexOf( item ) >= 0 );
        }

        public bool Remove( Daldatec.Engine.Group item )
        {
            // Makes two native passes: one to find the index and one to remove at it. RemoveAt
            // re-reads Count for its own check.
            int index = IndexOf( item );
            if ( index < 0 ) {
                return false;
            }
            RemoveAt( index );
            return true;
        }

        public void CopyTo( Daldatec.Engine.Group[] array, int arrayIndex )
        {
            if ( IsDisposed ) {
                throw new ObjectDisposedException( "Cannot access disposed GroupCollection." );
            }
            if ( array == null ) {
                throw new ArgumentNullException( "array" );
            }
            if ( arrayIndex < 0 ) {
                throw new ArgumentOutOfRangeException( "arrayIndex" );
            }
            if ( array.Rank != 1 ) {
                throw new ArgumentException( "The array is not one-dimensional.", "array" );
            }
            // Example: array length 5, arrayIndex 2 and Count 3 leave 5 - 2 = 3 slots, enough for
            // items at positions 2, 3 and 4. Count 4 would throw.
            if ( ( ( array.Length - arrayIndex ) < Count ) ) { 
                // Not enough space from arrayIndex to end of array.
                throw new ArgumentException( "The array is not large enough.", "array" );
            } else {               
                // Count is read once for the loop bound, while each this[j] still checks j against
                // a fresh Count.
                for ( int j = 0, count = Count; (j != count); ++j )
                {
                    array[ ( j + arrayIndex ) ] = this[ j ];
                }            
            }
        }
        
        public IEnumerator< Daldatec.Engine.Group > GetEnumerator()
        {
            if ( IsDisposed ) {
                throw new ObjectDisposedException( "Cannot access disposed GroupCollection." );
            }
            // Enumeration is handed to a ListEnumerator over this list, after the disposed check.
            return new Daldatec.Internal.Engine.ListEnumerator<Group>( this );
        }
        
        public IEnumerator GetEnumeratorNonGeneric()
        {
            return GetEnumerator();
        }
        
        /// <summary>
        /// The non-generic path goes through GetEnumeratorNonGeneric and so reaches the same
        /// disposed check.
        /// </summary>
        IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumeratorNonGeneric();
        }
        
        /// <summary>
        /// Debugger view that shows the groups as array elements in place of the collection's own
        /// members.
        /// </summary>
        internal sealed class GroupCollection_DebugView
        {
            private GroupCollection coll_;
            
            public GroupCollection_DebugView( GroupCollection coll )
            {
                coll_ = coll;
            }
            
            [ DebuggerBrowsable( DebuggerBrowsableState.RootHidden ) ]
            public Group[] Items
            {
                get
                {
                    // A snapshot sized from Count and filled by CopyTo, so each item is a freshly
                    // made wrapper.
                    Group[] items = new Group[coll_.Count];
                    coll_.CopyTo( items, 0 );
                    return items;                    
                }
            }
        }
    }
}
