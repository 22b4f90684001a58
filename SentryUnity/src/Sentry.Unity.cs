/*
 * Exposes Sentry Unity runtime classes that live inside the IL2CPP runtime as managed wrappers.
 * Each wrapper's static constructor finds its native class in io.sentry.unity.runtime.dll, runs
 * the native class initializer and caches handles for its fields and methods. Methods and
 * properties then go through those handles: methods call il2cpp_runtime_invoke, and fields read or
 * write native memory. Native exceptions come back through an out value and are rethrown as
 * managed ones. Native object pointers become wrappers through Il2CppObjectPool, and a zero
 * pointer becomes null.
 */
using Sentry.Unity;
using Sentry;
using System;
using System.Runtime.CompilerServices;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.Runtime;

#pragma warning disable CS0109
namespace Sentry.Unity
{
	/// <summary>
	/// An abstract wrapper with only the pointer constructor; its members are static: the Init
	/// entry point and two span fields.
	/// </summary>
	public abstract unsafe class SentryInitialization : Il2CppSystem.Object
	{
		/// <summary>
		/// Handles are set once by the static constructor, which the runtime runs before any static
		/// member here is first used.
		/// </summary>
		private static readonly IntPtr NativeFieldInfoPtr_InitSpan;
		private static readonly IntPtr NativeFieldInfoPtr_SubSystemRegistrationSpan;
		private static readonly IntPtr NativeMethodInfoPtr_Init_Public_Static_Void_0;

		// Methods
		public static void Init()
		{
			// This is a static call, so the target pointer is zero and no argument array is
			// passed; a native exception lands in exc instead of being thrown.
			IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Init_Public_Static_Void_0, IntPtr.Zero, (void**)null, out var exc);
			// Rethrows a native exception as a managed one; without this a failed Init would pass
			// silently.
			Il2CppException.RaiseExceptionIfNecessary(exc);
		}

		// Fields
		public static Sentry.ISpan InitSpan
		{
			get
			{
				IntPtr value;
				// The static field holds an object reference, so a single pointer is copied into
				// the local.
				IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr_InitSpan, &value);
				// A zero pointer means the field is unset and maps to null; otherwise the pool
				// supplies a wrapper for the native span.
				return value == IntPtr.Zero ? null : Il2CppObjectPool.Get<Sentry.ISpan>(value);
			}
			set
			{
				// Stores the native pointer behind the given wrapper into the static field.
				IL2CPP.il2cpp_field_static_set_value(NativeFieldInfoPtr_InitSpan, (void*)IL2CPP.Il2CppObjectBaseToPtr(value));
			}
		}

		/// <summary>
		/// Wraps the native nested type named in the attribute, which carries a transaction field
		/// and a method taking a Scope.
		/// </summary>
		[ObfuscatedName("Sentry.Unity.SentryInitialization/<>c__DisplayClass5_0")]
		public sealed class __c__DisplayClass5_0 : Il2CppSystem.Object
		{
			/// <summary>
			/// Construction takes two steps: allocate a native object and attach this wrapper
			/// through the pointer constructor, then invoke the native .ctor explicitly, since
			/// allocation does not run it.
			/// </summary>
			public __c__DisplayClass5_0() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<SentryInitialization.__c__DisplayClass5_0>.NativeClassPtr)) { IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, out var exc); Il2CppException.RaiseExceptionIfNecessary(exc); }

			public void _Init_b__0(Sentry.Scope scope)
			{
				// A one-slot argument array on the stack; a reference argument is passed as its
				// native object pointer.
				IntPtr* args = stackalloc IntPtr[1];
				args[0] = IL2CPP.Il2CppObjectBaseToPtr(scope);
				// This is an instance call, so the wrapper's own native pointer is the target,
				// taken with the NotNull variant.
				IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__Init_b__0_Internal_Void_Scope_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)args, out var exc);
				Il2CppException.RaiseExceptionIfNecessary(exc);
			}

			// Fields
			public Sentry.ITransaction runtimeStartTransaction
			{
				get
				{
					// Instance fields are read in place: the field's byte offset is added to the
					// object's native address. For example, offset 16 on an object at 0x1000 reads
					// the pointer at 0x1010.
					IntPtr fieldAddress = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_runtimeStartTransaction);
					IntPtr value = *(IntPtr*)fieldAddress;
					return value == IntPtr.Zero ? null : Il2CppObjectPool.Get<Sentry.ITransaction>(value);
				}
				set
				{
					IntPtr objectPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
					// The write goes through the write-barrier stub with the owning object, the
					// field address and the new value, so the garbage collector learns of the new
					// reference; a raw store would bypass it.
					IL2CPP.FieldWriteWbarrierStub(objectPtr, objectPtr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_runtimeStartTransaction), IL2CPP.Il2CppObjectBaseToPtr(value));
				}
			}
			/// <summary>
			/// Handles for the nested class, filled by its static constructor below.
			/// </summary>
			private static readonly IntPtr NativeFieldInfoPtr_runtimeStartTransaction;
			private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;
			private static readonly IntPtr NativeMethodInfoPtr__Init_b__0_Internal_Void_Scope_0;

			static __c__DisplayClass5_0()
			{
				// The nested type is found by its native name under the outer class's native
				// pointer, so that pointer has to be resolved for the lookup to succeed.
				Il2CppClassPointerStore<SentryInitialization.__c__DisplayClass5_0>.NativeClassPtr = IL2CPP.GetIl2CppNestedType(Il2CppClassPointerStore<SentryInitialization>.NativeClassPtr, "<>c__DisplayClass5_0");
				// Runs the native class initializer before any handle is used.
				IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<SentryInitialization.__c__DisplayClass5_0>.NativeClassPtr);
				NativeFieldInfoPtr_runtimeStartTransaction = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<SentryInitialization.__c__DisplayClass5_0>.NativeClassPtr, "runtimeStartTransaction");
				// Methods are found by the token numbers given, not by name, so these values must
				// match the loaded assembly's methods.
				NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SentryInitialization.__c__DisplayClass5_0>.NativeClassPtr, 100663298);
				NativeMethodInfoPtr__Init_b__0_Internal_Void_Scope_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SentryInitialization.__c__DisplayClass5_0>.NativeClassPtr, 100663299);
			}

			/// <summary>
			/// Attaches the wrapper to an existing native object; the parameterless constructor
			/// uses it for the object it has just allocated.
			/// </summary>
			public __c__DisplayClass5_0(System.IntPtr pointer) : base(pointer) { }
		}

		// Fields
		public static Sentry.ISpan SubSystemRegistrationSpan
		{
			get
			{
				IntPtr value;
				IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr_SubSystemRegistrationSpan, &value);
				// Uses the same null mapping as InitSpan, for the second static span field.
				return value == IntPtr.Zero ? null : Il2CppObjectPool.Get<Sentry.ISpan>(value);
			}
			set
			{
				IL2CPP.il2cpp_field_static_set_value(NativeFieldInfoPtr_SubSystemRegistrationSpan, (void*)IL2CPP.Il2CppObjectBaseToPtr(value));
			}
		}

		static SentryInitialization()
		{
			// Resolves the native class by assembly file, namespace and class name; every handle
			// below is looked up relative to this pointer, so it must be set first.
			Il2CppClassPointerStore<SentryInitialization>.NativeClassPtr = IL2CPP.GetIl2CppClass("io.sentry.unity.runtime.dll", "Sentry.Unity", "SentryInitialization");
			// Initializes the native class's statics before fields or methods are touched.
			IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<SentryInitialization>.NativeClassPtr);
			NativeFieldInfoPtr_InitSpan = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<SentryInitialization>.NativeClassPtr, "InitSpan");
			NativeFieldInfoPtr_SubSystemRegistrationSpan = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<SentryInitialization>.NativeClassPtr, "SubSystemRegistrationSpan");
			NativeMethodInfoPtr_Init_Public_Static_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SentryInitialization>.NativeClassPtr, 100663297);
		}

		public SentryInitialization(System.IntPtr pointer) : base(pointer) { }
	}
	/// <summary>
	/// A static-only wrapper around one native method, Configure, which receives the options
	/// object.
	/// </summary>
	public abstract unsafe class SentryIntegrations : Il2CppSystem.Object
	{
		// Methods
		public static void Configure(SentryUnityOptions options)
		{
			IntPtr* args = stackalloc IntPtr[1];
			args[0] = IL2CPP.Il2CppObjectBaseToPtr(options);
			// A static call: zero target, with the options pointer as the sole argument.
			IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Configure_Public_Static_Void_SentryUnityOptions_0, IntPtr.Zero, (void**)args, out var exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
		}
		private static readonly IntPtr NativeMethodInfoPtr_Configure_Public_Static_Void_SentryUnityOptions_0;

		static SentryIntegrations()
		{
			Il2CppClassPointerStore<SentryIntegrations>.NativeClassPtr = IL2CPP.GetIl2CppClass("io.sentry.unity.runtime.dll", "Sentry.Unity", "SentryIntegrations");
			IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<SentryIntegrations>.NativeClassPtr);
			NativeMethodInfoPtr_Configure_Public_Static_Void_SentryUnityOptions_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SentryIntegrations>.NativeClassPtr, 100663306);
		}

		public SentryIntegrations(System.IntPtr pointer) : base(pointer) { }
	}
	/// <summary>
	/// An instance wrapper whose virtual members each invoke the matching native method on this
	/// object through a cached handle.
	/// </summary>
	public unsafe class SentryUnityInfo : Il2CppSystem.Object
	{
		/// <summary>
		/// This property is named IL2CPP, so a bare IL2CPP inside this class binds to the property;
		/// calls to the interop helper class therefore spell out Il2CppInterop.Runtime in full.
		/// </summary>
		public virtual bool IL2CPP
		{
			get
			{
				IntPtr result = Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_IL2CPP_Public_Virtual_Final_New_get_Boolean_0, Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, out var exc);
				Il2CppException.RaiseExceptionIfNecessary(exc);
				// The native call returns a boxed bool; unboxing yields a pointer to the raw
				// value, which is read as a bool.
				return *(bool*)Il2CppInterop.Runtime.IL2CPP.il2cpp_object_unbox(result);
			}
		}

		public virtual bool IsKnownPlatform()
		{
			IntPtr result = Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_IsKnownPlatform_Public_Virtual_Final_New_Boolean_0, Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, out var exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
			// The result is unboxed the same way as the IL2CPP property.
			return *(bool*)Il2CppInterop.Runtime.IL2CPP.il2cpp_object_unbox(result);
		}

		public virtual Il2CppMethods Il2CppMethods
		{
			get
			{
				IntPtr result = Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_Il2CppMethods_Public_Virtual_Final_New_get_Il2CppMethods_0, Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, out var exc);
				Il2CppException.RaiseExceptionIfNecessary(exc);
				// A reference result needs no unboxing; zero maps to null, and anything else is
				// wrapped by the pool.
				return result == IntPtr.Zero ? null : Il2CppObjectPool.Get<Il2CppMethods>(result);
			}
		}

		public virtual bool IsLinux()
		{
			IntPtr result = Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_IsLinux_Public_Virtual_Final_New_Boolean_0, Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, out var exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
			return *(bool*)Il2CppInterop.Runtime.IL2CPP.il2cpp_object_unbox(result);
		}

		/// <summary>
		/// Allocates the native object, attaches it, then runs the native .ctor, in the same order
		/// as the nested class above.
		/// </summary>
		public SentryUnityInfo() : this(Il2CppInterop.Runtime.IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<SentryUnityInfo>.NativeClassPtr)) { Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, out var exc); Il2CppException.RaiseExceptionIfNecessary(exc); }

		// Fields
		public Il2CppMethods _il2CppMethods
		{
			get
			{
				// Reads the instance field at the object's address plus the field offset from the
				// handle.
				IntPtr fieldAddress = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)Il2CppInterop.Runtime.IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__il2CppMethods);
				IntPtr value = *(IntPtr*)fieldAddress;
				return value == IntPtr.Zero ? null : Il2CppObjectPool.Get<Il2CppMethods>(value);
			}
			set
			{
				IntPtr objectPtr = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				// Writes through the write-barrier stub, as the other instance field setter does.
				Il2CppInterop.Runtime.IL2CPP.FieldWriteWbarrierStub(objectPtr, objectPtr + (int)Il2CppInterop.Runtime.IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__il2CppMethods), Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(value));
			}
		}
		/// <summary>
		/// Handles filled by the static constructor below; the instance members rely on them being
		/// set before any object exists.
		/// </summary>
		private static readonly IntPtr NativeFieldInfoPtr__il2CppMethods;
		private static readonly IntPtr NativeMethodInfoPtr_get_IL2CPP_Public_Virtual_Final_New_get_Boolean_0;
		private static readonly IntPtr NativeMethodInfoPtr_get_Il2CppMethods_Public_Virtual_Final_New_get_Il2CppMethods_0;
		private static readonly IntPtr NativeMethodInfoPtr_IsKnownPlatform_Public_Virtual_Final_New_Boolean_0;
		private static readonly IntPtr NativeMethodInfoPtr_IsLinux_Public_Virtual_Final_New_Boolean_0;
		private static readonly IntPtr NativeMethodInfoPtr_IsNativeSupportEnabled_Public_Virtual_Final_New_Boolean_SentryUnityOptions_RuntimePlatform_0;
		private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

		static SentryUnityInfo()
		{
			// Resolves SentryUnityInfo in the same assembly and namespace before the field and
			// method lookups that depend on it.
			Il2CppClassPointerStore<SentryUnityInfo>.NativeClassPtr = Il2CppInterop.Runtime.IL2CPP.GetIl2CppClass("io.sentry.unity.runtime.dll", "Sentry.Unity", "SentryUnityInfo");
			Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<SentryUnityInfo>.NativeClassPtr);
			NativeFieldInfoPtr__il2CppMethods = Il2CppInterop.Runtime.IL2CPP.GetIl2CppField(Il2CppClassPointerStore<SentryUnityInfo>.NativeClassPtr, "_il2CppMethods");
			NativeMethodInfoPtr_get_IL2CPP_Public_Virtual_Final_New_get_Boolean_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SentryUnityInfo>.NativeClassPtr, 100663300);
			NativeMethodInfoPtr_get_Il2CppMethods_Public_Virtual_Final_New_get_Il2CppMethods_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SentryUnityInfo>.NativeClassPtr, 100663301);
			NativeMethodInfoPtr_IsKnownPlatform_Public_Virtual_Final_New_Boolean_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SentryUnityInfo>.NativeClassPtr, 100663302);
			NativeMethodInfoPtr_IsLinux_Public_Virtual_Final_New_Boolean_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SentryUnityInfo>.NativeClassPtr, 100663303);
			NativeMethodInfoPtr_IsNativeSupportEnabled_Public_Virtual_Final_New_Boolean_SentryUnityOptions_RuntimePlatform_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SentryUnityInfo>.NativeClassPtr, 100663304);
			NativeMethodInfoPtr__ctor_Public_Void_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SentryUnityInfo>.NativeClassPtr, 100663305);
		}

		public SentryUnityInfo(System.IntPtr pointer) : base(pointer) { }
	}
}
#pragma warning restore CS0109
