/*
 * Checks that Factory.CreateInstance wraps each native object made by Module1.New in the class its
 * name gives, bound to the same handle, and that a zero pointer yields null.
 */
using System;
using Daldatec.Engine;
using Daldatec.Internal.Engine;
using Xunit;

public class FactoryTests
{
    [Fact]
    public void NativeObjectComesBackAsItsWrapperClass()
    {
        Type[] types = { typeof( App6BCreateToolParameters ), typeof( App6CDraft1CreateToolParameters ),
            typeof( MilStd2525BCreateToolParameters ), typeof( App6BParameters ), typeof( MilStd2525BParameters ),
            typeof( GroupDataSetQuery ), typeof( Group ) };
        foreach ( Type type in types ) {
            // FullName supplies the Namespace.Type part that Factory loads from the
            // CETactical.Dotnet assembly.
            IntPtr ptr = Module1.New( "CETactical.Dotnet:" + type.FullName );
            EngineObject obj = Factory.CreateInstance( ptr );
            Assert.IsType( type, obj );
            Assert.Equal( ptr, obj.Handle );
        }
        Assert.Null( Factory.CreateInstance( IntPtr.Zero ) );
    }
}
