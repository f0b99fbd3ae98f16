/*
 * Wraps a native IL2CPP class as a Unity MonoBehaviour. The static constructor looks up the native
 * class and two method handles. FixedUpdate and the parameterless constructor forward to those
 * handles through il2cpp_runtime_invoke. Each call relies on the static constructor having set the
 * class pointer and the handles first.
 */
using System;
using UnhollowerBaseLib;
using UnhollowerBaseLib.Attributes;
using UnhollowerBaseLib.Runtime;
using UnhollowerBaseLib.Runtime.VersionSpecific.Class;
using UnhollowerBaseLib.Runtime.VersionSpecific.MethodInfo;
using UnhollowerRuntimeLib;
using UnityEngine;

#pragma warning disable 1591

public class GarbageBehaviour : MonoBehaviour
{
    [CallerCount(0)]
    [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 90034, XrefRangeEnd = 90040, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
    public unsafe void FixedUpdate()
    {
        // The return value is discarded, so this line acts only as a not-null check on the wrapped
        // native pointer before the invoke.
        IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
        IntPtr exception = default;
        IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_FixedUpdate_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exception);
        // Turns any native exception the invoke reported into a managed throw; every invoke
        // needs this check after it.
        Il2CppException.RaiseExceptionIfNecessary(exception);
    }

    /// <summary>
    /// Allocates a new native object and wraps it through the pointer constructor, then runs the
    /// native constructor on it.
    /// </summary>
    [CallerCount(109)]
    public unsafe GarbageBehaviour() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<GarbageBehaviour>.NativeClassPtr))
    {
        IntPtr exception = default;
        IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exception);
        Il2CppException.RaiseExceptionIfNecessary(exception);
    }

    static GarbageBehaviour()
    {
        // Finds the class by assembly, empty namespace and name, then runs its native class
        // initializer before any method lookup.
        Il2CppClassPointerStore<GarbageBehaviour>.NativeClassPtr = IL2CPP.GetIl2CppClass("Assembly-CSharp.dll", "", "GarbageBehaviour");
        IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<GarbageBehaviour>.NativeClassPtr);
        // Method handles are resolved by token against the class pointer set above, so these lines
        // must come after it.
        NativeMethodInfoPtr_FixedUpdate_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<GarbageBehaviour>.NativeClassPtr, 100666624);
        NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<GarbageBehaviour>.NativeClassPtr, 100666625);
    }

    /// <summary>
    /// Wraps an existing native object and runs no native constructor.
    /// </summary>
    public GarbageBehaviour(IntPtr pointer) : base(pointer)
    {
    }

    private static readonly IntPtr NativeMethodInfoPtr_FixedUpdate_Public_Void_0;

    private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

    [Obsolete("Use Il2CppType.Of<T>() instead. This will be removed in a future version of unhollower.")]
    public static Il2CppSystem.Type Il2CppType
    {
        get
        {
            // Turns the native class's type handle into an Il2CppSystem.Type.
            return Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<GarbageBehaviour>.NativeClassPtr));
        }
    }
}
