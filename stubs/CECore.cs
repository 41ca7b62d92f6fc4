// Stand-in for the engine's core .NET layer (CECore.Dotnet), which cannot be had here: only the
// members that CETactical.Dotnet calls, binding wrappers to the native stand-in in Native.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Daldatec.Engine
{
    public enum EngineObjectConstructor
    {
        Noop,
    }

    public class EngineObject : IDisposable
    {
        protected EngineObject( EngineObjectConstructor dummy )
        {
        }

        /// <summary>
        /// The native object that init bound.
        /// </summary>
        public IntPtr Handle { get; private set; }

        /// <summary>
        /// The bound native object's instance id, the key under which its events are kept.
        /// </summary>
        public ulong InstanceId { get; private set; }

        public bool IsDisposed { get; private set; }

        protected static void init_Class()
        {
        }

        protected void init( IntPtr obj )
        {
            Handle = obj;
            InstanceId = Module1.GetInstanceId( obj );
            RestoreEvents( InstanceId );
        }

        protected virtual void RestoreEvents( ulong instanceId )
        {
        }

        public void Dispose()
        {
            IsDisposed = true;
        }
    }

    public class CreateToolParameters : EngineObject
    {
        protected CreateToolParameters( EngineObjectConstructor dummy ) : base( dummy )
        {
        }
    }

    public class TacticalVisualizerParameters : EngineObject
    {
        protected TacticalVisualizerParameters( EngineObjectConstructor dummy ) : base( dummy )
        {
        }
    }

    public class Query : EngineObject
    {
        protected Query( EngineObjectConstructor dummy ) : base( dummy )
        {
        }
    }

    public class MemoryDataSet : EngineObject
    {
        protected MemoryDataSet( EngineObjectConstructor dummy ) : base( dummy )
        {
        }
    }
}

namespace Daldatec.Internal.Engine
{
    using Daldatec.Engine;

    /// <summary>
    /// Marks a wrapper class that the Factory may create.
    /// </summary>
    [AttributeUsage( AttributeTargets.Class )]
    public sealed class EngineAttribute : Attribute
    {
    }

    public class InstanceMap<T> : Dictionary<IntPtr, T>
    {
    }

    public class EventHandlerMap<T> : Dictionary<ulong, T>
    {
    }

    public sealed class ListEnumerator<T> : IEnumerator<T>
    {
        private readonly IList<T> list_;
        private int index_ = -1;

        public ListEnumerator( IList<T> list )
        {
            list_ = list;
        }

        public T Current
        {
            get { return list_[ index_ ]; }
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        public bool MoveNext()
        {
            if ( index_ < list_.Count ) {
                ++index_;
            }
            return index_ < list_.Count;
        }

        public void Reset()
        {
            index_ = -1;
        }

        public void Dispose()
        {
        }
    }

    public static class Factory
    {
        /// <summary>
        /// Wraps a native object in the class its native side names ("Assembly:Namespace.Type"),
        /// through that [Engine] class's own create; a zero pointer gives null.
        /// </summary>
        public static EngineObject CreateInstance( IntPtr ptr )
        {
            if ( ptr == IntPtr.Zero ) {
                return null;
            }
            string[] name = Module1.GetClassName( ptr ).Split( ':' );
            Type type = Type.GetType( name[ 1 ] + ", " + name[ 0 ], true );
            if ( !type.IsDefined( typeof( EngineAttribute ), false ) ) {
                throw new InvalidOperationException( type + " is not an engine class." );
            }
            MethodInfo create = type.GetMethod( "create", BindingFlags.Static | BindingFlags.NonPublic, new[] { typeof( IntPtr ) } );
            return ( EngineObject )create.Invoke( null, new object[] { ptr } );
        }
    }
}
