/*
 * Binds the four public fields of Server.Data.SCWingMoHuaSkillReplaceReq into an ILRuntime
 * AppDomain so interpreted code can read and write them. For each field, Register gives the domain
 * a boxed getter and setter plus a stack-level pair that moves the value between the field and an
 * interpreter StackObject slot. The Int32 fields ErrorCode, ZhuLingID and Index are written into
 * the slot as raw integers. The Int64 field NewGoodsDBId goes through the interpreter's generic
 * push and object-conversion helpers instead.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_SCWingMoHuaSkillReplaceReq_Binding
    {
        /// <summary>
        /// Must run against the AppDomain before interpreted code uses these fields. Each field is
        /// found by its exact name, so renaming a field on the message type makes GetField return
        /// null for it.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the search to fields declared on the message type itself, so a
            // field inherited from a base class is not found.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.SCWingMoHuaSkillReplaceReq);
            field = type.GetField("ErrorCode", flag);
            app.RegisterCLRFieldGetter(field, get_ErrorCode_0);
            app.RegisterCLRFieldSetter(field, set_ErrorCode_0);
            // For the Int32 fields, this stack-level pair avoids boxing because it reads and
            // writes StackObject slots directly. The getter and setter above work on boxed
            // objects.
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrorCode_0, AssignFromStack_ErrorCode_0);
            field = type.GetField("ZhuLingID", flag);
            app.RegisterCLRFieldGetter(field, get_ZhuLingID_1);
            app.RegisterCLRFieldSetter(field, set_ZhuLingID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhuLingID_1, AssignFromStack_ZhuLingID_1);
            field = type.GetField("NewGoodsDBId", flag);
            app.RegisterCLRFieldGetter(field, get_NewGoodsDBId_2);
            app.RegisterCLRFieldSetter(field, set_NewGoodsDBId_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_NewGoodsDBId_2, AssignFromStack_NewGoodsDBId_2);
            field = type.GetField("Index", flag);
            app.RegisterCLRFieldGetter(field, get_Index_3);
            app.RegisterCLRFieldSetter(field, set_Index_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_Index_3, AssignFromStack_Index_3);


        }


        static object get_ErrorCode_0(ref object o)
        {
            return ((Server.Data.SCWingMoHuaSkillReplaceReq)o).ErrorCode;
        }
        /// <summary>
        /// Writes the field into the slot at __ret, tags it as Integer, and returns __ret + 1 as
        /// the next free slot, which is exactly one value pushed. Example: ErrorCode 7 leaves
        /// Integer/7 in the slot and the pointer one slot higher.
        /// </summary>
        static StackObject* CopyToStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((Server.Data.SCWingMoHuaSkillReplaceReq)o).ErrorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast needs v to be a boxed Int32. A boxed long or short throws
        /// InvalidCastException even when the value would fit.
        /// </summary>
        static void set_ErrorCode_0(ref object o, object v)
        {
            ((Server.Data.SCWingMoHuaSkillReplaceReq)o).ErrorCode = (System.Int32)v;
        }
        /// <summary>
        /// Reads the slot at ptr_of_this_method as an integer and stores it in the field. The same
        /// pointer is returned, so this method pops nothing and leaves stack cleanup to its caller.
        /// </summary>
        static StackObject* AssignFromStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ErrorCode = (Int32)ptr_of_this_method->Value;
            ((Server.Data.SCWingMoHuaSkillReplaceReq)o).ErrorCode = @ErrorCode;
            return ptr_of_this_method;
        }




        static object get_ZhuLingID_1(ref object o)
        {
            return ((Server.Data.SCWingMoHuaSkillReplaceReq)o).ZhuLingID;
        }
        static StackObject* CopyToStack_ZhuLingID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((Server.Data.SCWingMoHuaSkillReplaceReq)o).ZhuLingID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ZhuLingID_1(ref object o, object v)
        {
            ((Server.Data.SCWingMoHuaSkillReplaceReq)o).ZhuLingID = (System.Int32)v;
        }
        static StackObject* AssignFromStack_ZhuLingID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ZhuLingID = (Int32)ptr_of_this_method->Value;
            ((Server.Data.SCWingMoHuaSkillReplaceReq)o).ZhuLingID = @ZhuLingID;
            return ptr_of_this_method;
        }




        static object get_NewGoodsDBId_2(ref object o)
        {
            return ((Server.Data.SCWingMoHuaSkillReplaceReq)o).NewGoodsDBId;
        }


        /// <summary>
        /// This setter casts to Int64, unlike the others, so v must be a boxed long; a boxed int
        /// throws here.
        /// </summary>
        static void set_NewGoodsDBId_2(ref object o, object v)
        {
            ((Server.Data.SCWingMoHuaSkillReplaceReq)o).NewGoodsDBId = (System.Int64)v;
        }




        static object get_Index_3(ref object o)
        {
            return ((Server.Data.SCWingMoHuaSkillReplaceReq)o).Index;
        }
        static StackObject* CopyToStack_Index_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((Server.Data.SCWingMoHuaSkillReplaceReq)o).Index;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Index_3(ref object o, object v)
        {
            ((Server.Data.SCWingMoHuaSkillReplaceReq)o).Index = (System.Int32)v;
        }
        static StackObject* AssignFromStack_Index_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Index = (Int32)ptr_of_this_method->Value;
            ((Server.Data.SCWingMoHuaSkillReplaceReq)o).Index = @Index;
            return ptr_of_this_method;
        }





        /// <summary>
        /// The Int32 copiers write Value directly, but this one hands the long to PushObject, which
        /// picks the stack layout and returns the pointer past what it pushed.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_NewGoodsDBId_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCWingMoHuaSkillReplaceReq)o).NewGoodsDBId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_NewGoodsDBId_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject rebuilds a CLR object from the slot, and CheckCLRTypes coerces it to long
            // before the unboxing cast. The pointer comes back unchanged, as in the Int32 version.
            long @NewGoodsDBId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCWingMoHuaSkillReplaceReq)o).NewGoodsDBId = @NewGoodsDBId;
            return ptr_of_this_method;
        }
    }
}
