/*
 * Exposes the public fields SourceFairyID, TargetFairyID and IsTransferSkill of
 * Server.Data.CSFairyTransfer, and its parameterless constructor, to scripts run by the ILRuntime
 * interpreter. Register has to run on an AppDomain before scripts use the type. It finds each
 * field by reflection and gives the domain two routes per field. One is a boxed getter and setter
 * that work on object values. The other is a CopyToStack/AssignFromStack pair that moves the value
 * straight between an interpreter stack slot and the field. The two int fields travel as Integer
 * slots, the bool travels in the same kind of slot as 1 or 0, and Ctor_0 stands in for the
 * constructor by building the object natively and pushing it.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_CSFairyTransfer_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on CSFairyTransfer itself, so a
            // field of the same name inherited from a base class would not match. Instance and
            // Static together let either kind of field be found.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.CSFairyTransfer);
            field = type.GetField("SourceFairyID", flag);
            app.RegisterCLRFieldGetter(field, get_SourceFairyID_0);
            app.RegisterCLRFieldSetter(field, set_SourceFairyID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_SourceFairyID_0, AssignFromStack_SourceFairyID_0);
            field = type.GetField("TargetFairyID", flag);
            app.RegisterCLRFieldGetter(field, get_TargetFairyID_1);
            app.RegisterCLRFieldSetter(field, set_TargetFairyID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_TargetFairyID_1, AssignFromStack_TargetFairyID_1);
            field = type.GetField("IsTransferSkill", flag);
            app.RegisterCLRFieldGetter(field, get_IsTransferSkill_2);
            app.RegisterCLRFieldSetter(field, set_IsTransferSkill_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsTransferSkill_2, AssignFromStack_IsTransferSkill_2);

            args = new Type[]{};
            // An empty Type array selects the public constructor that takes no arguments, and
            // Ctor_0 then replaces it whenever a script creates the object.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        /// <summary>
        /// Boxes the int for callers that use the object-based getter. o must be a CSFairyTransfer,
        /// or the cast throws InvalidCastException.
        /// </summary>
        static object get_SourceFairyID_0(ref object o)
        {
            return ((Server.Data.CSFairyTransfer)o).SourceFairyID;
        }
        /// <summary>
        /// Tags the slot at __ret as Integer and stores the field in Value. It returns __ret + 1,
        /// the next free slot, so the caller's stack top moves past exactly one pushed value.
        /// </summary>
        static StackObject* CopyToStack_SourceFairyID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CSFairyTransfer)o).SourceFairyID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The cast unboxes, so v must be a boxed Int32. A boxed long throws InvalidCastException
        /// instead of converting, and a null v throws NullReferenceException.
        /// </summary>
        static void set_SourceFairyID_0(ref object o, object v)
        {
            ((Server.Data.CSFairyTransfer)o).SourceFairyID = (System.Int32)v;
        }
        /// <summary>
        /// Takes the slot's Value as the int without checking ObjectType. It returns the same
        /// pointer it was given, leaving any stack adjustment to the caller.
        /// </summary>
        static StackObject* AssignFromStack_SourceFairyID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @SourceFairyID = (System.Int32)ptr_of_this_method->Value;
            ((Server.Data.CSFairyTransfer)o).SourceFairyID = SourceFairyID;
            return ptr_of_this_method;
        }

        static object get_TargetFairyID_1(ref object o)
        {
            return ((Server.Data.CSFairyTransfer)o).TargetFairyID;
        }
        static StackObject* CopyToStack_TargetFairyID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CSFairyTransfer)o).TargetFairyID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_TargetFairyID_1(ref object o, object v)
        {
            ((Server.Data.CSFairyTransfer)o).TargetFairyID = (System.Int32)v;
        }
        static StackObject* AssignFromStack_TargetFairyID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @TargetFairyID = (System.Int32)ptr_of_this_method->Value;
            ((Server.Data.CSFairyTransfer)o).TargetFairyID = TargetFairyID;
            return ptr_of_this_method;
        }

        static object get_IsTransferSkill_2(ref object o)
        {
            return ((Server.Data.CSFairyTransfer)o).IsTransferSkill;
        }
        /// <summary>
        /// A bool is stored in an Integer slot, with true written as 1 and false as 0.
        /// AssignFromStack_IsTransferSkill_2 reads it back from that form.
        /// </summary>
        static StackObject* CopyToStack_IsTransferSkill_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CSFairyTransfer)o).IsTransferSkill;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        static void set_IsTransferSkill_2(ref object o, object v)
        {
            ((Server.Data.CSFairyTransfer)o).IsTransferSkill = (System.Boolean)v;
        }
        static StackObject* AssignFromStack_IsTransferSkill_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a Value of exactly 1 gives true. Any other number, for example 2 or -1, sets
            // the field to false.
            System.Boolean @IsTransferSkill = ptr_of_this_method->Value == 1;
            ((Server.Data.CSFairyTransfer)o).IsTransferSkill = IsTransferSkill;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Minus(__esp, 0) steps back over zero arguments, so __ret is __esp itself. The new object
        /// goes into that slot, and the pointer PushObject returns becomes the new top.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new Server.Data.CSFairyTransfer();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
