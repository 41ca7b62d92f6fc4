/*
 * Drives GroupCollection and GroupEnumerator over the native list that Module1 keeps. It covers
 * IList<Group> reads and writes, stepping a native enumerator, and the exceptions for bad
 * arguments or use after Dispose. Groups are compared by Handle rather than by wrapper reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Daldatec.Engine;
using Daldatec.Internal.Engine;
using Xunit;

public class GroupCollectionTests
{
    private static IntPtr NewCollection()
    {
        return Module1.New( "CETactical.Dotnet:Daldatec.Engine.GroupCollection" );
    }

    private static Group NewGroup()
    {
        return ( Group )Factory.CreateInstance( Module1.New( "CETactical.Dotnet:Daldatec.Engine.Group" ) );
    }

    private static IntPtr[] Handles( IEnumerable<Group> groups )
    {
        return groups.Select( g => g.Handle ).ToArray();
    }

    [Fact]
    public void CallerReadsAndChangesNativeListAsIList()
    {
        IntPtr native = NewCollection();
        IList<Group> list = ( GroupCollection )Factory.CreateInstance( native );
        Group a = NewGroup(), b = NewGroup(), c = NewGroup(), d = NewGroup();
        list.Add( a );
        list.Add( c );
        // Inserting at index 1 puts b between a and c, giving a, b, c. The native count of 3 shows
        // that the wrapper writes through to the native list.
        list.Insert( 1, b );
        Assert.Equal( new[] { a.Handle, b.Handle, c.Handle }, Handles( list ) );
        Assert.Equal( 3, Module1.GroupCollectionCount( native ) );
        Assert.Equal( 2, list.IndexOf( c ) );
        Assert.True( list.Contains( b ) );
        Assert.False( list.Contains( d ) );
        // The setter replaces a with d, so the list becomes d, b, c.
        list[ 0 ] = d;
        Assert.Equal( d.Handle, list[ 0 ].Handle );
        Group[] copy = new Group[ 4 ];
        // Copying from index 1 fills slots 1 to 3 of the four-slot array and leaves slot 0 null,
        // hence Skip(1).
        list.CopyTo( copy, 1 );
        Assert.Equal( new[] { d.Handle, b.Handle, c.Handle }, Handles( copy.Skip( 1 ) ) );
        Assert.True( list.Remove( b ) );
        // b is already gone, so a second Remove reports false.
        Assert.False( list.Remove( b ) );
        list.RemoveAt( 0 );
        // A fresh wrapper over the same pointer sees only c, which proves the removals reached the
        // native list.
        Assert.Equal( new[] { c.Handle }, Handles( ( GroupCollection )Factory.CreateInstance( native ) ) );
        list.Clear();
        Assert.Empty( list );
    }

    [Fact]
    public void CallerWalksNativeGroupEnumerator()
    {
        GroupCollection list = ( GroupCollection )Factory.CreateInstance( NewCollection() );
        Group a = NewGroup(), b = NewGroup();
        list.Add( a );
        list.Add( b );
        // The enumerator starts before the first group. After the last group MoveNext returns
        // false, and Reset goes back to before the first.
        GroupEnumerator e = ( GroupEnumerator )Factory.CreateInstance( Module1.NewGroupEnumerator( list.Handle ) );
        Assert.True( e.MoveNext() );
        Assert.Equal( a.Handle, e.Current.Handle );
        Assert.True( e.MoveNext() );
        Assert.Equal( b.Handle, e.Current.Handle );
        Assert.False( e.MoveNext() );
        e.Reset();
        Assert.True( e.MoveNext() );
        Assert.Equal( a.Handle, e.Current.Handle );
    }

    [Fact]
    public void BadArgumentsAndDisposedCollectionThrow()
    {
        GroupCollection list = ( GroupCollection )Factory.CreateInstance( NewCollection() );
        list.Add( NewGroup() );
        list.Add( NewGroup() );
        Assert.Throws<ArgumentNullException>( () => list.CopyTo( null, 0 ) );
        Assert.Throws<ArgumentOutOfRangeException>( () => list.CopyTo( new Group[ 2 ], -1 ) );
        // Starting at index 2, a three-slot array has one free slot for two groups. With a count
        // of 2, reading index 2 and inserting at 3 are both out of range.
        Assert.Throws<ArgumentException>( () => list.CopyTo( new Group[ 3 ], 2 ) );
        Assert.Throws<ArgumentOutOfRangeException>( () => list[ 2 ] );
        Assert.Throws<ArgumentOutOfRangeException>( () => list.Insert( 3, NewGroup() ) );
        Assert.Throws<ArgumentOutOfRangeException>( () => list.RemoveAt( -1 ) );
        // After Dispose, each member below is expected to throw even though its arguments are
        // valid.
        list.Dispose();
        Assert.Throws<ObjectDisposedException>( () => list.Count );
        Assert.Throws<ObjectDisposedException>( () => list.IndexOf( NewGroup() ) );
        Assert.Throws<ObjectDisposedException>( () => list.Clear() );
        Assert.Throws<ObjectDisposedException>( () => list.CopyTo( new Group[ 2 ], 0 ) );
        Assert.Throws<ObjectDisposedException>( () => list.GetEnumerator() );
    }
}
