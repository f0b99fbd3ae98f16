// Stand-in for UnhollowerBaseLib and UnhollowerRuntimeLib (Il2CppAssemblyUnhollower), not the real
// libraries: only the members the wrappers call, working on the runtime stand-in in GameRuntime.cs.
using System;
using System.Runtime.CompilerServices;
using UnhollowerBaseLib.Runtime;

namespace UnhollowerBaseLib
{
    public static unsafe class IL2CPP
    {
        public static IntPtr Il2CppObjectBaseToPtr(Il2CppObjectBase obj) => obj?.Pointer ?? IntPtr.Zero;

        public static IntPtr Il2CppObjectBaseToPtrNotNull(Il2CppObjectBase obj)
        {
            if (obj == null || obj.Pointer == IntPtr.Zero)
                throw new NullReferenceException();
            return obj.Pointer;
        }

        public static IntPtr GetIl2CppClass(string assemblyName, string namespaze, string className) => GameRuntime.GetClass(assemblyName, namespaze, className);

        public static IntPtr GetIl2CppMethodByToken(IntPtr clazz, int token) => GameRuntime.GetMethod(clazz, token);

        public static IntPtr GetIl2CppField(IntPtr clazz, string fieldName) => GameRuntime.GetField(clazz, fieldName);

        /// <summary>
        /// The stand-in's classes have no static initialisers, so there is nothing to run.
        /// </summary>
        public static void il2cpp_runtime_class_init(IntPtr klass)
        {
        }

        /// <summary>
        /// Allocates only the class pointer, with no room for instance fields, unlike IL2CPP's
        /// il2cpp_object_new, which allocates the class's full instance size.
        /// </summary>
        public static IntPtr il2cpp_object_new(IntPtr klass) => GameRuntime.NewObject(klass);

        public static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** param, ref IntPtr exc) => GameRuntime.Invoke(method, obj, param, ref exc);

        public static IntPtr il2cpp_object_get_virtual_method(IntPtr obj, IntPtr method) => GameRuntime.GetVirtualMethod(obj, method);

        /// <summary>
        /// Returns the address one pointer past the object; IL2CPP objects carry a class and a
        /// monitor pointer, so its il2cpp_object_unbox skips both.
        /// </summary>
        public static IntPtr il2cpp_object_unbox(IntPtr obj) => GameRuntime.Data(obj);

        public static IntPtr il2cpp_class_get_type(IntPtr klass) => GameRuntime.GetType(klass);

        public static void il2cpp_field_static_get_value(IntPtr field, void* value) => *(IntPtr*)value = GameRuntime.StaticValue(field);

        public static void il2cpp_field_static_set_value(IntPtr field, void* value) => GameRuntime.StaticValue(field) = (IntPtr)value;

        public static string Il2CppStringToManaged(IntPtr il2CppString) => GameRuntime.ReadString(il2CppString);

        public static IntPtr ManagedStringToIl2Cpp(string str) => GameRuntime.NewString(str);
    }

    public class Il2CppObjectBase
    {
        public Il2CppObjectBase(IntPtr pointer)
        {
            Pointer = pointer;
        }

        public IntPtr Pointer { get; }
    }

    public static class Il2CppClassPointerStore<T>
    {
        /// <summary>
        /// Set by T's static constructor, which reading this first runs.
        /// </summary>
        public static IntPtr NativeClassPtr;

        static Il2CppClassPointerStore()
        {
            RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
        }
    }

    public class Il2CppException : Exception
    {
        public Il2CppException(IntPtr exception) : base(GameRuntime.ExceptionMessage(exception))
        {
        }

        public static void RaiseExceptionIfNecessary(IntPtr returnedException)
        {
            if (returnedException != IntPtr.Zero)
                throw new Il2CppException(returnedException);
        }
    }
}

namespace UnhollowerBaseLib.Attributes
{
    public class CallerCountAttribute : Attribute
    {
        /// <summary>
        /// The count is dropped in this stub, unlike UnhollowerBaseLib, whose attribute keeps it in
        /// a Count field.
        /// </summary>
        public CallerCountAttribute(int count)
        {
        }
    }

    public class CachedScanResultsAttribute : Attribute
    {
        public int RefRangeStart;
        public int RefRangeEnd;
        public int XrefRangeStart;
        public int XrefRangeEnd;
        public long MetadataInitTokenRva;
        public long MetadataInitFlagRva;
    }
}

namespace UnhollowerRuntimeLib
{
    public static class Il2CppType
    {
        public static Il2CppSystem.Type Of<T>() => Il2CppSystem.Type.internal_from_handle(UnhollowerBaseLib.IL2CPP.il2cpp_class_get_type(UnhollowerBaseLib.Il2CppClassPointerStore<T>.NativeClassPtr));
    }
}
