/*
 * Wraps a native IL2CPP session-permission-level options object so managed code can create it and
 * read its permission level. A static constructor resolves the native class and its method handles
 * once. The constructor and the property getter then pass the wrapped object pointer to those
 * handles through il2cpp_runtime_invoke and rethrow any native exception.
 */
using System;
using UnhollowerBaseLib;
using UnhollowerBaseLib.Attributes;

namespace Epic.OnlineServices.Sessions
{
    public class SessionModificationSetPermissionLevelOptions : Il2CppSystem.Object
    {
        /// <summary>
        /// Each method handle is looked up by metadata token in the static constructor and stays
        /// fixed for the life of the process.
        /// </summary>
        private static readonly IntPtr NativeMethodInfoPtr_get_PermissionLevel_Public_get_OnlineSessionPermissionLevel_0;

        private static readonly IntPtr NativeMethodInfoPtr_set_PermissionLevel_Public_set_Void_OnlineSessionPermissionLevel_0;

        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;
        public unsafe OnlineSessionPermissionLevel PermissionLevel
        {
            [CallerCount(57)]
            get
            {
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr exception = default;
                // The getter takes no arguments, so null is passed; any exception raised natively
                // comes back through the ref parameter instead of being thrown.
                IntPtr result = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_PermissionLevel_Public_get_OnlineSessionPermissionLevel_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exception);
                Il2CppException.RaiseExceptionIfNecessary(exception);
                // The runtime returns the enum boxed, so the object is unboxed and its value read
                // through a typed pointer.
                return *(OnlineSessionPermissionLevel*)IL2CPP.il2cpp_object_unbox(result);
            }
        }

        /// <summary>
        /// Allocates the native object first, wraps that pointer through the IntPtr constructor,
        /// then runs the native parameterless constructor on it.
        /// </summary>
        [CallerCount(3148)]
        public unsafe SessionModificationSetPermissionLevelOptions()
            : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<SessionModificationSetPermissionLevelOptions>.NativeClassPtr))
        {
            IntPtr exception = default;
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exception);
            Il2CppException.RaiseExceptionIfNecessary(exception);
        }

        static SessionModificationSetPermissionLevelOptions()
        {
            // The class pointer has to be stored and the class initialized before the method
            // lookups below, because each lookup takes it.
            Il2CppClassPointerStore<SessionModificationSetPermissionLevelOptions>.NativeClassPtr = IL2CPP.GetIl2CppClass("Assembly-CSharp-firstpass.dll", "Epic.OnlineServices.Sessions", "SessionModificationSetPermissionLevelOptions");
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<SessionModificationSetPermissionLevelOptions>.NativeClassPtr);
            NativeMethodInfoPtr_get_PermissionLevel_Public_get_OnlineSessionPermissionLevel_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SessionModificationSetPermissionLevelOptions>.NativeClassPtr, 100665174);
            NativeMethodInfoPtr_set_PermissionLevel_Public_set_Void_OnlineSessionPermissionLevel_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SessionModificationSetPermissionLevelOptions>.NativeClassPtr, 100665175);
            NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SessionModificationSetPermissionLevelOptions>.NativeClassPtr, 100665176);
        }

        /// <summary>
        /// Wraps an existing native object without running its native constructor.
        /// </summary>
        public SessionModificationSetPermissionLevelOptions(IntPtr pointer)
            : base(pointer)
        {
        }

        [Obsolete("Use Il2CppType.Of<T>() instead. This will be removed in a future version of unhollower.")]
        public static Il2CppSystem.Type Il2CppType => Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<SessionModificationSetPermissionLevelOptions>.NativeClassPtr));
    }
}
