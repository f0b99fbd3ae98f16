// Plays the game's part on the runtime stand-in in stubs/: gives the bodies of the game methods the
// wrappers call, defines the game class that implements HandleList, and makes the native objects
// the wrappers are handed. Then runs every job through the wrappers and prints what comes back.
using System;
using System.Runtime.InteropServices;
using DiscordConnect;
using Epic.OnlineServices.Platform;
using Epic.OnlineServices.Sessions;
using Il2CppSystem.Security.AccessControl;
using InnerNet;
using UnhollowerBaseLib;
using UnhollowerBaseLib.Runtime;
using UnhollowerRuntimeLib;

#pragma warning disable 618

internal static unsafe class Program
{
    /// <summary>
    /// GameRuntime.GetMethod makes a method record on first request and returns the same handle
    /// afterwards, so later calls reach the bodies given here.
    /// </summary>
    private static IntPtr Method<T>(int token) => IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<T>.NativeClassPtr, token);

    /// <summary>
    /// The method comes from the same class, so SetBody stores the method's own body, not an
    /// override; giving the token again replaces it.
    /// </summary>
    private static void Give<T>(int token, MethodBody body) => GameRuntime.SetBody(Il2CppClassPointerStore<T>.NativeClassPtr, Method<T>(token), body);

    /// <summary>
    /// The object holds only its class pointer and is passed along, never read.
    /// </summary>
    private static IntPtr New(string namespaze, string name) => IL2CPP.il2cpp_object_new(IL2CPP.GetIl2CppClass("Assembly-CSharp.dll", namespaze, name));

    private static void Main()
    {
        // Without a body, the runtime's Invoke fails with a "has no body" message, so bodies come
        // before any wrapper call.
        Give<GarbageBehaviour>(100666625, (obj, args) => { Console.WriteLine($"GarbageBehaviour: native constructor ran on {obj}"); return IntPtr.Zero; });
        Give<GarbageBehaviour>(100666624, (obj, args) => { Console.WriteLine($"GarbageBehaviour: FixedUpdate ran on {obj}"); return IntPtr.Zero; });
        var behaviour = new GarbageBehaviour();
        behaviour.FixedUpdate();
        new GarbageBehaviour(behaviour.Pointer).FixedUpdate();

        // GameListHandler gets IGameListHandler's native class as parent, so a lookup from its
        // objects walks up to the override set next.
        IntPtr handlerClass = GameRuntime.DefineClass("Assembly-CSharp.dll", "", "GameListHandler", Il2CppClassPointerStore<IGameListHandler>.NativeClassPtr);
        // handlerClass does not own the method, so SetBody files this as an override and leaves
        // the declared method without a body.
        GameRuntime.SetBody(handlerClass, Method<IGameListHandler>(100665093), (obj, args) => { Console.WriteLine($"IGameListHandler: HandleList received totals {args[0]}, games {args[1]}"); return IntPtr.Zero; });
        var games = new Il2CppSystem.Collections.Generic.List<GameListing>(New("Il2CppSystem.Collections.Generic", "List`1"));
        var handler = new IGameListHandler(IL2CPP.il2cpp_object_new(handlerClass));
        handler.HandleList(new InnerNetClient.TotalGameData(New("InnerNet", "TotalGameData")), games);
        // The null argument reaches the body as a zero pointer in args[0].
        handler.HandleList(null, games);

        int binaryLength = 28;
        IntPtr aceClass = Il2CppClassPointerStore<CommonAce>.NativeClassPtr;
        // The box holds the int right after a class pointer; the lambda reads binaryLength when
        // called, so it boxes 28.
        GameRuntime.SetBody(aceClass, Method<CommonAce>(100671804), (obj, args) => GameRuntime.Box(binaryLength));
        Console.WriteLine($"CommonAce: BinaryLength {new CommonAce(IL2CPP.il2cpp_object_new(aceClass)).BinaryLength}");

        Give<Constants>(100671930, (obj, args) => { Console.WriteLine($"Constants: native constructor ran on {obj}"); return IntPtr.Zero; });
        new Constants();
        string dllName = "game_sdk";
        // The tests expect the setter to keep a native string in the DllName static field and the
        // getter to read it back.
        Constants.DllName = dllName;
        Console.WriteLine($"Constants: DllName set to {dllName}, read back as {Constants.DllName}");

        Give<SessionModificationSetPermissionLevelOptions>(100665176, (obj, args) => { Console.WriteLine($"SessionModificationSetPermissionLevelOptions: native constructor ran on {obj}"); return IntPtr.Zero; });
        // The enum is int-sized, so the box holds 1, printed as JoinViaPresence.
        Give<SessionModificationSetPermissionLevelOptions>(100665174, (obj, args) => GameRuntime.Box(OnlineSessionPermissionLevel.JoinViaPresence));
        Console.WriteLine($"SessionModificationSetPermissionLevelOptions: PermissionLevel {new SessionModificationSetPermissionLevelOptions().PermissionLevel}");

        Type options = typeof(SwitchInitializeOptionsSystemInitializeOptionsInternal);
        foreach (string field in new[] { "m_ApiVersion", "m_OnNetworkRequested", "m_CacheStorageSizekB", "m_CacheStorageIndex" })
            Console.WriteLine($"{options.Name}: {field} at offset {Marshal.OffsetOf(options, field)}");
        Console.WriteLine($"{options.Name}: size {sizeof(SwitchInitializeOptionsSystemInitializeOptionsInternal)} bytes");

        // Each Il2CppType call makes a new wrapper, so SameType compares native pointers; the
        // runtime keeps one type object per class.
        SameType("GarbageBehaviour", GarbageBehaviour.Il2CppType, Il2CppType.Of<GarbageBehaviour>());
        SameType("IGameListHandler", IGameListHandler.Il2CppType, Il2CppType.Of<IGameListHandler>());
        SameType("CommonAce", CommonAce.Il2CppType, Il2CppType.Of<CommonAce>());
        SameType("Constants", Constants.Il2CppType, Il2CppType.Of<Constants>());
        SameType("SessionModificationSetPermissionLevelOptions", SessionModificationSetPermissionLevelOptions.Il2CppType, Il2CppType.Of<SessionModificationSetPermissionLevelOptions>());
        SameType(options.Name, SwitchInitializeOptionsSystemInitializeOptionsInternal.Il2CppType, Il2CppType.Of<SwitchInitializeOptionsSystemInitializeOptionsInternal>());

        try
        {
            // Nothing gives IGameListHandler's own class a body for HandleList, so the runtime's
            // failure, naming class and token, comes back as an Il2CppException.
            new IGameListHandler(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<IGameListHandler>.NativeClassPtr)).HandleList(null, games);
        }
        catch (Il2CppException e)
        {
            Console.WriteLine($"IGameListHandler: HandleList on a class that does not implement it: {e.GetType().Name}: {e.Message}");
        }
    }

    private static void SameType(string wrapper, Il2CppSystem.Type il2CppType, Il2CppSystem.Type of) =>
        Console.WriteLine($"{wrapper}: Il2CppType is the same object as Il2CppType.Of<T>(): {il2CppType.Pointer == of.Pointer}");
}
