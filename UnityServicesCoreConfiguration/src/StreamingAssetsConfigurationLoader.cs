/*
 * Exposes a managed wrapper over a native IL2CPP class whose GetConfigAsync produces a task of
 * SerializableProjectConfiguration. The static constructor resolves the native class and its
 * method handles once. Each instance member then forwards its call through il2cpp_runtime_invoke
 * and rethrows any native exception as a managed one. The nested value-type wrapper mirrors the
 * native async state machine behind GetConfigAsync, reading and writing its state, builder and
 * awaiter fields at offsets resolved on each access. Its awaiter field has type
 * TaskAwaiter<string>, so the native method awaits a Task<string> on the way to the configuration.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.Runtime;
using Il2CppSystem.Runtime.CompilerServices;
using Il2CppSystem.Threading.Tasks;

namespace Unity.Services.Core.Configuration;

public class StreamingAssetsConfigurationLoader : Il2CppSystem.Object
{
	/// <summary>
	/// Because the native type is a struct, its instance methods are invoked on the unboxed data
	/// pointer rather than on the boxed object.
	/// </summary>
	[ObfuscatedName("Unity.Services.Core.Configuration.StreamingAssetsConfigurationLoader/<GetConfigAsync>d__0")]
	public sealed class _GetConfigAsync_d__0 : Il2CppSystem.ValueType
	{
		/// <summary>
		/// Native field handles, used only to look up each field's offset when a property is read
		/// or written.
		/// </summary>
		private static readonly IntPtr NativeFieldInfoPtr___1__state;

		private static readonly IntPtr NativeFieldInfoPtr___t__builder;

		private static readonly IntPtr NativeFieldInfoPtr___u__1;

		private static readonly IntPtr NativeMethodInfoPtr_MoveNext_Private_Virtual_Final_New_Void_0;

		private static readonly IntPtr NativeMethodInfoPtr_SetStateMachine_Private_Virtual_Final_New_Void_IAsyncStateMachine_0;

		public int __1__state
		{
			get
			{
				unsafe
				{
					// The state is a plain int stored inline, so it is read straight from the
					// object's base address plus the field offset.
					return *(int*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr___1__state));
				}
			}
			set
			{
				unsafe
				{
					*(int*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr___1__state)) = value;
				}
			}
		}

		public unsafe AsyncTaskMethodBuilder<SerializableProjectConfiguration> __t__builder
		{
			get
			{
				nint fieldAddress = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (nint)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr___t__builder);
				nint value = *(nint*)fieldAddress;
				// The field is read as a native reference: a zero pointer yields null, and any
				// other value is returned through the pooled wrapper for that object.
				return (value == 0) ? null : Il2CppObjectPool.Get<AsyncTaskMethodBuilder<SerializableProjectConfiguration>>(value);
			}
			set
			{
				nint objectPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				// The write goes through the write-barrier stub so the garbage collector sees the
				// new reference, instead of being a raw pointer store.
				IL2CPP.FieldWriteWbarrierStub(objectPtr, objectPtr + (nint)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr___t__builder), IL2CPP.Il2CppObjectBaseToPtr(value));
			}
		}

		public unsafe TaskAwaiter<string> __u__1
		{
			get
			{
				nint fieldAddress = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (nint)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr___u__1);
				nint value = *(nint*)fieldAddress;
				return (value == 0) ? null : Il2CppObjectPool.Get<TaskAwaiter<string>>(value);
			}
			set
			{
				nint objectPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				IL2CPP.FieldWriteWbarrierStub(objectPtr, objectPtr + (nint)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr___u__1), IL2CPP.Il2CppObjectBaseToPtr(value));
			}
		}

		static _GetConfigAsync_d__0()
		{
			// The nested class is found through the outer class pointer, so the outer static
			// constructor runs first. class_init then runs the native type initializer before any
			// field or method is looked up.
			Il2CppClassPointerStore<_GetConfigAsync_d__0>.NativeClassPtr = IL2CPP.GetIl2CppNestedType(Il2CppClassPointerStore<StreamingAssetsConfigurationLoader>.NativeClassPtr, "<GetConfigAsync>d__0");
			IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<_GetConfigAsync_d__0>.NativeClassPtr);
			NativeFieldInfoPtr___1__state = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<_GetConfigAsync_d__0>.NativeClassPtr, "<>1__state");
			NativeFieldInfoPtr___t__builder = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<_GetConfigAsync_d__0>.NativeClassPtr, "<>t__builder");
			NativeFieldInfoPtr___u__1 = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<_GetConfigAsync_d__0>.NativeClassPtr, "<>u__1");
			// Both handles are fetched by fixed metadata token rather than by name, which ties
			// them to the loaded native assembly.
			NativeMethodInfoPtr_MoveNext_Private_Virtual_Final_New_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<_GetConfigAsync_d__0>.NativeClassPtr, 100663325);
			NativeMethodInfoPtr_SetStateMachine_Private_Virtual_Final_New_Void_IAsyncStateMachine_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<_GetConfigAsync_d__0>.NativeClassPtr, 100663326);
		}

		/// <summary>
		/// Wraps an existing native pointer, and no native constructor runs.
		/// </summary>
		public _GetConfigAsync_d__0(IntPtr pointer)
			: base(pointer)
		{
		}

		/// <summary>
		/// Allocates a new native instance with il2cpp_object_new without calling any native
		/// constructor.
		/// </summary>
		public _GetConfigAsync_d__0()
			: base(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<_GetConfigAsync_d__0>.NativeClassPtr))
		{
		}

		public unsafe void MoveNext()
		{
			// The discarded call checks up front that the wrapper refers to a native object.
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_MoveNext_Private_Virtual_Final_New_Void_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), (void**)null, out var exc);
			// A native exception caught by the invoke is rethrown here as a managed exception.
			Il2CppException.RaiseExceptionIfNecessary(exc);
		}

		public unsafe void SetStateMachine(IAsyncStateMachine stateMachine)
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			// The single argument slot holds stateMachine's native pointer.
			nint* args = stackalloc nint[1];
			*args = IL2CPP.Il2CppObjectBaseToPtr(stateMachine);
			IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_SetStateMachine_Private_Virtual_Final_New_Void_IAsyncStateMachine_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), (void**)args, out var exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
		}
	}

	private static readonly IntPtr NativeMethodInfoPtr_GetConfigAsync_Public_Virtual_Final_New_Task_1_SerializableProjectConfiguration_0;

	private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

	public virtual unsafe Task<SerializableProjectConfiguration> GetConfigAsync()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		// Runs the native GetConfigAsync on this object with no arguments. A zero result becomes
		// null, and any other result is wrapped as a pooled Task.
		nint result = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_GetConfigAsync_Public_Virtual_Final_New_Task_1_SerializableProjectConfiguration_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, out var exc);
		Il2CppException.RaiseExceptionIfNecessary(exc);
		return (result == 0) ? null : Il2CppObjectPool.Get<Task<SerializableProjectConfiguration>>(result);
	}

	/// <summary>
	/// The native object is allocated first through the pointer constructor, and only then does the
	/// native parameterless constructor run on it.
	/// </summary>
	public unsafe StreamingAssetsConfigurationLoader()
		: this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<StreamingAssetsConfigurationLoader>.NativeClassPtr))
	{
		IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, out var exc);
		Il2CppException.RaiseExceptionIfNecessary(exc);
	}

	static StreamingAssetsConfigurationLoader()
	{
		// The class is resolved by assembly, namespace and name, and it must be initialized before
		// its methods are looked up by token.
		Il2CppClassPointerStore<StreamingAssetsConfigurationLoader>.NativeClassPtr = IL2CPP.GetIl2CppClass("Unity.Services.Core.Configuration.dll", "Unity.Services.Core.Configuration", "StreamingAssetsConfigurationLoader");
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<StreamingAssetsConfigurationLoader>.NativeClassPtr);
		NativeMethodInfoPtr_GetConfigAsync_Public_Virtual_Final_New_Task_1_SerializableProjectConfiguration_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StreamingAssetsConfigurationLoader>.NativeClassPtr, 100663323);
		NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StreamingAssetsConfigurationLoader>.NativeClassPtr, 100663324);
	}

	/// <summary>
	/// Wraps an existing native instance without running its constructor.
	/// </summary>
	public StreamingAssetsConfigurationLoader(IntPtr pointer)
		: base(pointer)
	{
	}
}
