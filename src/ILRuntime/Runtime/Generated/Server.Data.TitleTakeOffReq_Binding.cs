/*
 * Lets ILRuntime-interpreted code read and write the fields of Server.Data.TitleTakeOffReq and
 * call its parameterless constructor. Register looks up each public field by name and gives the
 * AppDomain four delegates per field: a boxed getter, a boxed setter, and a pair of stack handlers
 * that move the value between the object and a StackObject slot. The int TitleID is written
 * straight into a slot, while the long RoleId goes through PushObject and StackObject.ToObject.
 * The constructor redirection lets script code create the object through Ctor_0.
 */
using System;
using System.Collections.Generic;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Method;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_TitleTakeOffReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every lookup to members declared on this type, so a field
            // inherited from a base class would not be found by name here.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            Type __type = typeof(Server.Data.TitleTakeOffReq);

            // The _0 and _1 suffixes tie each field to its own handlers; a handler registered
            // under the wrong field would read or write the other field.
            field = __type.GetField("RoleId", flag);
            app.RegisterCLRFieldGetter(field, get_RoleId_0);
            app.RegisterCLRFieldSetter(field, set_RoleId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleId_0, AssignFromStack_RoleId_0);

            field = __type.GetField("TitleID", flag);
            app.RegisterCLRFieldGetter(field, get_TitleID_1);
            app.RegisterCLRFieldSetter(field, set_TitleID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_TitleID_1, AssignFromStack_TitleID_1);


            // An empty argument array matches only the parameterless constructor, whose calls are
            // then routed to Ctor_0.
            args = new Type[]{};
            method = __type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_RoleId_0(ref object o)
        {
            return ((Server.Data.TitleTakeOffReq)o).RoleId;
        }

        /// <summary>
        /// The (long) unbox needs a boxed long exactly; a boxed int passed as v throws
        /// InvalidCastException.
        /// </summary>
        static void set_RoleId_0(ref object o, object v)
        {
            ((Server.Data.TitleTakeOffReq)o).RoleId = (long)v;
        }

        static object get_TitleID_1(ref object o)
        {
            return ((Server.Data.TitleTakeOffReq)o).TitleID;
        }
        static StackObject* CopyToStack_TitleID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.TitleTakeOffReq)o).TitleID;
            // An int fits in the slot's Value, so the tag is set to Integer and the value is
            // stored in place. For example, TitleID 7 makes the slot Integer/7, and __ret + 1
            // returns the next free slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_TitleID_1(ref object o, object v)
        {
            ((Server.Data.TitleTakeOffReq)o).TitleID = (int)v;
        }
        static StackObject* AssignFromStack_TitleID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's raw Value becomes the new TitleID, and the same pointer is returned, so
            // this handler pops nothing.
            int @TitleID = ptr_of_this_method->Value;
            ((Server.Data.TitleTakeOffReq)o).TitleID = @TitleID;
            return ptr_of_this_method;
        }

        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;

            // The offset is 0 because the constructor takes no arguments, so the new object is
            // written at the current top, __esp.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 0);
            
            var result_of_this_method = new Server.Data.TitleTakeOffReq();
            return ILIntepreter.PushObject(ptr_of_this_method, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.TitleTakeOffReq)o).RoleId;
            // RoleId is a long, so it is pushed with PushObject instead of being written into
            // Value like the int fields. The pointer PushObject returns becomes the next free
            // slot.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot back into an object, and CheckCLRTypes converts it to long
            // before the unbox cast.
            long @RoleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.TitleTakeOffReq)o).RoleId = @RoleId;
            return ptr_of_this_method;
        }
    }
}
