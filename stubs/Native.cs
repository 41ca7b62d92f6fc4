// Stand-in for the native tactical engine, which cannot be had here. Native objects are real
// unmanaged memory; this file records each one's class and state. The host's part (making
// objects, changing a data set) is called by the example and the tests.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

public struct CamGroupDataSet { }
public struct CamGroupDataSetEventArgs { }

public static unsafe class Module1
{
    private sealed class NativeObject
    {
        public string ClassName;
        public ulong Id;
        public List<IntPtr> Groups = new List<IntPtr>();
        public int Position = -1;
        public IntPtr[] Callbacks = new IntPtr[ 3 ];
    }

    private const int Changed = 0, Removed = 1, Inserted = 2;
    private static readonly ConcurrentDictionary<IntPtr, NativeObject> objects_ = new ConcurrentDictionary<IntPtr, NativeObject>();
    private static long lastId_;

    private static NativeObject Get( IntPtr obj )
    {
        return objects_[ obj ];
    }

    /// <summary>
    /// Host's part: makes a native object of a class named as its wrapper ("Assembly:Namespace.Type").
    /// </summary>
    public static IntPtr New( string className )
    {
        IntPtr obj = Marshal.AllocHGlobal( IntPtr.Size );
        objects_[ obj ] = new NativeObject { ClassName = className, Id = ( ulong )Interlocked.Increment( ref lastId_ ) };
        return obj;
    }

    /// <summary>
    /// Host's part: makes a native group enumerator that walks the groups of a native collection.
    /// </summary>
    public static IntPtr NewGroupEnumerator( IntPtr collection )
    {
        IntPtr enumerator = New( "CETactical.Dotnet:Daldatec.Engine.GroupEnumerator" );
        Get( enumerator ).Groups = Get( collection ).Groups;
        return enumerator;
    }

    public static string GetClassName( IntPtr obj ) { return Get( obj ).ClassName; }

    public static ulong GetInstanceId( IntPtr obj ) { return Get( obj ).Id; }

    // A native group collection: an ordered list of native groups.
    public static int GroupCollectionCount( IntPtr collection ) { return Get( collection ).Groups.Count; }

    public static IntPtr GroupCollectionGet( IntPtr collection, int index ) { return Get( collection ).Groups[ index ]; }

    public static void GroupCollectionSet( IntPtr collection, int index, IntPtr group ) { Get( collection ).Groups[ index ] = group; }

    public static void GroupCollectionInsert( IntPtr collection, int index, IntPtr group ) { Get( collection ).Groups.Insert( index, group ); }

    public static void GroupCollectionRemoveAt( IntPtr collection, int index ) { Get( collection ).Groups.RemoveAt( index ); }

    public static void GroupCollectionClear( IntPtr collection ) { Get( collection ).Groups.Clear(); }

    public static int GroupCollectionIndexOf( IntPtr collection, IntPtr group ) { return Get( collection ).Groups.IndexOf( group ); }

    // A native group enumerator: a position in its collection's list, before the first at start.
    public static bool GroupEnumeratorMoveNext( IntPtr enumerator )
    {
        NativeObject e = Get( enumerator );
        if ( e.Position < e.Groups.Count ) {
            ++e.Position;
        }
        return e.Position < e.Groups.Count;
    }

    public static IntPtr GroupEnumeratorCurrent( IntPtr enumerator )
    {
        NativeObject e = Get( enumerator );
        return e.Position >= 0 && e.Position < e.Groups.Count ? e.Groups[ e.Position ] : IntPtr.Zero;
    }

    public static void GroupEnumeratorReset( IntPtr enumerator ) { Get( enumerator ).Position = -1; }

    // A native group data set keeps the callbacks that its wrapper registers.
    public static void GroupDataSetSetCallbacks( CamGroupDataSet* dataSet, IntPtr changed, IntPtr removed, IntPtr inserted )
    {
        Get( ( IntPtr )dataSet ).Callbacks = new[] { changed, removed, inserted };
    }

    /// <summary>
    /// Host's part: inserting, changing or removing a group calls the data set's matching callback.
    /// </summary>
    public static void GroupDataSetInsert( IntPtr dataSet, IntPtr group ) { Notify( dataSet, Inserted, group ); }

    public static void GroupDataSetChange( IntPtr dataSet, IntPtr group ) { Notify( dataSet, Changed, group ); }

    public static void GroupDataSetRemove( IntPtr dataSet, IntPtr group ) { Notify( dataSet, Removed, group ); }

    // The event args start with the group handle: two pointer-sized fields, the data set and the group.
    private static void Notify( IntPtr dataSet, int kind, IntPtr group )
    {
        IntPtr callback = Get( dataSet ).Callbacks[ kind ];
        if ( callback == IntPtr.Zero ) {
            return;
        }
        IntPtr* args = ( IntPtr* )Marshal.AllocHGlobal( 2 * IntPtr.Size );
        args[ 0 ] = dataSet;
        args[ 1 ] = group;
        try {
            ( ( delegate* unmanaged< CamGroupDataSet*, CamGroupDataSetEventArgs*, void > )callback )( ( CamGroupDataSet* )dataSet, ( CamGroupDataSetEventArgs* )args );
        }
        finally {
            Marshal.FreeHGlobal( ( IntPtr )args );
        }
    }

    public static void* GetGroupHandle( CamGroupDataSetEventArgs* args ) { return args; }
}
