/*
 * Exposes eight public fields of Server.Data.ChangePosData to the ILRuntime interpreter. Register
 * looks up each field by name and gives the app domain three kinds of delegate for it: a boxed
 * getter, a boxed setter, and a pair that moves the value directly onto or off an interpreter
 * StackObject slot. The int fields and the short MoveSpeed travel as ObjectTypes.Integer with the
 * number held in Value. The long RoleID instead goes through ILIntepreter.PushObject and
 * StackObject.ToObject. Every delegate first casts o to ChangePosData, so any other object type
 * throws InvalidCastException, and a null o throws NullReferenceException when the field is
 * accessed.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_ChangePosData_Binding
    {
        /// <summary>
        /// Each block of four lines reuses the single field variable, which is overwritten by the
        /// next GetField call. The three registrations in a block must therefore stay after their
        /// own lookup and before the next one.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookups to fields declared on ChangePosData itself, so a
            // field inherited from a base class would come back null. Public excludes non-public
            // fields, and Instance together with Static admits either kind.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.ChangePosData);

            // RoleID is a long, so its stack pair (defined at the end of the class) pushes and
            // reads an object instead of writing an Integer slot the way the int fields do.
            field = type.GetField("RoleID", flag);
            app.RegisterCLRFieldGetter(field, get_RoleID_0);
            app.RegisterCLRFieldSetter(field, set_RoleID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleID_0, AssignFromStack_RoleID_0);
            field = type.GetField("toMapX", flag);
            app.RegisterCLRFieldGetter(field, get_toMapX_1);
            app.RegisterCLRFieldSetter(field, set_toMapX_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_toMapX_1, AssignFromStack_toMapX_1);
            field = type.GetField("toMapY", flag);
            app.RegisterCLRFieldGetter(field, get_toMapY_2);
            app.RegisterCLRFieldSetter(field, set_toMapY_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_toMapY_2, AssignFromStack_toMapY_2);
            field = type.GetField("toMapDirection", flag);
            app.RegisterCLRFieldGetter(field, get_toMapDirection_3);
            app.RegisterCLRFieldSetter(field, set_toMapDirection_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_toMapDirection_3, AssignFromStack_toMapDirection_3);
            field = type.GetField("ActionType", flag);
            app.RegisterCLRFieldGetter(field, get_ActionType_4);
            app.RegisterCLRFieldSetter(field, set_ActionType_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_ActionType_4, AssignFromStack_ActionType_4);
            // MoveSpeed is a short: it is read out like the int fields, but its AssignFromStack
            // narrows the slot's int back to 16 bits.
            field = type.GetField("MoveSpeed", flag);
            app.RegisterCLRFieldGetter(field, get_MoveSpeed_5);
            app.RegisterCLRFieldSetter(field, set_MoveSpeed_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_MoveSpeed_5, AssignFromStack_MoveSpeed_5);
            field = type.GetField("MoveCamera", flag);
            app.RegisterCLRFieldGetter(field, get_MoveCamera_6);
            app.RegisterCLRFieldSetter(field, set_MoveCamera_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_MoveCamera_6, AssignFromStack_MoveCamera_6);
            field = type.GetField("SkillID", flag);
            app.RegisterCLRFieldGetter(field, get_SkillID_7);
            app.RegisterCLRFieldSetter(field, set_SkillID_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_SkillID_7, AssignFromStack_SkillID_7);


        }


        /// <summary>
        /// Casts o to ChangePosData and returns the field boxed as object, so RoleID comes back as
        /// a boxed Int64.
        /// </summary>
        static object get_RoleID_0(ref object o)
        {
            return ((Server.Data.ChangePosData)o).RoleID;
        }

        /// <summary>
        /// The unboxing cast requires v to be exactly a boxed Int64; a boxed int such as 5 throws
        /// InvalidCastException rather than widening to 5L.
        /// </summary>
        static void set_RoleID_0(ref object o, object v)
        {
            ((Server.Data.ChangePosData)o).RoleID = (System.Int64)v;
        }
        static object get_toMapX_1(ref object o)
        {
            return ((Server.Data.ChangePosData)o).toMapX;
        }

        /// <summary>
        /// Writes toMapX into the slot at __ret as an Integer-typed primitive and returns __ret +
        /// 1, the next free slot. __mStack is left untouched.
        /// </summary>
        static StackObject* CopyToStack_toMapX_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {

            var result_of_this_method = ((Server.Data.ChangePosData)o).toMapX;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_toMapX_1(ref object o, object v)
        {
            ((Server.Data.ChangePosData)o).toMapX = (System.Int32)v;
        }
        /// <summary>
        /// Takes the slot's Value as the new toMapX. It returns ptr_of_this_method unchanged
        /// instead of advancing past the slot.
        /// </summary>
        static StackObject* AssignFromStack_toMapX_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((Server.Data.ChangePosData)o).toMapX = value;
            return ptr_of_this_method;
        }
        static object get_toMapY_2(ref object o)
        {
            return ((Server.Data.ChangePosData)o).toMapY;
        }

        static StackObject* CopyToStack_toMapY_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {

            var result_of_this_method = ((Server.Data.ChangePosData)o).toMapY;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// As with the other int setters, v must be a boxed Int32; a boxed long or short fails the
        /// unboxing cast.
        /// </summary>
        static void set_toMapY_2(ref object o, object v)
        {
            ((Server.Data.ChangePosData)o).toMapY = (System.Int32)v;
        }
        /// <summary>
        /// Both the slot's Value and toMapY are 32-bit ints, so the value is copied over as is,
        /// with no range check.
        /// </summary>
        static StackObject* AssignFromStack_toMapY_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((Server.Data.ChangePosData)o).toMapY = value;
            return ptr_of_this_method;
        }
        static object get_toMapDirection_3(ref object o)
        {
            return ((Server.Data.ChangePosData)o).toMapDirection;
        }

        static StackObject* CopyToStack_toMapDirection_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {

            var result_of_this_method = ((Server.Data.ChangePosData)o).toMapDirection;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_toMapDirection_3(ref object o, object v)
        {
            ((Server.Data.ChangePosData)o).toMapDirection = (System.Int32)v;
        }
        static StackObject* AssignFromStack_toMapDirection_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((Server.Data.ChangePosData)o).toMapDirection = value;
            return ptr_of_this_method;
        }
        static object get_ActionType_4(ref object o)
        {
            return ((Server.Data.ChangePosData)o).ActionType;
        }

        /// <summary>
        /// Uses the same Integer-slot layout as toMapX: ObjectType is set to Integer, the int goes
        /// into Value, and the pointer advances by one slot.
        /// </summary>
        static StackObject* CopyToStack_ActionType_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {

            var result_of_this_method = ((Server.Data.ChangePosData)o).ActionType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ActionType_4(ref object o, object v)
        {
            ((Server.Data.ChangePosData)o).ActionType = (System.Int32)v;
        }
        static StackObject* AssignFromStack_ActionType_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((Server.Data.ChangePosData)o).ActionType = value;
            return ptr_of_this_method;
        }
        static object get_MoveSpeed_5(ref object o)
        {
            return ((Server.Data.ChangePosData)o).MoveSpeed;
        }

        /// <summary>
        /// The short widens to int when it is stored in Value, so a MoveSpeed of -3 is pushed as
        /// the int -3 with its sign kept.
        /// </summary>
        static StackObject* CopyToStack_MoveSpeed_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {

            var result_of_this_method = ((Server.Data.ChangePosData)o).MoveSpeed;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int16; a boxed int holding 3 fails the unboxing cast even though 3
        /// fits in a short.
        /// </summary>
        static void set_MoveSpeed_5(ref object o, object v)
        {
            ((Server.Data.ChangePosData)o).MoveSpeed = (System.Int16)v;
        }
        static StackObject* AssignFromStack_MoveSpeed_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // In the default unchecked context this cast keeps only the low 16 bits of the slot's
            // int. For example, 70000 is stored as 4464 (70000 - 65536), and 40000 is stored as
            // -25536.
            System.Int16 @value = (short)ptr_of_this_method->Value;
            ((Server.Data.ChangePosData)o).MoveSpeed = value;
            return ptr_of_this_method;
        }
        static object get_MoveCamera_6(ref object o)
        {
            return ((Server.Data.ChangePosData)o).MoveCamera;
        }

        static StackObject* CopyToStack_MoveCamera_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {

            // MoveCamera is an int and is copied through Value exactly like toMapX.
            var result_of_this_method = ((Server.Data.ChangePosData)o).MoveCamera;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_MoveCamera_6(ref object o, object v)
        {
            ((Server.Data.ChangePosData)o).MoveCamera = (System.Int32)v;
        }
        static StackObject* AssignFromStack_MoveCamera_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((Server.Data.ChangePosData)o).MoveCamera = value;
            return ptr_of_this_method;
        }
        static object get_SkillID_7(ref object o)
        {
            return ((Server.Data.ChangePosData)o).SkillID;
        }

        static StackObject* CopyToStack_SkillID_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {

            var result_of_this_method = ((Server.Data.ChangePosData)o).SkillID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_SkillID_7(ref object o, object v)
        {
            ((Server.Data.ChangePosData)o).SkillID = (System.Int32)v;
        }
        /// <summary>
        /// Stores the slot's int into SkillID and leaves the stack pointer where it was, the same
        /// as the other int assign helpers.
        /// </summary>
        static StackObject* AssignFromStack_SkillID_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((Server.Data.ChangePosData)o).SkillID = value;
            return ptr_of_this_method;
        }





        /// <summary>
        /// RoleID's long is handed to PushObject, which writes it into the slot at __ret; the
        /// pointer PushObject returns is passed back to the caller as the next slot. Unlike the int
        /// fields, ObjectType and Value are not set here directly.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ChangePosData)o).RoleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject reads the slot back as an object using the domain and the managed stack,
            // and CheckCLRTypes converts it toward long. The (long) unboxing cast then requires
            // the converted object to be a boxed Int64.
            long @RoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ChangePosData)o).RoleID = @RoleID;
            return ptr_of_this_method;
        }
    }
}
