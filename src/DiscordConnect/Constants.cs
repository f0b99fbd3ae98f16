/*
 * Wraps the native IL2CPP class Constants from Assembly-CSharp-firstpass.dll so managed code can
 * construct it and read or write its static DllName string. The static constructor resolves the
 * class, field and constructor pointers once, and the constructor and DllName accessors reuse
 * those cached pointers in IL2CPP runtime calls.
 */
using System;
using UnhollowerBaseLib;
using UnhollowerBaseLib.Attributes;
using UnityEngine;
using Il2CppObject = Il2CppSystem.Object;

namespace DiscordConnect
{
    public class Constants : Il2CppSystem.Object
    {
        [CallerCount(3148)]
        public unsafe Constants() : base(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<Constants>.NativeClassPtr))
        {
            IntPtr exception = IntPtr.Zero;
            // Any native exception thrown by the constructor is written into exception and
            // rethrown as a managed exception by the next line.
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exception);
            Il2CppException.RaiseExceptionIfNecessary(exception);
        }

        /// <summary>
        /// Wraps an existing native object without running its constructor.
        /// </summary>
        public Constants(IntPtr pointer) : base(pointer)
        {
        }

        [System.Obsolete("Use Il2CppType.Of<T>() instead. This will be removed in a future version of unhollower.")]
        public static Il2CppSystem.Type Il2CppType => Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<Constants>.NativeClassPtr));

        public static unsafe string DllName
        {
            get
            {
                IntPtr value;
                IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr_DllName, &value);
                return IL2CPP.Il2CppStringToManaged(value);
            }
            set
            {
                // The managed string is converted to an IL2CPP string before being stored in the
                // static field.
                IL2CPP.il2cpp_field_static_set_value(NativeFieldInfoPtr_DllName, (void*)IL2CPP.ManagedStringToIl2Cpp(value));
            }
        }

        private static readonly IntPtr NativeFieldInfoPtr_DllName;
        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

        static Constants()
        {
            Il2CppClassPointerStore<Constants>.NativeClassPtr = IL2CPP.GetIl2CppClass("Assembly-CSharp-firstpass.dll", "DiscordConnect", "Constants");
            // Makes sure the native class's static initialization has run before its field and
            // method are resolved.
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<Constants>.NativeClassPtr);
            NativeFieldInfoPtr_DllName = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<Constants>.NativeClassPtr, "DllName");
            NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<Constants>.NativeClassPtr, 100671930);
        }
    }
}
