// Plays the host's part through the engine stand-in in stubs/ and uses the wrappers.
using System;
using Daldatec.Engine;
using Daldatec.Internal.Engine;

static class Program
{
    /// <summary>
    /// Builds the "Assembly:Namespace.Type" name that Factory.CreateInstance later splits at ':'.
    /// For example, "Group" becomes "CETactical.Dotnet:Daldatec.Engine.Group", which is loaded as
    /// "Daldatec.Engine.Group, CETactical.Dotnet".
    /// </summary>
    static IntPtr New( string type )
    {
        return Module1.New( "CETactical.Dotnet:Daldatec.Engine." + type );
    }

    /// <summary>
    /// InstanceId comes from one counter that Module1.New shares across all native objects, so the
    /// printed numbers depend on how many objects were made before.
    /// </summary>
    static string Name( Group group )
    {
        return "group #" + group.InstanceId;
    }

    static void Main()
    {
        // Each name must be a class marked [Engine] that has a static non-public create(IntPtr),
        // or CreateInstance throws.
        foreach ( string type in new[] { "App6BCreateToolParameters", "App6CDraft1CreateToolParameters",
            "MilStd2525BCreateToolParameters", "App6BParameters", "MilStd2525BParameters", "GroupDataSetQuery", "Group" } ) {
            EngineObject obj = Factory.CreateInstance( New( type ) );
            Console.WriteLine( "wrapped native " + type + " as " + obj.GetType().Name );
        }

        GroupCollection groups = ( GroupCollection )Factory.CreateInstance( New( "GroupCollection" ) );
        for ( int i = 0; i < 3; ++i ) {
            Group group = ( Group )Factory.CreateInstance( New( "Group" ) );
            groups.Add( group );
            Console.WriteLine( "added " + Name( group ) );
        }
        foreach ( Group group in groups ) {
            Console.WriteLine( "listed " + Name( group ) );
        }

        // The raw pointer is kept because the host calls below take the native data set, not its
        // wrapper.
        IntPtr native = New( "GroupDataSet" );
        GroupDataSet dataSet = ( GroupDataSet )Factory.CreateInstance( native );
        // Handlers are attached before the host calls, since Notify does nothing for a zero
        // callback.
        dataSet.GroupInserted += ( sender, args ) => Console.WriteLine( "inserted " + Name( args.Group ) );
        dataSet.GroupChanged += ( sender, args ) => Console.WriteLine( "changed " + Name( args.Group ) );
        dataSet.GroupRemoved += ( sender, args ) => Console.WriteLine( "removed " + Name( args.Group ) );
        // The second group added stands in for a group the host inserts, changes and then removes.
        // Each call fires its matching event once.
        IntPtr changing = groups[ 1 ].Handle;
        Module1.GroupDataSetInsert( native, changing );
        Module1.GroupDataSetChange( native, changing );
        Module1.GroupDataSetRemove( native, changing );
    }
}
