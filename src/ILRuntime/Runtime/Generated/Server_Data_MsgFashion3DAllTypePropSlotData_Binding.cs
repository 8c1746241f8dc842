/*
 * Exposes the SlotTypeDatas field of Server.Data.MsgFashion3DAllTypePropSlotData to the ILRuntime
 * interpreter. Register finds the field by name and gives the AppDomain four delegates: a getter
 * and setter that work on boxed objects, and a pair that move the value directly between the field
 * and an interpreter stack slot. Every delegate casts its target o to the message type, so o must
 * be an instance of it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_MsgFashion3DAllTypePropSlotData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // These flags limit GetField to public fields declared on this type itself, whether
            // static or instance, so an inherited field would not be found.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.MsgFashion3DAllTypePropSlotData);
            field = type.GetField("SlotTypeDatas", flag);
            app.RegisterCLRFieldGetter(field, get_SlotTypeDatas_0);
            app.RegisterCLRFieldSetter(field, set_SlotTypeDatas_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_SlotTypeDatas_0, AssignFromStack_SlotTypeDatas_0);


        }



        static object get_SlotTypeDatas_0(ref object o)
        {
            return ((global::Server.Data.MsgFashion3DAllTypePropSlotData)o).SlotTypeDatas;
        }

        /// <summary>
        /// The dictionary is a reference, so it goes through PushObject with __mStack rather than
        /// being written into the slot's Value the way an int would be.
        /// </summary>
        static StackObject* CopyToStack_SlotTypeDatas_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3DAllTypePropSlotData)o).SlotTypeDatas;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_SlotTypeDatas_0(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3DAllTypePropSlotData)o).SlotTypeDatas = (System.Collections.Generic.Dictionary<System.Int32, global::Server.Data.MsgFashion3DPropSlotTypeInfo>)v;
        }

        static StackObject* AssignFromStack_SlotTypeDatas_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject reads the object that the slot holds, and CheckCLRTypes fits it to the
            // dictionary type before the cast, which throws if the value is some other type. The
            // same slot pointer is returned, so nothing is popped here.
            var @SlotTypeDatas = (System.Collections.Generic.Dictionary<System.Int32, global::Server.Data.MsgFashion3DPropSlotTypeInfo>)typeof(System.Collections.Generic.Dictionary<System.Int32, global::Server.Data.MsgFashion3DPropSlotTypeInfo>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::Server.Data.MsgFashion3DAllTypePropSlotData)o).SlotTypeDatas = @SlotTypeDatas;
            return ptr_of_this_method;
        }


    }

    
}
