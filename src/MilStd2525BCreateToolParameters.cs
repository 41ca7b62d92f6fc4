/*
 * Managed CreateToolParameters subclass bound to one native parameters object. The create method
 * checks for a zero pointer and returns null in that case. Otherwise it constructs through the
 * no-op base constructor, and init binds the base class before storing the pointer.
 */
using System;
using Daldatec.Engine;
using System.Diagnostics;
using Daldatec.Internal;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    [Daldatec.Internal.Engine.Engine()]
    public class MilStd2525BCreateToolParameters : CreateToolParameters
    {
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private IntPtr rep_;
        
        unsafe static MilStd2525BCreateToolParameters()
        {
            init_Class();
        }
        
        internal static unsafe Daldatec.Engine.EngineObject create( System.IntPtr ptr )
        {
            // Null marks the absence of a native object.
            if ( ptr == IntPtr.Zero ) {
                return null;
            }
            // Every call makes a new wrapper; none is looked up or reused.
            MilStd2525BCreateToolParameters rep = new MilStd2525BCreateToolParameters( EngineObjectConstructor.Noop );
            rep.init( ptr );
            return rep;
        }
        
        protected MilStd2525BCreateToolParameters( EngineObjectConstructor dummy ) : base( dummy )
        {
        }
        
        /// <summary>
        /// The order matters: the base class is bound to the pointer before this level stores it.
        /// </summary>
        protected unsafe void init( System.IntPtr rep )
        {
            // CECore.Dotnet:Daldatec.Engine.CreateToolParameters
            base.init( rep );
            // CETactical.Dotnet:Daldatec.Engine.MilStd2525BCreateToolParameters
            rep_ = rep;
        }
    }
}
