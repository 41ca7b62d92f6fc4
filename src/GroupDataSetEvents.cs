/*
 * Keeps the handler chains of the three group events for each data-set instance id, so they can be
 * put back on a new GroupDataSet wrapper. A single static object guards the maps. It is taken
 * either by lock statements or by Lock objects, which use the same monitor and so exclude each
 * other.
 */
using Daldatec.Engine;
using Daldatec.Internal.Engine;
using Daldatec.Internal.Tactical;

namespace Daldatec.Engine {
    internal sealed partial class GroupDataSetEvents {
        static internal EventHandlerMap<GroupDataSetEventHandler> GroupChanged;
        static internal EventHandlerMap<GroupDataSetEventHandler> GroupRemoved;
        static internal EventHandlerMap<GroupDataSetEventHandler> GroupInserted;

        static GroupDataSetEvents() {
            // Set first, since every other member locks on it.
            syncObject_ = new object();
            GroupChanged = new EventHandlerMap<GroupDataSetEventHandler>();
            GroupRemoved = new EventHandlerMap<GroupDataSetEventHandler>();
            GroupInserted = new EventHandlerMap<GroupDataSetEventHandler>();
        }

        private GroupDataSetEvents() {
        }

        /// <summary>
        /// Puts back on a data set's new wrapper the handlers kept for its instance id.
        /// </summary>
        internal static void RestoreEvents(ulong instanceId, GroupDataSet dataSet) {
            GroupDataSetEventHandler handler;
            lock (syncObject_) {
                if (GroupChanged.TryGetValue(instanceId, out handler)) {
                    // Goes through the event's add accessor, which takes the lock again on this
                    // thread. Monitor allows that re-entry, and the accessor writes the chain back
                    // to the map.
                    dataSet.GroupChanged += handler;
                }
                if (GroupRemoved.TryGetValue(instanceId, out handler)) {
                    dataSet.GroupRemoved += handler;
                }
                if (GroupInserted.TryGetValue(instanceId, out handler)) {
                    dataSet.GroupInserted += handler;
                }
            }
        }

        internal static void CleanUp() {
            lock (syncObject_) {
                GroupChanged.Clear();
                GroupRemoved.Clear();
                GroupInserted.Clear();
            }
        }

        /// <summary>
        /// Disposable form of the lock, for using and try/finally blocks. It must be disposed on
        /// the thread that created it, since Monitor.Exit needs the owning thread.
        /// </summary>
        internal class Lock : System.IDisposable {
            public Lock() {
                System.Threading.Monitor.Enter(syncObject_);
            }

            protected virtual void Dispose(bool disposing) {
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
