using System;
using Daldatec.Engine;
using Daldatec.Internal.Engine;
using Daldatec.Internal.Tactical;
using Daldatec.Internal;

namespace Daldatec.Internal.Tactical {
    public class Converter {
        public unsafe static Daldatec.Engine.GroupDataSetEventArgs ToDotnet(CamGroupDataSetEventArgs* obj) {
            void* group = Module1.GetGroupHandle(obj);
            // The group handle is two pointer-sized fields; the second is the native group.
            IntPtr ptr = *((IntPtr*)group + 1);
            return new Daldatec.Engine.GroupDataSetEventArgs((Daldatec.Engine.Group)Factory.CreateInstance(ptr));
        }
        private Converter() {
        }
    }
}
