/*
 * Exposes the public fields of Server.Data.MsgFashion3DEquipRsp to ILRuntime's interpreter, so
 * script code can read and write them through registered delegates rather than reflection on each
 * access. Register is called with an AppDomain and, for each of five fields, gives the domain a
 * boxed getter and setter plus a pair of stack routines. One stack routine copies the field into
 * the slot the interpreter passes in, and the other reads a slot back into the field. The two int
 * fields are packed directly into the slot's Value, while the three object fields go through the
 * managed object list that backs the stack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_MsgFashion3DEquipRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on the response type itself, so
            // GetField returns null for a name that exists only on a base type; the name match is
            // also case-sensitive.
            BindingFlags flag = System.Reflection.BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.MsgFashion3DEquipRsp);

            // Every field gets the same three registrations in the same order, and the numeric
            // suffix on the handler names (0 for OperCode through 4 for EquipType) pairs each
            // field with its own four handlers.
            field = type.GetField("OperCode", flag);
            app.RegisterCLRFieldGetter(field, get_OperCode_0);
            app.RegisterCLRFieldSetter(field, set_OperCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_OperCode_0, AssignFromStack_OperCode_0);
            field = type.GetField("MsgF3d", flag);
            app.RegisterCLRFieldGetter(field, get_MsgF3d_1);
            app.RegisterCLRFieldSetter(field, set_MsgF3d_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_MsgF3d_1, AssignFromStack_MsgF3d_1);
            field = type.GetField("MsgUnEquipedList", flag);
            app.RegisterCLRFieldGetter(field, get_MsgUnEquipedList_2);
            app.RegisterCLRFieldSetter(field, set_MsgUnEquipedList_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_MsgUnEquipedList_2, AssignFromStack_MsgUnEquipedList_2);
            field = type.GetField("MsgSlotTypeInfo", flag);
            app.RegisterCLRFieldGetter(field, get_MsgSlotTypeInfo_3);
            app.RegisterCLRFieldSetter(field, set_MsgSlotTypeInfo_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_MsgSlotTypeInfo_3, AssignFromStack_MsgSlotTypeInfo_3);
            field = type.GetField("EquipType", flag);
            app.RegisterCLRFieldGetter(field, get_EquipType_4);
            app.RegisterCLRFieldSetter(field, set_EquipType_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_EquipType_4, AssignFromStack_EquipType_4);


        }



        /// <summary>
        /// Boxed read path: the cast to the response type throws InvalidCastException if o is any
        /// other object, and the int field comes back boxed as object.
        /// </summary>
        static object get_OperCode_0(ref object o)
        {
            return ((Server.Data.MsgFashion3DEquipRsp)o).OperCode;
        }

        /// <summary>
        /// Writes the int straight into the slot at __ret and tags it Integer so the interpreter
        /// reads Value as a number, then returns __ret + 1 because exactly one slot is consumed.
        /// </summary>
        static StackObject* CopyToStack_OperCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DEquipRsp)o).OperCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The (System.Int32) unbox accepts only a boxed int, so a boxed long or short, or null,
        /// throws instead of being converted.
        /// </summary>
        static void set_OperCode_0(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DEquipRsp)o).OperCode = (System.Int32)v;
        }

        /// <summary>
        /// Reads the int from the slot's Value without checking its ObjectType tag, and returns the
        /// same pointer because this path takes no further slot.
        /// </summary>
        static StackObject* AssignFromStack_OperCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @OperCode = ptr_of_this_method->Value;
            ((Server.Data.MsgFashion3DEquipRsp)o).OperCode = OperCode;
            return ptr_of_this_method;
        }



        static object get_MsgF3d_1(ref object o)
        {
            return ((Server.Data.MsgFashion3DEquipRsp)o).MsgF3d;
        }

        /// <summary>
        /// A reference cannot be packed into the slot's Value the way the int fields are, so
        /// PushObject places it through __mStack and its returned pointer is passed on as the next
        /// free slot.
        /// </summary>
        static StackObject* CopyToStack_MsgF3d_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DEquipRsp)o).MsgF3d;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v is stored as null, while a non-null v of any other type throws
        /// InvalidCastException.
        /// </summary>
        static void set_MsgF3d_1(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DEquipRsp)o).MsgF3d = (Server.Data.MsgFashion3DItem)v;
        }

        /// <summary>
        /// StackObject.ToObject rebuilds the object from the slot using the domain and __mStack,
        /// and CheckCLRTypes for MsgFashion3DItem is applied before the final cast and assignment.
        /// </summary>
        static StackObject* AssignFromStack_MsgF3d_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            Server.Data.MsgFashion3DItem @MsgF3d = (Server.Data.MsgFashion3DItem)typeof(Server.Data.MsgFashion3DItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.MsgFashion3DEquipRsp)o).MsgF3d = MsgF3d;
            return ptr_of_this_method;
        }



        static object get_MsgUnEquipedList_2(ref object o)
        {
            return ((Server.Data.MsgFashion3DEquipRsp)o).MsgUnEquipedList;
        }

        /// <summary>
        /// The list reference is pushed through __mStack, following the same pattern as MsgF3d.
        /// </summary>
        static StackObject* CopyToStack_MsgUnEquipedList_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DEquipRsp)o).MsgUnEquipedList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The incoming list replaces the field's previous value, and a null v leaves the field
        /// null.
        /// </summary>
        static void set_MsgUnEquipedList_2(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DEquipRsp)o).MsgUnEquipedList = (System.Collections.Generic.List<Server.Data.MsgFashion3DItem>)v;
        }

        /// <summary>
        /// Follows the MsgF3d path, with CheckCLRTypes run against the closed
        /// List&lt;MsgFashion3DItem&gt; type before the cast.
        /// </summary>
        static StackObject* AssignFromStack_MsgUnEquipedList_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<Server.Data.MsgFashion3DItem> @MsgUnEquipedList = (System.Collections.Generic.List<Server.Data.MsgFashion3DItem>)typeof(System.Collections.Generic.List<Server.Data.MsgFashion3DItem>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.MsgFashion3DEquipRsp)o).MsgUnEquipedList = MsgUnEquipedList;
            return ptr_of_this_method;
        }



        static object get_MsgSlotTypeInfo_3(ref object o)
        {
            return ((Server.Data.MsgFashion3DEquipRsp)o).MsgSlotTypeInfo;
        }

        /// <summary>
        /// Pushes the slot-type info object through __mStack like the other reference fields.
        /// </summary>
        static StackObject* CopyToStack_MsgSlotTypeInfo_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DEquipRsp)o).MsgSlotTypeInfo;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_MsgSlotTypeInfo_3(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DEquipRsp)o).MsgSlotTypeInfo = (Server.Data.MsgFashion3DPropSlotTypeInfo)v;
        }

        /// <summary>
        /// Converts the slot with ToObject and checks it against MsgFashion3DPropSlotTypeInfo
        /// before storing it in the field.
        /// </summary>
        static StackObject* AssignFromStack_MsgSlotTypeInfo_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            Server.Data.MsgFashion3DPropSlotTypeInfo @MsgSlotTypeInfo = (Server.Data.MsgFashion3DPropSlotTypeInfo)typeof(Server.Data.MsgFashion3DPropSlotTypeInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.MsgFashion3DEquipRsp)o).MsgSlotTypeInfo = MsgSlotTypeInfo;
            return ptr_of_this_method;
        }



        static object get_EquipType_4(ref object o)
        {
            return ((Server.Data.MsgFashion3DEquipRsp)o).EquipType;
        }

        /// <summary>
        /// Uses the same raw-int layout as OperCode, tagging the slot Integer and advancing one
        /// slot.
        /// </summary>
        static StackObject* CopyToStack_EquipType_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DEquipRsp)o).EquipType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_EquipType_4(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DEquipRsp)o).EquipType = (System.Int32)v;
        }

        /// <summary>
        /// Reads Value directly as an int without a tag check, in the same way as
        /// AssignFromStack_OperCode_0.
        /// </summary>
        static StackObject* AssignFromStack_EquipType_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @EquipType = ptr_of_this_method->Value;
            ((Server.Data.MsgFashion3DEquipRsp)o).EquipType = EquipType;
            return ptr_of_this_method;
        }


    }
}
