/*
 * Event data carrying the Group that a group data-set event concerns. The group is fixed at
 * construction and only read afterwards.
 */
using Daldatec.Engine;
using System;
using System.Diagnostics;

namespace Daldatec.Engine {
    public sealed class GroupDataSetEventArgs : EventArgs {
        public GroupDataSetEventArgs(Group group) {
            group_ = group;
        }

        public Group Group {
            get {
                return group_;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Group group_;
    }
}
