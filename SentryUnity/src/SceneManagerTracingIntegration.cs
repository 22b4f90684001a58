/*
 * Wraps a native IL2CPP class so managed code can construct it, call its Register method and read
 * or write its static Logger field. The static constructor runs before any other member and
 * resolves the class pointer, the field handle and both method handles. Each member then marshals
 * wrappers to native pointers, invokes through the IL2CPP runtime, and rethrows any native
 * exception as a managed one.
 */
using System;

namespace Sentry.Unity
{
    public class SceneManagerTracingIntegration : Il2CppSystem.Object
    {
        /// <summary>
        /// Native handles set once by the static constructor and read by the members below.
        /// </summary>
        private static readonly IntPtr NativeFieldInfoPtr_Logger;
        private static readonly IntPtr NativeMethodInfoPtr_Register_Public_Virtual_Final_New_Void_IHub_SentryOptions_0;
        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

        public virtual unsafe void Register(Sentry.IHub hub, Sentry.SentryOptions options)
        {
            Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            // Arguments go into a stack array in declared order, hub first and then options, as
            // the runtime invoke expects.
            IntPtr* args = stackalloc IntPtr[2];
            args[0] = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(hub);
            args[1] = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(options);
            IntPtr exception;
            Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Register_Public_Virtual_Final_New_Void_IHub_SentryOptions_0, Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)args, out exception);
            // A non-zero exception pointer from the native call is raised here as a managed
            // exception.
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exception);
        }

        /// <summary>
        /// Allocating the native object does not run its constructor, so the body invokes the
        /// native parameterless constructor on the new object.
        /// </summary>
        public unsafe SceneManagerTracingIntegration() : this(Il2CppInterop.Runtime.IL2CPP.il2cpp_object_new(Il2CppInterop.Runtime.Il2CppClassPointerStore<SceneManagerTracingIntegration>.NativeClassPtr))
        {
            IntPtr exception;
            Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, out exception);
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exception);
        }

        static SceneManagerTracingIntegration()
        {
            Il2CppInterop.Runtime.Il2CppClassPointerStore<SceneManagerTracingIntegration>.NativeClassPtr = Il2CppInterop.Runtime.IL2CPP.GetIl2CppClass("io.sentry.unity.runtime.dll", "Sentry.Unity", "SceneManagerTracingIntegration");
            // The class is initialized before the field and method lookups so that its static
            // Logger field can be read and written.
            Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_class_init(Il2CppInterop.Runtime.Il2CppClassPointerStore<SceneManagerTracingIntegration>.NativeClassPtr);
            NativeFieldInfoPtr_Logger = Il2CppInterop.Runtime.IL2CPP.GetIl2CppField(Il2CppInterop.Runtime.Il2CppClassPointerStore<SceneManagerTracingIntegration>.NativeClassPtr, "Logger");
            NativeMethodInfoPtr_Register_Public_Virtual_Final_New_Void_IHub_SentryOptions_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<SceneManagerTracingIntegration>.NativeClassPtr, 100663316);
            NativeMethodInfoPtr__ctor_Public_Void_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<SceneManagerTracingIntegration>.NativeClassPtr, 100663317);
        }

        /// <summary>
        /// Wraps an existing native object and does not run the native constructor.
        /// </summary>
        public SceneManagerTracingIntegration(IntPtr pointer) : base(pointer)
        {
        }

        public static unsafe Sentry.Extensibility.IDiagnosticLogger Logger
        {
            get
            {
                IntPtr ptr;
                Il2CppInterop.Runtime.IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr_Logger, (void*)(&ptr));
                // A zero field value maps to null; otherwise the object pool supplies the managed
                // wrapper for that pointer.
                return ptr == IntPtr.Zero ? null : Il2CppInterop.Runtime.Runtime.Il2CppObjectPool.Get<Sentry.Extensibility.IDiagnosticLogger>(ptr);
            }
            set
            {
                var valueCopy = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(value);
                Il2CppInterop.Runtime.IL2CPP.il2cpp_field_static_set_value(NativeFieldInfoPtr_Logger, (void*)valueCopy);
            }
        }
    }

}
