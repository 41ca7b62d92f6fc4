using Daldatec.Engine;
using Daldatec.Internal.Engine;
using System.Runtime.InteropServices;
using Daldatec.Internal.Tactical;

namespace Daldatec.Engine {
    internal sealed partial class GroupDataSetEvents {
        /// <summary>
        /// Handler maps shared by all data sets, one for each event kind.
        /// </summary>
        static internal EventHandlerMap<GroupDataSetEventHandler> GroupChanged;
        static internal EventHandlerMap<GroupDataSetEventHandler> GroupRemoved;
        static internal EventHandlerMap<GroupDataSetEventHandler> GroupInserted;

        private GroupDataSetEvents() {
        }

        /// <summary>
        /// Clears all three maps under the same lock that the raise methods hold, so clearing never
        /// overlaps a raise.
        /// </summary>
        internal static void CleanUp() {
            lock (syncObject_) {
                GroupChanged.Clear();
                GroupRemoved.Clear();
                GroupInserted.Clear();
            }
        }

        /// <summary>
        /// Enters the shared monitor on construction; Dispose must be called on the same thread to
        /// exit it.
        /// </summary>
        internal class Lock : System.IDisposable {
            public Lock() {
                System.Threading.Monitor.Enter(syncObject_);
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
                if (disposing) {
                    System.Threading.Monitor.Exit(syncObject_);
                }
            }

            public void Dispose() {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        private static object syncObject_;
    }
}
