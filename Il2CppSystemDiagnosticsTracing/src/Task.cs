/*
 * Wraps a native generic task object by its pointer alone.
 */
using System;
namespace Il2CppSystem.Threading.Tasks;

public class Task<TResult> : Il2CppSystem.Object
{
    public Task(IntPtr pointer) : base(pointer)
    {
    }
}
