using System;
namespace Il2CppSystem.Threading.Tasks;

public class Task<TResult> : global::Il2CppSystem.Object
{
    /// <summary>
    /// Wraps an existing native object without calling its constructor.
    /// </summary>
    public Task(System.IntPtr pointer) : base(pointer)
    {
    }
}
