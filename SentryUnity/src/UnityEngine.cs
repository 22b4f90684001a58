/*
 * Pointer-only wrappers for native Unity types; the scene-load closure's second callback takes an
 * AsyncOperation.
 */
using System;

namespace UnityEngine
{
    public class AsyncOperation : Il2CppSystem.Object
    {
        public AsyncOperation(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public class SceneManagerAPI : Il2CppSystem.Object
    {
        public SceneManagerAPI(IntPtr pointer) : base(pointer)
        {
        }
    }
}
