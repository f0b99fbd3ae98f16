/*
 * Exposes a managed wrapper for the IL2CPP runtime's CommonAce class. The static constructor
 * resolves the native class once and stores method pointers looked up by metadata token. The
 * BinaryLength getter uses one of those pointers to make a virtual call on the wrapped native
 * object and unboxes the returned integer. All native handles live in static fields shared by
 * every instance.
 */
using System;
using UnhollowerBaseLib;
using UnhollowerBaseLib.Attributes;
using Il2CppSystem;
using Il2CppSystem.Security.AccessControl;
using Il2CppSystem.Security.Principal;

namespace Il2CppSystem.Security.AccessControl
{
	public sealed class CommonAce : QualifiedAce
	{
		public unsafe int BinaryLength
		{
			[CallerCount(0)]
			[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 209770, XrefRangeEnd = 209772, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
			get
			{
				// Throws early if this wrapper holds no native object, before any runtime call is
				// attempted.
				IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				nint exception = default;
				// Resolving through the object's virtual table means a runtime subclass override
				// is the one invoked; the argument list is null because the getter takes no
				// parameters.
				nint result = IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_get_BinaryLength_Public_Virtual_get_Int32_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exception);
				// Turns any exception raised inside the runtime into a managed one before the
				// result pointer is read.
				Il2CppException.RaiseExceptionIfNecessary(exception);
				// The runtime returns the Int32 boxed, so unboxing yields a pointer to the raw
				// value.
				return *(int*)IL2CPP.il2cpp_object_unbox(result);
			}
		}

		static CommonAce()
		{
			// The class must be found and initialized first, because every method token below is
			// resolved against this class pointer.
			Il2CppClassPointerStore<CommonAce>.NativeClassPtr = IL2CPP.GetIl2CppClass("mscorlib.dll", "System.Security.AccessControl", "CommonAce");
			IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<CommonAce>.NativeClassPtr);
			CommonAce.NativeMethodInfoPtr__ctor_Public_Void_AceFlags_AceQualifier_Int32_SecurityIdentifier_Boolean_ArrayOf_Byte_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CommonAce>.NativeClassPtr, 100671802);
			CommonAce.NativeMethodInfoPtr__ctor_Internal_Void_ArrayOf_Byte_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CommonAce>.NativeClassPtr, 100671803);
			CommonAce.NativeMethodInfoPtr_get_BinaryLength_Public_Virtual_get_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CommonAce>.NativeClassPtr, 100671804);
			CommonAce.NativeMethodInfoPtr_GetBinaryForm_Public_Virtual_Void_ArrayOf_Byte_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CommonAce>.NativeClassPtr, 100671805);
			CommonAce.NativeMethodInfoPtr_ConvertType_Private_Static_AceType_AceQualifier_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CommonAce>.NativeClassPtr, 100671806);
		}

		/// <summary>
		/// Wraps an existing native object pointer without running any native constructor.
		/// </summary>
		public CommonAce(nint pointer) : base(pointer)
		{
		}

		[global::System.Obsolete("Use Il2CppType.Of<T>() instead. This will be removed in a future version of unhollower.")]
		public static Type Il2CppType
		{
			get
			{
				return Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<CommonAce>.NativeClassPtr));
			}
		}

		private static readonly nint NativeMethodInfoPtr__ctor_Public_Void_AceFlags_AceQualifier_Int32_SecurityIdentifier_Boolean_ArrayOf_Byte_0;

		private static readonly nint NativeMethodInfoPtr__ctor_Internal_Void_ArrayOf_Byte_Int32_0;

		private static readonly nint NativeMethodInfoPtr_get_BinaryLength_Public_Virtual_get_Int32_0;

		private static readonly nint NativeMethodInfoPtr_GetBinaryForm_Public_Virtual_Void_ArrayOf_Byte_Int32_0;

		private static readonly nint NativeMethodInfoPtr_ConvertType_Private_Static_AceType_AceQualifier_Boolean_0;
	}
}
