/*
 * Gives ILRuntime-interpreted code access to the public int field KillMonsterNum of
 * Server.Data.LieMoData without reflection at access time. Register looks the field up once and
 * gives the runtime two access paths. The first is a boxed getter and setter that work on object
 * values. The second is a pair of stack delegates that read or write the interpreter's StackObject
 * slots directly.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_LieMoData_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on the type itself, so an
            // inherited KillMonsterNum would not be found.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.LieMoData);

            field = type.GetField("KillMonsterNum", flag);
            app.RegisterCLRFieldGetter(field, get_KillMonsterNum_0);
            app.RegisterCLRFieldSetter(field, set_KillMonsterNum_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_KillMonsterNum_0, AssignFromStack_KillMonsterNum_0);


        }
        static object get_KillMonsterNum_0(ref object o)
        {
            return ((Server.Data.LieMoData)o).KillMonsterNum;
        }
        static StackObject* CopyToStack_KillMonsterNum_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.LieMoData)o).KillMonsterNum;
            // The int is stored inline in the slot's Value under the Integer tag, and the returned
            // pointer is one slot past it, which marks one value pushed.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }


        static void set_KillMonsterNum_0(ref object o, object v)
        {
            ((Server.Data.LieMoData)o).KillMonsterNum = (System.Int32)v;
        }
        static StackObject* AssignFromStack_KillMonsterNum_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the int straight from the slot and returns the pointer unchanged, because
            // nothing is pushed.
            System.Int32 @KillMonsterNum = ptr_of_this_method->Value;
            ((Server.Data.LieMoData)o).KillMonsterNum = KillMonsterNum;
            return ptr_of_this_method;
        }


    }
}
