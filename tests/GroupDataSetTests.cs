/*
 * Checks that GroupDataSet raises GroupInserted, GroupChanged and GroupRemoved when the native
 * data set calls its callbacks, with the data set as sender and the group in the args. It also
 * checks that handlers stay with the native object after its wrapper is disposed and a new one is
 * made.
 */
using System;
using System.Collections.Generic;
using Daldatec.Engine;
using Daldatec.Internal.Engine;
using Xunit;

public class GroupDataSetTests
{
    private static IntPtr NewDataSet()
    {
        return Module1.New( "CETactical.Dotnet:Daldatec.Engine.GroupDataSet" );
    }

    [Fact]
    public void CallerIsToldOfInsertedChangedAndRemovedGroups()
    {
        IntPtr native = NewDataSet();
        IntPtr group = Module1.New( "CETactical.Dotnet:Daldatec.Engine.Group" );
        GroupDataSet dataSet = ( GroupDataSet )Factory.CreateInstance( native );
        List<string> seen = new List<string>();
        GroupDataSetEventHandler inserted = ( s, e ) => seen.Add( "inserted " + ( s == dataSet ) + " " + ( e.Group.Handle == group ) );
        dataSet.GroupInserted += inserted;
        dataSet.GroupChanged += ( s, e ) => seen.Add( "changed " + ( s == dataSet ) + " " + ( e.Group.Handle == group ) );
        dataSet.GroupRemoved += ( s, e ) => seen.Add( "removed " + ( s == dataSet ) + " " + ( e.Group.Handle == group ) );
        Module1.GroupDataSetInsert( native, group );
        Module1.GroupDataSetChange( native, group );
        Module1.GroupDataSetRemove( native, group );
        // With its handler removed, the second insert must add nothing, so seen holds exactly
        // three entries.
        dataSet.GroupInserted -= inserted;
        Module1.GroupDataSetInsert( native, group );
        Assert.Equal( new[] { "inserted True True", "changed True True", "removed True True" }, seen );
        // Each raise_ method is expected to reject null event args.
        Assert.Throws<ArgumentNullException>( () => dataSet.raise_GroupInserted( dataSet, null ) );
        Assert.Throws<ArgumentNullException>( () => dataSet.raise_GroupChanged( dataSet, null ) );
        Assert.Throws<ArgumentNullException>( () => dataSet.raise_GroupRemoved( dataSet, null ) );
    }

    [Fact]
    public void HandlersSurviveANewWrapper()
    {
        IntPtr native = NewDataSet();
        GroupDataSet first = ( GroupDataSet )Factory.CreateInstance( native );
        // While the first wrapper is alive, the same pointer gives back that same wrapper.
        Assert.Same( first, Factory.CreateInstance( native ) );
        List<object> senders = new List<object>();
        first.GroupInserted += ( s, e ) => senders.Add( s );
        // init passes the instance id to RestoreEvents, so the handler added on first should fire
        // once with second as its sender.
        first.Dispose();
        GroupDataSet second = ( GroupDataSet )Factory.CreateInstance( native );
        Assert.NotSame( first, second );
        Module1.GroupDataSetInsert( native, Module1.New( "CETactical.Dotnet:Daldatec.Engine.Group" ) );
        Assert.Equal( new object[] { second }, senders );
    }
}
