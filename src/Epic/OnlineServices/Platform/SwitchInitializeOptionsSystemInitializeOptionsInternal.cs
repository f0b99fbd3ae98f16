/*
 * Binds a managed struct to its counterpart class in the IL2CPP runtime so that managed code can
 * reach the same data and methods. The static constructor resolves the native class pointer first,
 * then uses that pointer to look up field handles by name and method handles by metadata token,
 * and stores each handle in a static field. The struct's own four fields sit at explicit byte
 * offsets, so an instance can be copied to or from native memory as raw bytes.
 */
using System;
using System.Runtime.InteropServices;
using UnhollowerBaseLib;

namespace Epic.OnlineServices.Platform {
	/// <summary>
	/// Explicit layout means each field's position comes only from its FieldOffset attribute, not
	/// from declaration order or default packing.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	public struct SwitchInitializeOptionsSystemInitializeOptionsInternal
	{
		/// <summary>
		/// Native field handles, one for each instance field below, filled in by the static
		/// constructor.
		/// </summary>
		private static readonly IntPtr NativeFieldInfoPtr_m_ApiVersion;
		private static readonly IntPtr NativeFieldInfoPtr_m_OnNetworkRequested;
		private static readonly IntPtr NativeFieldInfoPtr_m_CacheStorageSizekB;
		private static readonly IntPtr NativeFieldInfoPtr_m_CacheStorageIndex;
		/// <summary>
		/// Wraps the runtime type of the class pointer stored for this struct, so it needs that
		/// pointer to have been resolved by the static constructor first.
		/// </summary>
		[Obsolete("Use Il2CppType.Of<T>() instead. This will be removed in a future version of unhollower.")]
		public static Il2CppSystem.Type Il2CppType
		{
			get
			{
				// Turns the native class pointer into a native type handle, then into an
				// Il2CppSystem.Type object.
				return Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<Epic.OnlineServices.Platform.SwitchInitializeOptionsSystemInitializeOptionsInternal>.NativeClassPtr));
			}
		}
		/// <summary>
		/// Offsets 0, 4, 8 and 12 place the four fields one after another at 4-byte steps, with the
		/// pointer-sized field at offset 4.
		/// </summary>
		[FieldOffset(0)]
		public int m_ApiVersion;
		[FieldOffset(4)]
		public IntPtr m_OnNetworkRequested;
		[FieldOffset(8)]
		public int m_CacheStorageSizekB;
		[FieldOffset(12)]
		public int m_CacheStorageIndex;
		/// <summary>
		/// Native method handles for the property accessors, both Set overloads and Dispose, each
		/// looked up by metadata token in the static constructor.
		/// </summary>
		private static readonly IntPtr NativeMethodInfoPtr_get_OnNetworkRequested_Public_get_IntPtr_0;
		private static readonly IntPtr NativeMethodInfoPtr_set_OnNetworkRequested_Public_set_Void_IntPtr_0;
		private static readonly IntPtr NativeMethodInfoPtr_get_CacheStorageSizekB_Public_get_Int32_0;
		private static readonly IntPtr NativeMethodInfoPtr_set_CacheStorageSizekB_Public_set_Void_Int32_0;
		private static readonly IntPtr NativeMethodInfoPtr_get_CacheStorageIndex_Public_get_Int32_0;
		private static readonly IntPtr NativeMethodInfoPtr_set_CacheStorageIndex_Public_set_Void_Int32_0;
		private static readonly IntPtr NativeMethodInfoPtr_Set_Public_Void_SwitchInitializeOptionsSystemInitializeOptions_0;
		private static readonly IntPtr NativeMethodInfoPtr_Set_Public_Virtual_Final_New_Void_Object_0;
		private static readonly IntPtr NativeMethodInfoPtr_Dispose_Public_Virtual_Final_New_Void_0;
		/// <summary>
		/// The class pointer must be stored and its runtime class initialized before any field or
		/// method lookup, because every later lookup takes that pointer as its first argument.
		/// </summary>
		static SwitchInitializeOptionsSystemInitializeOptionsInternal()
		{
			// Finds the native class by assembly file name, namespace and type name and stores it
			// in the shared per-type pointer store.
			Il2CppClassPointerStore<Epic.OnlineServices.Platform.SwitchInitializeOptionsSystemInitializeOptionsInternal>.NativeClassPtr = IL2CPP.GetIl2CppClass("Assembly-CSharp-firstpass.dll", "Epic.OnlineServices.Platform", "SwitchInitializeOptionsSystemInitializeOptionsInternal");
			IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<Epic.OnlineServices.Platform.SwitchInitializeOptionsSystemInitializeOptionsInternal>.NativeClassPtr);
			// Field handles are looked up by name, so each string must match the native field name
			// exactly.
			NativeFieldInfoPtr_m_ApiVersion = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<Epic.OnlineServices.Platform.SwitchInitializeOptionsSystemInitializeOptionsInternal>.NativeClassPtr, "m_ApiVersion");
			NativeFieldInfoPtr_m_OnNetworkRequested = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<Epic.OnlineServices.Platform.SwitchInitializeOptionsSystemInitializeOptionsInternal>.NativeClassPtr, "m_OnNetworkRequested");
			NativeFieldInfoPtr_m_CacheStorageSizekB = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<Epic.OnlineServices.Platform.SwitchInitializeOptionsSystemInitializeOptionsInternal>.NativeClassPtr, "m_CacheStorageSizekB");
			NativeFieldInfoPtr_m_CacheStorageIndex = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<Epic.OnlineServices.Platform.SwitchInitializeOptionsSystemInitializeOptionsInternal>.NativeClassPtr, "m_CacheStorageIndex");
			// Method handles are looked up by metadata token rather than by name, and the tokens
			// here run consecutively from the first getter to Dispose.
			NativeMethodInfoPtr_get_OnNetworkRequested_Public_get_IntPtr_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<Epic.OnlineServices.Platform.SwitchInitializeOptionsSystemInitializeOptionsInternal>.NativeClassPtr, 100671450);
			NativeMethodInfoPtr_set_OnNetworkRequested_Public_set_Void_IntPtr_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<Epic.OnlineServices.Platform.SwitchInitializeOptionsSystemInitializeOptionsInternal>.NativeClassPtr, 100671451);
			NativeMethodInfoPtr_get_CacheStorageSizekB_Public_get_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<Epic.OnlineServices.Platform.SwitchInitializeOptionsSystemInitializeOptionsInternal>.NativeClassPtr, 100671452);
			NativeMethodInfoPtr_set_CacheStorageSizekB_Public_set_Void_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<Epic.OnlineServices.Platform.SwitchInitializeOptionsSystemInitializeOptionsInternal>.NativeClassPtr, 100671453);
			NativeMethodInfoPtr_get_CacheStorageIndex_Public_get_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<Epic.OnlineServices.Platform.SwitchInitializeOptionsSystemInitializeOptionsInternal>.NativeClassPtr, 100671454);
			NativeMethodInfoPtr_set_CacheStorageIndex_Public_set_Void_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<Epic.OnlineServices.Platform.SwitchInitializeOptionsSystemInitializeOptionsInternal>.NativeClassPtr, 100671455);
			// Two Set overloads are bound: one taking the typed options value and one taking a
			// general object.
			NativeMethodInfoPtr_Set_Public_Void_SwitchInitializeOptionsSystemInitializeOptions_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<Epic.OnlineServices.Platform.SwitchInitializeOptionsSystemInitializeOptionsInternal>.NativeClassPtr, 100671456);
			NativeMethodInfoPtr_Set_Public_Virtual_Final_New_Void_Object_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<Epic.OnlineServices.Platform.SwitchInitializeOptionsSystemInitializeOptionsInternal>.NativeClassPtr, 100671457);
			NativeMethodInfoPtr_Dispose_Public_Virtual_Final_New_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<Epic.OnlineServices.Platform.SwitchInitializeOptionsSystemInitializeOptionsInternal>.NativeClassPtr, 100671458);
		}
	}
}
