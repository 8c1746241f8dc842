/*
 * Lets the interpreter reach the native type Server.Data.FuBenData through direct calls instead of
 * reflection when a member is accessed. Register looks each public field up once. It hands the
 * runtime four delegates per field: a boxed getter and setter that work on object values, and a
 * stack pair that copies the field into or out of an interpreter StackObject slot. Six fields are
 * int and Level is a byte, but all seven travel on the stack as ObjectTypes.Integer. The
 * parameterless constructor is redirected to Ctor_0, which builds the object natively and pushes
 * it onto the interpreter stack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_FuBenData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookups to members declared on FuBenData itself, so a field
            // inherited from a base class would not be found by these GetField calls.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.Static;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.FuBenData);

            // The single field variable is reused for every member. Each GetField must therefore
            // come directly before the three registrations that use it; moving a registration
            // would attach its delegate to a different field.
            field = type.GetField("Level", flag);
            app.RegisterCLRFieldGetter(field, get_Level_0);
            app.RegisterCLRFieldSetter(field, set_Level_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Level_0, AssignFromStack_Level_0);
            field = type.GetField("EnterNum", flag);
            app.RegisterCLRFieldGetter(field, get_EnterNum_1);
            app.RegisterCLRFieldSetter(field, set_EnterNum_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_EnterNum_1, AssignFromStack_EnterNum_1);
            field = type.GetField("FinishNum", flag);
            app.RegisterCLRFieldGetter(field, get_FinishNum_2);
            app.RegisterCLRFieldSetter(field, set_FinishNum_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_FinishNum_2, AssignFromStack_FinishNum_2);
            field = type.GetField("TimesID", flag);
            app.RegisterCLRFieldGetter(field, get_TimesID_3);
            app.RegisterCLRFieldSetter(field, set_TimesID_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_TimesID_3, AssignFromStack_TimesID_3);
            field = type.GetField("SPassRec", flag);
            app.RegisterCLRFieldGetter(field, get_SPassRec_4);
            app.RegisterCLRFieldSetter(field, set_SPassRec_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_SPassRec_4, AssignFromStack_SPassRec_4);
            field = type.GetField("AddNum", flag);
            app.RegisterCLRFieldGetter(field, get_AddNum_5);
            app.RegisterCLRFieldSetter(field, set_AddNum_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_AddNum_5, AssignFromStack_AddNum_5);
            field = type.GetField("ChangeDaySysNum", flag);
            app.RegisterCLRFieldGetter(field, get_ChangeDaySysNum_6);
            app.RegisterCLRFieldSetter(field, set_ChangeDaySysNum_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_ChangeDaySysNum_6, AssignFromStack_ChangeDaySysNum_6);

            // An empty argument array makes GetConstructor match only the parameterless
            // constructor.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        /// <summary>
        /// Boxed getter: casts the receiver to FuBenData and returns the byte boxed as object.
        /// </summary>
        static object get_Level_0(ref object o)
        {
            return ((global::Server.Data.FuBenData)o).Level;
        }
        /// <summary>
        /// Stack getter: writes the byte, widened to int, into the slot at __ret tagged Integer. It
        /// returns the next free slot, so exactly one slot is consumed; Level 5 leaves Value 5 and
        /// the result is __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_Level_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.FuBenData)o).Level;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The unboxing cast needs v to be a boxed byte exactly; a boxed int holding the same
        /// number throws InvalidCastException.
        /// </summary>
        static void set_Level_0(ref object o, object v)
        {
            ((global::Server.Data.FuBenData)o).Level = (System.Byte)v;
        }
        /// <summary>
        /// Stack setter: reads the value from the slot at ptr_of_this_method and returns that same
        /// pointer without advancing it.
        /// </summary>
        static StackObject* AssignFromStack_Level_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The narrowing cast runs in the default unchecked context and keeps the low eight
            // bits, so a stack value of 300 stores 44 and -1 stores 255.
            System.Byte @Level = (byte)ptr_of_this_method->Value;
            ((global::Server.Data.FuBenData)o).Level = @Level;
            return ptr_of_this_method;
        }
        static object get_EnterNum_1(ref object o)
        {
            return ((global::Server.Data.FuBenData)o).EnterNum;
        }
        /// <summary>
        /// Same pattern as the Level pair, but the int is copied into Value unchanged, so no
        /// widening or narrowing happens in either direction.
        /// </summary>
        static StackObject* CopyToStack_EnterNum_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.FuBenData)o).EnterNum;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed Int32; any other boxed numeric type fails the unboxing cast.
        /// </summary>
        static void set_EnterNum_1(ref object o, object v)
        {
            ((global::Server.Data.FuBenData)o).EnterNum = (System.Int32)v;
        }
        static StackObject* AssignFromStack_EnterNum_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's Value is already an int, so it is assigned directly with no range loss.
            System.Int32 @EnterNum = ptr_of_this_method->Value;
            ((global::Server.Data.FuBenData)o).EnterNum = @EnterNum;
            return ptr_of_this_method;
        }
        static object get_FinishNum_2(ref object o)
        {
            return ((global::Server.Data.FuBenData)o).FinishNum;
        }
        /// <summary>
        /// Same int pattern as EnterNum: one slot tagged Integer is written and the next slot is
        /// returned.
        /// </summary>
        static StackObject* CopyToStack_FinishNum_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.FuBenData)o).FinishNum;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_FinishNum_2(ref object o, object v)
        {
            ((global::Server.Data.FuBenData)o).FinishNum = (System.Int32)v;
        }
        /// <summary>
        /// Assigns the slot's int as is and returns the unchanged pointer, as in the other setters.
        /// </summary>
        static StackObject* AssignFromStack_FinishNum_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @FinishNum = ptr_of_this_method->Value;
            ((global::Server.Data.FuBenData)o).FinishNum = @FinishNum;
            return ptr_of_this_method;
        }
        static object get_TimesID_3(ref object o)
        {
            return ((global::Server.Data.FuBenData)o).TimesID;
        }
        /// <summary>
        /// TimesID follows the same int pattern, copied verbatim into the slot's Value.
        /// </summary>
        static StackObject* CopyToStack_TimesID_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.FuBenData)o).TimesID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_TimesID_3(ref object o, object v)
        {
            ((global::Server.Data.FuBenData)o).TimesID = (System.Int32)v;
        }
        /// <summary>
        /// The int is read from the slot and stored without conversion.
        /// </summary>
        static StackObject* AssignFromStack_TimesID_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @TimesID = ptr_of_this_method->Value;
            ((global::Server.Data.FuBenData)o).TimesID = @TimesID;
            return ptr_of_this_method;
        }
        static object get_SPassRec_4(ref object o)
        {
            return ((global::Server.Data.FuBenData)o).SPassRec;
        }
        /// <summary>
        /// SPassRec is an int and goes onto the stack unchanged as Integer.
        /// </summary>
        static StackObject* CopyToStack_SPassRec_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.FuBenData)o).SPassRec;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_SPassRec_4(ref object o, object v)
        {
            ((global::Server.Data.FuBenData)o).SPassRec = (System.Int32)v;
        }
        /// <summary>
        /// Stores the slot's int directly; like every stack setter here, it returns
        /// ptr_of_this_method rather than the next slot.
        /// </summary>
        static StackObject* AssignFromStack_SPassRec_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @SPassRec = ptr_of_this_method->Value;
            ((global::Server.Data.FuBenData)o).SPassRec = @SPassRec;
            return ptr_of_this_method;
        }
        static object get_AddNum_5(ref object o)
        {
            return ((global::Server.Data.FuBenData)o).AddNum;
        }
        /// <summary>
        /// AddNum uses the same one-slot Integer copy as the other int fields.
        /// </summary>
        static StackObject* CopyToStack_AddNum_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.FuBenData)o).AddNum;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_AddNum_5(ref object o, object v)
        {
            ((global::Server.Data.FuBenData)o).AddNum = (System.Int32)v;
        }
        /// <summary>
        /// Copies the slot's int straight into AddNum.
        /// </summary>
        static StackObject* AssignFromStack_AddNum_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @AddNum = ptr_of_this_method->Value;
            ((global::Server.Data.FuBenData)o).AddNum = @AddNum;
            return ptr_of_this_method;
        }
        static object get_ChangeDaySysNum_6(ref object o)
        {
            return ((global::Server.Data.FuBenData)o).ChangeDaySysNum;
        }
        /// <summary>
        /// ChangeDaySysNum is pushed as an Integer slot like the other int fields.
        /// </summary>
        static StackObject* CopyToStack_ChangeDaySysNum_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.FuBenData)o).ChangeDaySysNum;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_ChangeDaySysNum_6(ref object o, object v)
        {
            ((global::Server.Data.FuBenData)o).ChangeDaySysNum = (System.Int32)v;
        }
        /// <summary>
        /// Last of the stack setters: assigns the int and returns the same pointer.
        /// </summary>
        static StackObject* AssignFromStack_ChangeDaySysNum_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ChangeDaySysNum = ptr_of_this_method->Value;
            ((global::Server.Data.FuBenData)o).ChangeDaySysNum = @ChangeDaySysNum;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Constructor redirection. With no arguments, Minus(__esp, 0) makes the result slot the
        /// current top of the stack. The new object is placed there through PushObject and
        /// __mStack, and the returned pointer is the slot after it.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.FuBenData();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
