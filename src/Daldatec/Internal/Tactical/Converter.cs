using System;
using Daldatec.Engine;
using Daldatec.Internal.Engine;
using Daldatec.Internal.Tactical;
using Daldatec.Internal;

namespace Daldatec.Internal.Tactical {
    public class Converter {
        public unsafe static Daldatec.Engine.GroupDataSetEventArgs ToDotnet(CamGroupDataSetEventArgs* obj) {
            unsafe {
                void* group = Module1.GetGroupHandle(obj);
                // Reads the 32-bit value 4 bytes past the group handle, so only 32 bits of that
                // value are kept as the pointer.
                IntPtr ptr = new System.IntPtr(*((int*)((long)group + 4)));
                return new Daldatec.Engine.GroupDataSetEventArgs((Daldatec.Engine.Group)Factory.CreateInstance(ptr));
            }
        }
        private Converter() {
        }
    }
}
