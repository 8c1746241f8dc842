/*
 * Exposes the host type Server.Data.RecSchoolAwardReq to ILRuntime-interpreted code. Register
 * looks up its three fields and its parameterless constructor by reflection and gives the
 * AppDomain delegates for each. Every field gets two routes: a boxed getter/setter pair that works
 * on object values, and a stack pair that reads or writes the interpreter's StackObject slots
 * directly. The Int32 fields write the raw integer into the slot. The Int64 field is boxed and
 * pushed with PushObject. Register has to run on the AppDomain before interpreted code uses these
 * members, because that is where the delegates are attached.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;
namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_RecSchoolAwardReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The flags admit public members, both instance and static, but only those declared on
            // this type itself, so an inherited field of the same name is not matched here.
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Static;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.RecSchoolAwardReq);

            // Each field is registered in a fixed pattern: boxed getter, boxed setter, then the
            // stack copy/assign pair; the numeric suffix on the delegate names ties each trio to
            // one field.
            field = type.GetField("roleId", flag);
            app.RegisterCLRFieldGetter(field, get_roleId_0);
            app.RegisterCLRFieldSetter(field, set_roleId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_roleId_0, AssignFromStack_roleId_0);
            field = type.GetField("schoolId", flag);
            app.RegisterCLRFieldGetter(field, get_schoolId_1);
            app.RegisterCLRFieldSetter(field, set_schoolId_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_schoolId_1, AssignFromStack_schoolId_1);
            field = type.GetField("conditId", flag);
            app.RegisterCLRFieldGetter(field, get_conditId_2);
            app.RegisterCLRFieldSetter(field, set_conditId_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_conditId_2, AssignFromStack_conditId_2);


            // An empty Type array makes GetConstructor pick the parameterless constructor, and
            // redirecting it to Ctor_0 makes an interpreted new of this type run the native
            // constructor.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        /// <summary>
        /// Returns roleId boxed as an object; the caller has to unbox it.
        /// </summary>
        static object get_roleId_0(ref object o)
        {
            return ((global::Server.Data.RecSchoolAwardReq)o).roleId;
        }

        /// <summary>
        /// This is an unboxing cast, so v must be a boxed Int64; a boxed Int32 holding the same
        /// number throws InvalidCastException instead of widening.
        /// </summary>
        static void set_roleId_0(ref object o, object v)
        {
            ((global::Server.Data.RecSchoolAwardReq)o).roleId = (System.Int64)v;
        }

        static object get_schoolId_1(ref object o)
        {
            return ((global::Server.Data.RecSchoolAwardReq)o).schoolId;
        }
        /// <summary>
        /// Writes the Int32 straight into the slot at __ret and tags it Integer so the interpreter
        /// reads Value as a number. It returns __ret + 1, the next free slot, and allocates no
        /// object on this path.
        /// </summary>
        static StackObject* CopyToStack_schoolId_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RecSchoolAwardReq)o).schoolId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_schoolId_1(ref object o, object v)
        {
            ((global::Server.Data.RecSchoolAwardReq)o).schoolId = (System.Int32)v;
        }
        /// <summary>
        /// Stores the slot's raw Value into the field without checking the slot's ObjectType, so
        /// the slot is expected to already hold an integer; the pointer is returned unchanged for
        /// the caller to manage.
        /// </summary>
        static StackObject* AssignFromStack_schoolId_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            var @schoolId = ptr_of_this_method->Value;
            ((global::Server.Data.RecSchoolAwardReq)o).schoolId = @schoolId;
            return ptr_of_this_method;
        }

        static object get_conditId_2(ref object o)
        {
            return ((global::Server.Data.RecSchoolAwardReq)o).conditId;
        }
        /// <summary>
        /// Same direct-write path as schoolId: a conditId of 7 leaves the slot tagged Integer with
        /// Value 7 and yields the slot after it.
        /// </summary>
        static StackObject* CopyToStack_conditId_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RecSchoolAwardReq)o).conditId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_conditId_2(ref object o, object v)
        {
            ((global::Server.Data.RecSchoolAwardReq)o).conditId = (System.Int32)v;
        }
        /// <summary>
        /// Mirror of the schoolId assignment: the slot's Value becomes conditId as is.
        /// </summary>
        static StackObject* AssignFromStack_conditId_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            var @conditId = ptr_of_this_method->Value;
            ((global::Server.Data.RecSchoolAwardReq)o).conditId = @conditId;
            return ptr_of_this_method;
        }


        /// <summary>
        /// The constructor takes no arguments, so Minus(__esp, 0) leaves the return slot at the
        /// current stack top. PushObject places the new instance there and its returned pointer is
        /// passed back.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.RecSchoolAwardReq();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




        /// <summary>
        /// roleId is Int64, so unlike the Int32 fields it is not written into Value; it is pushed
        /// as a boxed object through PushObject.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_roleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RecSchoolAwardReq)o).roleId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// ToObject turns the slot into a managed object and CheckCLRTypes is applied against
        /// typeof(long). The (long) cast is an unbox, so it throws unless that result is a boxed
        /// long.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_roleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @roleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RecSchoolAwardReq)o).roleId = @roleId;
            return ptr_of_this_method;
        }
    }
}
