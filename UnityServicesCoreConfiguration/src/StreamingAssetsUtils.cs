/*
 * Wraps a native static helper that asynchronously reads a file's text from streaming assets. The
 * static constructor resolves the class and the method handle once. The wrapper method converts
 * the path to a native string, invokes the method without an instance, rethrows any native
 * exception, and returns the task as a managed wrapper.
 */
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.Runtime;
using Il2CppSystem.Threading.Tasks;

namespace Unity.Services.Core.Configuration;

public abstract class StreamingAssetsUtils : Il2CppSystem.Object
{
	private static readonly IntPtr NativeMethodInfoPtr_GetFileTextFromStreamingAssetsAsync_Public_Static_Task_1_String_String_0;

	public static unsafe Task<string> GetFileTextFromStreamingAssetsAsync(string path)
	{
		nint* args = stackalloc nint[1];
		*args = IL2CPP.ManagedStringToIl2Cpp(path);
		// IntPtr.Zero is the target because the method is static. A zero result maps to null.
		nint result = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_GetFileTextFromStreamingAssetsAsync_Public_Static_Task_1_String_String_0, IntPtr.Zero, (void**)args, out var exc);
		Il2CppException.RaiseExceptionIfNecessary(exc);
		return (result == 0) ? null : Il2CppObjectPool.Get<Task<string>>(result);
	}

	static StreamingAssetsUtils()
	{
		Il2CppClassPointerStore<StreamingAssetsUtils>.NativeClassPtr = IL2CPP.GetIl2CppClass("Unity.Services.Core.Configuration.dll", "Unity.Services.Core.Configuration", "StreamingAssetsUtils");
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<StreamingAssetsUtils>.NativeClassPtr);
		NativeMethodInfoPtr_GetFileTextFromStreamingAssetsAsync_Public_Static_Task_1_String_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StreamingAssetsUtils>.NativeClassPtr, 100663327);
	}

	public StreamingAssetsUtils(IntPtr pointer)
		: base(pointer)
	{
	}
}
