// Stands in for ILRuntime (no registry serves it): the interpreter's value stack, unmanaged
// StackObject slots from StackBase upward, with the managed stack holding the objects they refer to.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ILRuntime.Runtime.Stack
{
    public unsafe class RuntimeStack : IDisposable
    {
        const int MAXIMAL_STACK_OBJECTS = 1024 * 16;
        IntPtr nativePointer;
        List<object> managedStack = new List<object>(32);

        public RuntimeStack()
        {
            nativePointer = Marshal.AllocHGlobal(sizeof(StackObject) * MAXIMAL_STACK_OBJECTS);
            StackBase = (StackObject*)nativePointer.ToPointer();
        }

        public StackObject* StackBase { get; private set; }

        public IList<object> ManagedStack { get { return managedStack; } }

        public void Dispose()
        {
            if (nativePointer != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(nativePointer);
                nativePointer = IntPtr.Zero;
            }
        }

        ~RuntimeStack()
        {
            Dispose();
        }
    }
}
