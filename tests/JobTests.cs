/*
 * Checks each wrapper against the in-process runtime in GameRuntime: a test gives bodies for game
 * methods by token, calls the wrapper, then asserts on what the bodies recorded or returned. Class
 * and method records are static and keyed by class and token, so they outlive a test and a later
 * Give for a token replaces the earlier body; each test gives every body it relies on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using DiscordConnect;
using Epic.OnlineServices.Platform;
using Epic.OnlineServices.Sessions;
using Il2CppSystem.Security.AccessControl;
using InnerNet;
using UnhollowerBaseLib;
using UnhollowerBaseLib.Runtime;
using UnhollowerRuntimeLib;
using Xunit;

// The runtime stand-in is single-threaded.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the game's part: it gives the bodies of the game methods the wrappers call.
public unsafe class JobTests
{
    /// <summary>
    /// The same class and token always yield the same method handle.
    /// </summary>
    private static IntPtr Method<T>(int token) => IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<T>.NativeClassPtr, token);

    /// <summary>
    /// Method and class match, so this sets the method's own body, replacing any body an earlier
    /// test gave.
    /// </summary>
    private static void Give<T>(int token, MethodBody body) => GameRuntime.SetBody(Il2CppClassPointerStore<T>.NativeClassPtr, Method<T>(token), body);

    /// <summary>
    /// Every name is looked up under the InnerNet namespace, List`1 included.
    /// </summary>
    private static IntPtr New(string name) => IL2CPP.il2cpp_object_new(IL2CPP.GetIl2CppClass("Assembly-CSharp.dll", "InnerNet", name));

    [Fact]
    public void GarbageBehaviourIsCreatedOrWrappedAndRunsFixedUpdate()
    {
        var steps = new List<string>();
        Give<GarbageBehaviour>(100666625, (obj, args) => { steps.Add("ctor " + obj); return IntPtr.Zero; });
        Give<GarbageBehaviour>(100666624, (obj, args) => { steps.Add("FixedUpdate " + obj); return IntPtr.Zero; });
        var created = new GarbageBehaviour();
        created.FixedUpdate();
        new GarbageBehaviour(created.Pointer).FixedUpdate();
        // One constructor call, then two FixedUpdate calls on the same pointer: wrapping an
        // existing pointer must not run the constructor body.
        Assert.Equal(new[] { "ctor " + created.Pointer, "FixedUpdate " + created.Pointer, "FixedUpdate " + created.Pointer }, steps);
    }

    [Fact]
    public void HandleListRunsTheImplementationOfTheObjectsClass()
    {
        // The parent link lets the virtual lookup climb from an implementation object to
        // IGameListHandler's class.
        IntPtr implementation = GameRuntime.DefineClass("Assembly-CSharp.dll", "", "GameListHandler", Il2CppClassPointerStore<IGameListHandler>.NativeClassPtr);
        var received = new List<IntPtr>();
        // Each call appends the object and both argument pointers, so two calls leave six entries.
        GameRuntime.SetBody(implementation, Method<IGameListHandler>(100665093), (obj, args) => { received.AddRange(new[] { obj, args[0], args[1] }); return IntPtr.Zero; });
        var handler = new IGameListHandler(IL2CPP.il2cpp_object_new(implementation));
        var totals = new InnerNetClient.TotalGameData(New("TotalGameData"));
        var games = new Il2CppSystem.Collections.Generic.List<GameListing>(New("List`1"));
        handler.HandleList(totals, games);
        handler.HandleList(null, games);
        // The null totals argument arrives as IntPtr.Zero, while the list pointer is passed
        // unchanged.
        Assert.Equal(new[] { handler.Pointer, totals.Pointer, games.Pointer, handler.Pointer, IntPtr.Zero, games.Pointer }, received);
    }

    [Fact]
    public void BinaryLengthIsAnsweredByTheOverrideOfTheObjectsClass()
    {
        IntPtr ace = Il2CppClassPointerStore<CommonAce>.NativeClassPtr;
        IntPtr derived = GameRuntime.DefineClass("mscorlib.dll", "System.Security.AccessControl", "DerivedAce", ace);
        GameRuntime.SetBody(ace, Method<CommonAce>(100671804), (obj, args) => GameRuntime.Box(20));
        // On the owning class SetBody sets the declared body, on DerivedAce an override, so a
        // DerivedAce object is expected to get 36 and a plain CommonAce object 20.
        GameRuntime.SetBody(derived, Method<CommonAce>(100671804), (obj, args) => GameRuntime.Box(36));
        Assert.Equal(20, new CommonAce(IL2CPP.il2cpp_object_new(ace)).BinaryLength);
        Assert.Equal(36, new CommonAce(IL2CPP.il2cpp_object_new(derived)).BinaryLength);
    }

    [Fact]
    public void DllNameIsKeptInTheStaticFieldAndConstantsAreConstructed()
    {
        IntPtr constructed = IntPtr.Zero;
        Give<Constants>(100671930, (obj, args) => { constructed = obj; return IntPtr.Zero; });
        var constants = new Constants();
        Constants.DllName = "game_sdk";
        IntPtr stored;
        // Reads the raw static field: the getter writes the stored string pointer into stored,
        // bypassing the wrapper's getter.
        IL2CPP.il2cpp_field_static_get_value(IL2CPP.GetIl2CppField(Il2CppClassPointerStore<Constants>.NativeClassPtr, "DllName"), &stored);
        Assert.Equal("game_sdk", IL2CPP.Il2CppStringToManaged(stored));
        Assert.Equal("game_sdk", Constants.DllName);
        Assert.Equal(constants.Pointer, constructed);
    }

    [Fact]
    public void PermissionLevelIsUnboxedFromTheNativeGetter()
    {
        IntPtr constructed = IntPtr.Zero;
        Give<SessionModificationSetPermissionLevelOptions>(100665176, (obj, args) => { constructed = obj; return IntPtr.Zero; });
        // The enum is int-sized, so the box carries 2, which the getter must unbox back to
        // InviteOnly.
        Give<SessionModificationSetPermissionLevelOptions>(100665174, (obj, args) => GameRuntime.Box(OnlineSessionPermissionLevel.InviteOnly));
        var options = new SessionModificationSetPermissionLevelOptions();
        Assert.Equal(options.Pointer, constructed);
        Assert.Equal(OnlineSessionPermissionLevel.InviteOnly, options.PermissionLevel);
    }

    [Fact]
    public void SwitchOptionsAreBoundToTheGameTypeAndLaidOutForNativeCode()
    {
        Type type = typeof(SwitchInitializeOptionsSystemInitializeOptionsInternal);
        IntPtr klass = Il2CppClassPointerStore<SwitchInitializeOptionsSystemInitializeOptionsInternal>.NativeClassPtr;
        // Each assembly, namespace and name key yields its own class record, so this pins the
        // wrapper to that key.
        Assert.Equal(IL2CPP.GetIl2CppClass("Assembly-CSharp-firstpass.dll", "Epic.OnlineServices.Platform", "SwitchInitializeOptionsSystemInitializeOptionsInternal"), klass);
        // Fields are matched by position: the first four must be the field handles in the order of
        // fields, the next nine the method handles.
        var handles = type.GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
        string[] fields = { "m_ApiVersion", "m_OnNetworkRequested", "m_CacheStorageSizekB", "m_CacheStorageIndex" };
        for (int i = 0; i < fields.Length; i++)
        {
            Assert.Equal(IL2CPP.GetIl2CppField(klass, fields[i]), (IntPtr)handles[i].GetValue(null));
            Assert.Equal(4 * i, (int)Marshal.OffsetOf(type, fields[i]));
        }
        // Range(100671450, 9) covers tokens 100671450 to 100671458, compared in order with handles
        // five to thirteen.
        Assert.Equal(Enumerable.Range(100671450, 9).Select(token => IL2CPP.GetIl2CppMethodByToken(klass, token)), handles.Skip(4).Select(handle => (IntPtr)handle.GetValue(null)));
        Assert.Equal(16, sizeof(SwitchInitializeOptionsSystemInitializeOptionsInternal));
    }

#pragma warning disable 618
    [Fact]
    public void Il2CppTypeIsTheRuntimesOneTypeObjectOfTheClass()
    {
        IntPtr[] of =
        {
            Il2CppType.Of<GarbageBehaviour>().Pointer, Il2CppType.Of<IGameListHandler>().Pointer, Il2CppType.Of<CommonAce>().Pointer,
            Il2CppType.Of<Constants>().Pointer, Il2CppType.Of<SessionModificationSetPermissionLevelOptions>().Pointer,
            Il2CppType.Of<SwitchInitializeOptionsSystemInitializeOptionsInternal>().Pointer,
        };
        IntPtr[] wrappers =
        {
            GarbageBehaviour.Il2CppType.Pointer, IGameListHandler.Il2CppType.Pointer, CommonAce.Il2CppType.Pointer,
            Constants.Il2CppType.Pointer, SessionModificationSetPermissionLevelOptions.Il2CppType.Pointer,
            SwitchInitializeOptionsSystemInitializeOptionsInternal.Il2CppType.Pointer,
        };
        // Pairwise equality shows both routes reach the same type object; six distinct pointers
        // show each class keeps its own.
        Assert.Equal(of, wrappers);
        Assert.Equal(6, wrappers.Distinct().Count());
    }
#pragma warning restore 618

    [Fact]
    public void NativeExceptionsComeBackAsIl2CppException()
    {
        // The thrown message comes back in a native exception object; this body also replaces
        // FixedUpdate's for later tests.
        Give<GarbageBehaviour>(100666624, (obj, args) => throw new InvalidOperationException("FixedUpdate failed"));
        var behaviour = new GarbageBehaviour(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<GarbageBehaviour>.NativeClassPtr));
        Assert.Equal("FixedUpdate failed", Assert.Throws<Il2CppException>(behaviour.FixedUpdate).Message);
        var unimplemented = new IGameListHandler(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<IGameListHandler>.NativeClassPtr));
        // IGameListHandler's own class has no HandleList body, and the runtime's message begins
        // with the class record's name.
        Assert.Contains("IGameListHandler", Assert.Throws<Il2CppException>(() => unimplemented.HandleList(null, null)).Message);
    }

    [Fact]
    public void WrapperWithoutNativeObjectFailsBeforeAnyNativeCall()
    {
        bool called = false;
        // Boxing 0 lets one body stand in for void, int and enum-returning methods alike.
        MethodBody body = (obj, args) => { called = true; return GameRuntime.Box(0); };
        Give<GarbageBehaviour>(100666624, body);
        Give<CommonAce>(100671804, body);
        Give<SessionModificationSetPermissionLevelOptions>(100665174, body);
        Assert.Throws<NullReferenceException>(new GarbageBehaviour(IntPtr.Zero).FixedUpdate);
        Assert.Throws<NullReferenceException>(() => new IGameListHandler(IntPtr.Zero).HandleList(null, null));
        Assert.Throws<NullReferenceException>(() => new CommonAce(IntPtr.Zero).BinaryLength);
        Assert.Throws<NullReferenceException>(() => new SessionModificationSetPermissionLevelOptions(IntPtr.Zero).PermissionLevel);
        // Each wrapper must throw on its zero pointer before invoking, so the body never runs.
        Assert.False(called);
    }
}
