// Stand-ins for the generated base types the wrappers derive from or take (the runtime's mscorlib
// and the Unity engine), not the real ones: pointer constructors only, and Type's lookup of the
// runtime's type object.
using System;
using UnhollowerBaseLib;
using UnhollowerBaseLib.Runtime;

namespace Il2CppSystem
{
    public class Object : Il2CppObjectBase
    {
        public Object(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class Type : Object
    {
        public Type(IntPtr pointer) : base(pointer)
        {
        }

        public static Type internal_from_handle(IntPtr handle) => new Type(GameRuntime.TypeObject(handle));
    }
}

namespace Il2CppSystem.Collections.Generic
{
    public class List<T> : Object
    {
        public List(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace Il2CppSystem.Security.Principal
{
    public sealed class SecurityIdentifier : Object
    {
        public SecurityIdentifier(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace UnityEngine
{
    public class MonoBehaviour : Il2CppSystem.Object
    {
        public MonoBehaviour(IntPtr pointer) : base(pointer)
        {
        }
    }
}
