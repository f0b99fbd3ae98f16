// Stand-in for the game's IL2CPP runtime (what the real library reaches in GameAssembly), not the
// real thing: a plain in-process, single-threaded model of classes, methods, fields and objects.
// The game's own method bodies are given through DefineClass, SetBody and Box by whoever plays the
// game's part.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnhollowerBaseLib.Runtime.VersionSpecific.Class;
using UnhollowerBaseLib.Runtime.VersionSpecific.MethodInfo;

namespace UnhollowerBaseLib.Runtime
{
    /// <summary>
    /// A game method's body: the object it runs on and the argument array, each entry an object
    /// pointer (zero for null). Returns an object pointer; value results are boxed.
    /// </summary>
    public unsafe delegate IntPtr MethodBody(IntPtr obj, IntPtr* arguments);

    public static unsafe class GameRuntime
    {
        private static readonly Dictionary<string, IntPtr> Classes = new Dictionary<string, IntPtr>();

        /// <summary>
        /// Defines the class with the given parent; a class found before keeps its handle.
        /// </summary>
        public static IntPtr DefineClass(string assembly, string namespaze, string name, IntPtr parent)
        {
            IntPtr klass = GetClass(assembly, namespaze, name);
            Record<NativeClass>(klass).Parent = Record<NativeClass>(parent);
            return klass;
        }

        /// <summary>
        /// Gives the class a body for the method: on the class that declares it, its own body; on a
        /// subclass, an override.
        /// </summary>
        public static void SetBody(IntPtr klass, IntPtr method, MethodBody body)
        {
            NativeClass owner = Record<NativeClass>(klass);
            NativeMethod declared = Record<NativeMethod>(method);
            if (owner == declared.Owner)
                declared.Body = body;
            else
                owner.Overrides[method] = Handle(new NativeMethod(owner, declared.Token) { Body = body });
        }

        public static IntPtr Box<T>(T value) where T : unmanaged
        {
            IntPtr box = NewObject(GetClass("mscorlib.dll", "System", "ValueType"), sizeof(T));
            *(T*)Data(box) = value;
            return box;
        }

        internal static IntPtr GetClass(string assembly, string namespaze, string name)
        {
            string key = assembly + "/" + namespaze + "." + name;
            if (!Classes.TryGetValue(key, out IntPtr klass))
                Classes[key] = klass = Handle(new NativeClass(name));
            return klass;
        }

        internal static IntPtr GetMethod(IntPtr klass, int token)
        {
            NativeClass owner = Record<NativeClass>(klass);
            if (!owner.Methods.TryGetValue(token, out IntPtr method))
                owner.Methods[token] = method = Handle(new NativeMethod(owner, token));
            return method;
        }

        internal static IntPtr GetField(IntPtr klass, string name)
        {
            NativeClass owner = Record<NativeClass>(klass);
            if (!owner.Fields.TryGetValue(name, out IntPtr field))
                owner.Fields[name] = field = Handle(new StrongBox<IntPtr>());
            return field;
        }

        /// <summary>
        /// A field's static value: for a reference-type field, the object pointer itself.
        /// </summary>
        internal static ref IntPtr StaticValue(IntPtr field) => ref Record<StrongBox<IntPtr>>(field).Value;

        /// <summary>
        /// Allocates an object: its class pointer, then size bytes of data.
        /// </summary>
        internal static IntPtr NewObject(IntPtr klass, int size = 0)
        {
            IntPtr obj = Marshal.AllocHGlobal(IntPtr.Size + size);
            *(IntPtr*)obj = klass;
            return obj;
        }

        /// <summary>
        /// The object's data, after its class pointer: for a box, the value.
        /// </summary>
        internal static IntPtr Data(IntPtr obj) => obj + IntPtr.Size;

        internal static IntPtr Invoke(IntPtr method, IntPtr obj, void** arguments, ref IntPtr exception)
        {
            NativeMethod target = Record<NativeMethod>(method);
            try
            {
                if (target.Body == null)
                    throw new EntryPointNotFoundException($"{target.Owner.Name} has no body for method {target.Token}");
                return target.Body(obj, (IntPtr*)arguments);
            }
            catch (Exception e)
            {
                exception = NewObject(GetClass("mscorlib.dll", "System", "Exception"), IntPtr.Size);
                *(IntPtr*)Data(exception) = NewString(e.Message);
                return IntPtr.Zero;
            }
        }

        internal static string ExceptionMessage(IntPtr exception) => ReadString(*(IntPtr*)Data(exception));

        /// <summary>
        /// The body that the object's class, or its nearest parent, gives for the method, else the
        /// method itself.
        /// </summary>
        internal static IntPtr GetVirtualMethod(IntPtr obj, IntPtr method)
        {
            for (NativeClass klass = Record<NativeClass>(*(IntPtr*)obj); klass != null; klass = klass.Parent)
                if (klass.Overrides.TryGetValue(method, out IntPtr body))
                    return body;
            return method;
        }

        internal static IntPtr GetType(IntPtr klass) => Record<NativeClass>(klass).Type;

        /// <summary>
        /// The one System.Type object of the type, made at its first use.
        /// </summary>
        internal static IntPtr TypeObject(IntPtr type)
        {
            NativeClass klass = Record<NativeClass>(type);
            if (klass.TypeObject == IntPtr.Zero)
                klass.TypeObject = NewObject(GetClass("mscorlib.dll", "System", "RuntimeType"));
            return klass.TypeObject;
        }

        /// <summary>
        /// A string object: its length, then its UTF-16 characters.
        /// </summary>
        internal static IntPtr NewString(string value)
        {
            if (value == null)
                return IntPtr.Zero;
            IntPtr str = NewObject(GetClass("mscorlib.dll", "System", "String"), sizeof(int) + 2 * value.Length);
            *(int*)Data(str) = value.Length;
            value.AsSpan().CopyTo(new Span<char>((int*)Data(str) + 1, value.Length));
            return str;
        }

        internal static string ReadString(IntPtr str) => str == IntPtr.Zero ? null : new string((char*)((int*)Data(str) + 1), 0, *(int*)Data(str));

        /// <summary>
        /// Class, method and field records live behind handles that lead back to them. A class's
        /// type handle is a second handle to its record.
        /// </summary>
        internal static IntPtr Handle(object record) => GCHandle.ToIntPtr(GCHandle.Alloc(record));

        private static T Record<T>(IntPtr handle) => (T)GCHandle.FromIntPtr(handle).Target;
    }
}

namespace UnhollowerBaseLib.Runtime.VersionSpecific.Class
{
    /// <summary>
    /// A class of the stand-in runtime: its parent, the methods and fields found on it, and the
    /// bodies by which it overrides methods of its parents.
    /// </summary>
    public sealed class NativeClass
    {
        internal readonly string Name;
        internal NativeClass Parent;
        internal readonly IntPtr Type;
        internal IntPtr TypeObject;
        internal readonly Dictionary<int, IntPtr> Methods = new Dictionary<int, IntPtr>();
        internal readonly Dictionary<string, IntPtr> Fields = new Dictionary<string, IntPtr>();
        internal readonly Dictionary<IntPtr, IntPtr> Overrides = new Dictionary<IntPtr, IntPtr>();

        internal NativeClass(string name)
        {
            Name = name;
            Type = GameRuntime.Handle(this);
        }
    }
}

namespace UnhollowerBaseLib.Runtime.VersionSpecific.MethodInfo
{
    /// <summary>
    /// A method of the stand-in runtime: the class it is found on, its token, and its body, if
    /// the game's part gave one.
    /// </summary>
    public sealed class NativeMethod
    {
        internal readonly NativeClass Owner;
        internal readonly int Token;
        internal MethodBody Body;

        internal NativeMethod(NativeClass owner, int token)
        {
            Owner = owner;
            Token = token;
        }
    }
}
