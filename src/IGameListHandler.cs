/*
 * Wraps a native IL2CPP object of class IGameListHandler so managed code can call its HandleList
 * method. The static constructor looks up the class pointer and the method pointer once.
 * HandleList then packs both arguments, finds the implementation for this object's runtime class,
 * invokes it and rethrows any native exception.
 */
using System;
using UnhollowerBaseLib;
using UnhollowerBaseLib.Runtime;
using UnhollowerBaseLib.Attributes;
using UnhollowerRuntimeLib;

public class IGameListHandler : Il2CppObjectBase
{
    private static readonly IntPtr NativeMethodInfoPtr_HandleList_Public_Abstract_Virtual_New_Void_TotalGameData_List_1_GameListing_0;

    static IGameListHandler()
    {
        Il2CppClassPointerStore<IGameListHandler>.NativeClassPtr = IL2CPP.GetIl2CppClass("Assembly-CSharp.dll", "", "IGameListHandler");
        // The method is looked up by metadata token inside the class found on the line above, so
        // the class pointer must be stored first.
        NativeMethodInfoPtr_HandleList_Public_Abstract_Virtual_New_Void_TotalGameData_List_1_GameListing_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<IGameListHandler>.NativeClassPtr, 100665093);
    }

    public IGameListHandler(IntPtr pointer) : base(pointer) { }

    [Obsolete("Use Il2CppType.Of<T>() instead. This will be removed in a future version of unhollower.")]
    public static Il2CppSystem.Type Il2CppType
    {
        get
        {
            return Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<IGameListHandler>.NativeClassPtr));
        }
    }

    [CallerCount(0)]
    public unsafe void HandleList(InnerNet.InnerNetClient.TotalGameData totalGames, Il2CppSystem.Collections.Generic.List<InnerNet.GameListing> availableGames)
    {
        IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
        IntPtr exception = IntPtr.Zero;
        // Both arguments are passed as raw native object pointers, in declaration order.
        IntPtr* arguments = stackalloc IntPtr[2];
        arguments[0] = IL2CPP.Il2CppObjectBaseToPtr(totalGames);
        arguments[1] = IL2CPP.Il2CppObjectBaseToPtr(availableGames);
        // Resolving the virtual method on the instance picks the implementation for the object's
        // actual runtime class instead of the declared one.
        IntPtr method = IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_HandleList_Public_Abstract_Virtual_New_Void_TotalGameData_List_1_GameListing_0);
        IL2CPP.il2cpp_runtime_invoke(method, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)arguments, ref exception);
        // A native exception comes back through the exception pointer and is turned into a managed
        // throw here.
        Il2CppException.RaiseExceptionIfNecessary(exception);
    }
}
