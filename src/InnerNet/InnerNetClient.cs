/*
 * Wraps native objects by pointer in two classes, one nested, neither adding members.
 */
using System;

namespace InnerNet
{
    public class InnerNetClient : Il2CppSystem.Object
    {
        public InnerNetClient(IntPtr pointer) : base(pointer) { }

        public class TotalGameData : Il2CppSystem.Object
        {
            public TotalGameData(IntPtr pointer) : base(pointer) { }
        }
    }
}
