/*
 * Handler signature shared by the three group events of GroupDataSet.
 */
using Daldatec.Engine;

namespace Daldatec.Engine {
    public delegate void GroupDataSetEventHandler(object sender, GroupDataSetEventArgs args);
}
