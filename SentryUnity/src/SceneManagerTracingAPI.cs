/*
 * Wraps a native IL2CPP class so managed code can create it and read or write its fields through
 * pointers. Each type's static constructor resolves its class, field and method handles once.
 * Instance code then does pointer arithmetic for field access and forwards calls through
 * il2cpp_runtime_invoke, turning any native exception into a managed one. The nested type stores a
 * transaction, a span, a scene name and a reference back to the outer instance, and exposes two
 * callbacks that take a Scope and an AsyncOperation. The static constructors must run before any
 * instance use, and the nested type's class lookup relies on the outer class pointer already being
 * set.
 */
using System;
using System.Runtime.CompilerServices;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Common;
using Il2CppInterop.Common.Attributes;
namespace Sentry.Unity
{
    public class SceneManagerTracingAPI : UnityEngine.SceneManagement.SceneManagerAPI
    {
        
        /// <summary>
        /// Allocates an uninitialized native object for this class, wraps it through the pointer
        /// constructor, and then runs the native constructor with the logger as its single
        /// argument, so the native side stores the logger in its own field.
        /// </summary>
        public unsafe SceneManagerTracingAPI(Sentry.Extensibility.IDiagnosticLogger logger) : this(Il2CppInterop.Runtime.IL2CPP.il2cpp_object_new(Il2CppInterop.Runtime.Il2CppClassPointerStore<SceneManagerTracingAPI>.NativeClassPtr))
        {
            IntPtr ptr = IL2CPP.Il2CppObjectBaseToPtr(logger);
            
            IntPtr exc;
            
            // The native invoke takes an array of pointers, one per parameter; for a
            // reference-type argument, the slot holds the object pointer itself.
            void** __args = stackalloc void*[1];
            __args[0] = ptr.ToPointer();
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_IDiagnosticLogger_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), __args, out exc);
            // exc is non-zero only when the native constructor threw, and in that case this call
            // rethrows it as a managed exception.
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }
        /// <summary>
        /// Wraps an existing native object without running any native constructor; the allocating
        /// constructor above chains to it after il2cpp_object_new.
        /// </summary>
        public SceneManagerTracingAPI(System.IntPtr pointer) : base(pointer)
        {
        }
        
        /// <summary>
        /// Handle of the native field; its byte offset is looked up again on every get and set.
        /// </summary>
        private static readonly System.IntPtr NativeFieldInfoPtr__logger;
        
        public unsafe Sentry.Extensibility.IDiagnosticLogger _logger
        {
            get
            {
                // The field's address is the object's base pointer plus the field offset, and the
                // stored value there is a raw native object pointer.
                var fieldAddress = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__logger);
                IntPtr obj = *(IntPtr*)fieldAddress;
                // A zero pointer maps to null; any other pointer is turned into a managed wrapper
                // by the object pool.
                return obj == IntPtr.Zero ? null : Il2CppInterop.Runtime.Runtime.Il2CppObjectPool.Get<Sentry.Extensibility.IDiagnosticLogger>(obj);
            }
            set
            {
                var objPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                var valuePtr = IL2CPP.Il2CppObjectBaseToPtr(value);
                // The store goes through the write-barrier stub rather than a plain pointer write,
                // so the garbage collector learns about the new reference held by this object.
                IL2CPP.FieldWriteWbarrierStub(objPtr, objPtr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__logger), valuePtr);
            }
        }
        
        
        private static readonly System.IntPtr NativeMethodInfoPtr__ctor_Public_Void_IDiagnosticLogger_0;
        
        
        private static readonly System.IntPtr NativeMethodInfoPtr_LoadSceneAsyncByNameOrIndex_Protected_Virtual_AsyncOperation_String_Int32_LoadSceneParameters_Boolean_0;
        /// <summary>
        /// The class pointer must be stored before anything else, because every field and method
        /// lookup below is made against it; class init runs the native static initialization before
        /// any member is used.
        /// </summary>
        static SceneManagerTracingAPI()
        {
            Il2CppInterop.Runtime.Il2CppClassPointerStore<SceneManagerTracingAPI>.NativeClassPtr = IL2CPP.GetIl2CppClass("io.sentry.unity.runtime.dll", "Sentry.Unity", "SceneManagerTracingAPI");
            IL2CPP.il2cpp_runtime_class_init(Il2CppInterop.Runtime.Il2CppClassPointerStore<SceneManagerTracingAPI>.NativeClassPtr);
            NativeFieldInfoPtr__logger = IL2CPP.GetIl2CppField(Il2CppInterop.Runtime.Il2CppClassPointerStore<SceneManagerTracingAPI>.NativeClassPtr, "_logger");
            // Methods are looked up by metadata token rather than by name, so each handle is tied
            // to exactly one overload.
            NativeMethodInfoPtr__ctor_Public_Void_IDiagnosticLogger_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<SceneManagerTracingAPI>.NativeClassPtr, 100663318);
            NativeMethodInfoPtr_LoadSceneAsyncByNameOrIndex_Protected_Virtual_AsyncOperation_String_Int32_LoadSceneParameters_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<SceneManagerTracingAPI>.NativeClassPtr, 100663319);
        }
        
        [ObfuscatedName("Sentry.Unity.SceneManagerTracingAPI/<>c__DisplayClass4_0")]
        public sealed class @__c__DisplayClass4_0 : Il2CppSystem.Object
        {
            /// <summary>
            /// Allocates a native instance and runs its parameterless native constructor, passing
            /// null because it takes no arguments.
            /// </summary>
            public unsafe @__c__DisplayClass4_0() : this(Il2CppInterop.Runtime.IL2CPP.il2cpp_object_new(Il2CppInterop.Runtime.Il2CppClassPointerStore<@__c__DisplayClass4_0>.NativeClassPtr))
            {
                
                IntPtr exc;
                
                IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
            }
            /// <summary>
            /// Passes the Scope pointer as the only argument to the native callback; a native
            /// exception comes back through exc and is rethrown.
            /// </summary>
            public unsafe void _LoadSceneAsyncByNameOrIndex_b__0(Sentry.Scope scope)
            {
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr ptr = IL2CPP.Il2CppObjectBaseToPtr(scope);
                
                IntPtr exc;
                
                void** __args = stackalloc void*[1];
                __args[0] = ptr.ToPointer();
                IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__LoadSceneAsyncByNameOrIndex_b__0_Internal_Void_Scope_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), __args, out exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
            }
            /// <summary>
            /// Same forwarding pattern as the Scope callback, here carrying the AsyncOperation
            /// pointer.
            /// </summary>
            public unsafe void _LoadSceneAsyncByNameOrIndex_b__1(UnityEngine.AsyncOperation a)
            {
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr ptr = IL2CPP.Il2CppObjectBaseToPtr(a);
                
                IntPtr exc;
                
                void** __args = stackalloc void*[1];
                __args[0] = ptr.ToPointer();
                IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__LoadSceneAsyncByNameOrIndex_b__1_Internal_Void_AsyncOperation_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), __args, out exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
            }
            
            private static readonly System.IntPtr NativeFieldInfoPtr_transaction;
            
            /// <summary>
            /// Reads and writes the native transaction reference through the same
            /// offset-and-barrier pattern used for the outer logger field.
            /// </summary>
            public unsafe Sentry.ITransaction transaction
            {
                get
                {
                    var fieldAddress = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_transaction);
                    IntPtr obj = *(IntPtr*)fieldAddress;
                    return obj == IntPtr.Zero ? null : Il2CppInterop.Runtime.Runtime.Il2CppObjectPool.Get<Sentry.ITransaction>(obj);
                }
                set
                {
                    var objPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                    var valuePtr = IL2CPP.Il2CppObjectBaseToPtr(value);
                    IL2CPP.FieldWriteWbarrierStub(objPtr, objPtr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_transaction), valuePtr);
                }
            }
            
            private static readonly System.IntPtr NativeFieldInfoPtr___4__this;
            
            /// <summary>
            /// Reference from this state object back to the outer SceneManagerTracingAPI instance
            /// that created it.
            /// </summary>
            public unsafe Sentry.Unity.SceneManagerTracingAPI __4__this
            {
                get
                {
                    var fieldAddress = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr___4__this);
                    IntPtr obj = *(IntPtr*)fieldAddress;
                    return obj == IntPtr.Zero ? null : Il2CppInterop.Runtime.Runtime.Il2CppObjectPool.Get<Sentry.Unity.SceneManagerTracingAPI>(obj);
                }
                set
                {
                    var objPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                    var valuePtr = IL2CPP.Il2CppObjectBaseToPtr(value);
                    IL2CPP.FieldWriteWbarrierStub(objPtr, objPtr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr___4__this), valuePtr);
                }
            }
            
            private static readonly System.IntPtr NativeFieldInfoPtr_sceneName;
            
            public unsafe string sceneName
            {
                get
                {
                    var fieldAddress = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_sceneName);
                    // Each get converts the native string into a new managed string, so changes
                    // made on the managed copy do not reach the field.
                    return IL2CPP.Il2CppStringToManaged(*(IntPtr*)fieldAddress);
                }
                set
                {
                    var objPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                    // The managed string is converted into a native string first, and the
                    // resulting pointer is then stored through the write barrier.
                    IL2CPP.FieldWriteWbarrierStub(objPtr, objPtr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_sceneName), IL2CPP.ManagedStringToIl2Cpp(value));
                }
            }
            
            private static readonly System.IntPtr NativeFieldInfoPtr_span;
            
            /// <summary>
            /// Native span reference; a zero pointer reads as null.
            /// </summary>
            public unsafe Sentry.ISpan span
            {
                get
                {
                    var fieldAddress = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_span);
                    IntPtr obj = *(IntPtr*)fieldAddress;
                    return obj == IntPtr.Zero ? null : Il2CppInterop.Runtime.Runtime.Il2CppObjectPool.Get<Sentry.ISpan>(obj);
                }
                set
                {
                    var objPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                    var valuePtr = IL2CPP.Il2CppObjectBaseToPtr(value);
                    IL2CPP.FieldWriteWbarrierStub(objPtr, objPtr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_span), valuePtr);
                }
            }
            
            private static readonly System.IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;
            
            
            private static readonly System.IntPtr NativeMethodInfoPtr__LoadSceneAsyncByNameOrIndex_b__0_Internal_Void_Scope_0;
            
            
            private static readonly System.IntPtr NativeMethodInfoPtr__LoadSceneAsyncByNameOrIndex_b__1_Internal_Void_AsyncOperation_0;
            static @__c__DisplayClass4_0()
            {
                // The nested class is found inside the outer class pointer, so the outer class
                // pointer must already be in the store when this runs.
                Il2CppInterop.Runtime.Il2CppClassPointerStore<@__c__DisplayClass4_0>.NativeClassPtr = IL2CPP.GetIl2CppNestedType(Il2CppInterop.Runtime.Il2CppClassPointerStore<SceneManagerTracingAPI>.NativeClassPtr, "<>c__DisplayClass4_0");
                IL2CPP.il2cpp_runtime_class_init(Il2CppInterop.Runtime.Il2CppClassPointerStore<@__c__DisplayClass4_0>.NativeClassPtr);
                NativeFieldInfoPtr_transaction = IL2CPP.GetIl2CppField(Il2CppInterop.Runtime.Il2CppClassPointerStore<@__c__DisplayClass4_0>.NativeClassPtr, "transaction");
                NativeFieldInfoPtr___4__this = IL2CPP.GetIl2CppField(Il2CppInterop.Runtime.Il2CppClassPointerStore<@__c__DisplayClass4_0>.NativeClassPtr, "<>4__this");
                NativeFieldInfoPtr_sceneName = IL2CPP.GetIl2CppField(Il2CppInterop.Runtime.Il2CppClassPointerStore<@__c__DisplayClass4_0>.NativeClassPtr, "sceneName");
                NativeFieldInfoPtr_span = IL2CPP.GetIl2CppField(Il2CppInterop.Runtime.Il2CppClassPointerStore<@__c__DisplayClass4_0>.NativeClassPtr, "span");
                NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<@__c__DisplayClass4_0>.NativeClassPtr, 100663320);
                NativeMethodInfoPtr__LoadSceneAsyncByNameOrIndex_b__0_Internal_Void_Scope_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<@__c__DisplayClass4_0>.NativeClassPtr, 100663321);
                NativeMethodInfoPtr__LoadSceneAsyncByNameOrIndex_b__1_Internal_Void_AsyncOperation_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<@__c__DisplayClass4_0>.NativeClassPtr, 100663322);
            }
            /// <summary>
            /// Wraps an existing native instance; the parameterless constructor chains here after
            /// allocation.
            /// </summary>
            public @__c__DisplayClass4_0(System.IntPtr pointer) : base(pointer)
            {
            }
        }
    }
}
