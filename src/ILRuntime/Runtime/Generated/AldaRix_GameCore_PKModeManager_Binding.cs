/*
 * Exposes the static HotfixModes dictionary of PKModeManager to interpreted code. Register looks
 * the field up by reflection and hands the interpreter four accessors. The getter and setter move
 * the value as a boxed object, while CopyToStack and AssignFromStack move it straight between the
 * field and an interpreter stack slot. The instance argument o is ignored throughout because the
 * field is static.
 */
using System;
using System.Collections.Generic;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    internal unsafe class AldaRix_GameCore_PKModeManager_Binding
    {
        /// <summary>
        /// Register the CLR redirection method.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // One flag set serves both static and instance lookups, and DeclaredOnly keeps members
            // inherited from base types out of the search.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Reflection.FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.PKModeManager);
            field = type.GetField("HotfixModes", flag);
            app.RegisterCLRFieldGetter(field, get_HotfixModes_0);
            app.RegisterCLRFieldSetter(field, set_HotfixModes_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_HotfixModes_0, AssignFromStack_HotfixModes_0);
        }



        static object get_HotfixModes_0(ref object o)
        {
            return AldaRix.GameCore.PKModeManager.HotfixModes;
        }

        static StackObject* CopyToStack_HotfixModes_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Pushes the dictionary reference into the slot at __ret. PushObject returns the slot
            // above it, which tells the interpreter that one value was added.
            var result_of_this_method = AldaRix.GameCore.PKModeManager.HotfixModes;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_HotfixModes_0(ref object o, object v)
        {
            AldaRix.GameCore.PKModeManager.HotfixModes = (System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameCore.PKMode>)v;
        }

        static StackObject* AssignFromStack_HotfixModes_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The stack slot is turned back into an object, passed through CheckCLRTypes for the
            // dictionary type, and cast. The same pointer is then returned unchanged, since
            // nothing else is consumed.
            System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameCore.PKMode> @HotfixModes = (System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameCore.PKMode>)typeof(System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameCore.PKMode>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            AldaRix.GameCore.PKModeManager.HotfixModes = @HotfixModes;
            return ptr_of_this_method;
        }



    }
}
