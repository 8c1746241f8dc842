/*
 * Lets ILRuntime's interpreter read and write the public fields of Server.Data.MsgFashion3DItem
 * and construct it without going through reflection at run time. Register looks up each field once
 * and hands the interpreter two routes per field: a getter/setter pair that trades boxed objects,
 * and a CopyToStack/AssignFromStack pair that works directly on interpreter stack slots. Eight int
 * fields use the raw slot route; the long TimeEndTick and the List<int> UnLockColors go through
 * object conversion instead. Register must run before interpreted code touches these fields or
 * calls the parameterless constructor, because the redirection for that constructor is also
 * installed there.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_MsgFashion3DItem_Binding
    {
        /// <summary>
        /// Each field is fetched by name and its four helpers are registered together; the numeric
        /// suffix on a helper (EquipState_0 through UnLockColors_9) only pairs it with its field
        /// and carries no other meaning.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on MsgFashion3DItem itself, so a
            // field inherited from a base type would not be found by these GetField calls.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.MsgFashion3DItem);

            // The getter and setter are used where the interpreter needs the value as a boxed
            // object; the field binding pair is the stack-slot path that avoids boxing.
            field = type.GetField("EquipState", flag);
            app.RegisterCLRFieldGetter(field, get_EquipState_0);
            app.RegisterCLRFieldSetter(field, set_EquipState_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_EquipState_0, AssignFromStack_EquipState_0);
            field = type.GetField("FashionId", flag);
            app.RegisterCLRFieldGetter(field, get_FashionId_1);
            app.RegisterCLRFieldSetter(field, set_FashionId_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_FashionId_1, AssignFromStack_FashionId_1);
            field = type.GetField("AwakeState", flag);
            app.RegisterCLRFieldGetter(field, get_AwakeState_2);
            app.RegisterCLRFieldSetter(field, set_AwakeState_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_AwakeState_2, AssignFromStack_AwakeState_2);
            field = type.GetField("UseAwakeState", flag);
            app.RegisterCLRFieldGetter(field, get_UseAwakeState_3);
            app.RegisterCLRFieldSetter(field, set_UseAwakeState_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_UseAwakeState_3, AssignFromStack_UseAwakeState_3);
            field = type.GetField("PrimaryColorId", flag);
            app.RegisterCLRFieldGetter(field, get_PrimaryColorId_4);
            app.RegisterCLRFieldSetter(field, set_PrimaryColorId_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_PrimaryColorId_4, AssignFromStack_PrimaryColorId_4);
            field = type.GetField("SecondColorId", flag);
            app.RegisterCLRFieldGetter(field, get_SecondColorId_5);
            app.RegisterCLRFieldSetter(field, set_SecondColorId_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_SecondColorId_5, AssignFromStack_SecondColorId_5);
            // TimeEndTick registers helpers defined at the end of the class; they push and read a
            // long through object conversion rather than the single int slot the other fields use.
            field = type.GetField("TimeEndTick", flag);
            app.RegisterCLRFieldGetter(field, get_TimeEndTick_6);
            app.RegisterCLRFieldSetter(field, set_TimeEndTick_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_TimeEndTick_6, AssignFromStack_TimeEndTick_6);
            field = type.GetField("StarCount", flag);
            app.RegisterCLRFieldGetter(field, get_StarCount_7);
            app.RegisterCLRFieldSetter(field, set_StarCount_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_StarCount_7, AssignFromStack_StarCount_7);
            field = type.GetField("Meili", flag);
            app.RegisterCLRFieldGetter(field, get_Meili_8);
            app.RegisterCLRFieldSetter(field, set_Meili_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_Meili_8, AssignFromStack_Meili_8);
            // UnLockColors holds a reference type, so its stack helpers pass the list through the
            // managed stack instead of writing a numeric slot.
            field = type.GetField("UnLockColors", flag);
            app.RegisterCLRFieldGetter(field, get_UnLockColors_9);
            app.RegisterCLRFieldSetter(field, set_UnLockColors_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_UnLockColors_9, AssignFromStack_UnLockColors_9);

            // An empty argument list selects the parameterless constructor, and the redirection
            // makes `new MsgFashion3DItem()` in interpreted code run Ctor_0.
            args = new Type[] { };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        /// <summary>
        /// The int is boxed on return; the cast throws InvalidCastException if o holds anything
        /// other than a MsgFashion3DItem.
        /// </summary>
        static object get_EquipState_0(ref object o)
        {
            return ((Server.Data.MsgFashion3DItem)o).EquipState;
        }

        /// <summary>
        /// Writes an Integer tag and the value into the slot at __ret and returns the next slot,
        /// which is where the interpreter continues. Example: EquipState 3 leaves {Integer, 3} at
        /// __ret and returns __ret + 1.
        /// </summary>
        static unsafe StackObject* CopyToStack_EquipState_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DItem)o).EquipState;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast needs v to be a boxed Int32 exactly: a boxed long or short throws
        /// InvalidCastException and null throws NullReferenceException. Assigning a field through
        /// the cast compiles only because MsgFashion3DItem is a reference type, so the write lands
        /// on the caller's instance.
        /// </summary>
        static void set_EquipState_0(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DItem)o).EquipState = (System.Int32)v;
        }

        /// <summary>
        /// Takes the slot's Value without checking its ObjectType tag, so the caller must have
        /// placed an int there; the same pointer is returned, leaving the slot in place.
        /// </summary>
        static unsafe StackObject* AssignFromStack_EquipState_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @EquipState = ptr_of_this_method->Value;
            ((Server.Data.MsgFashion3DItem)o).EquipState = EquipState;
            return ptr_of_this_method;
        }

        /// <summary>
        /// FashionId follows the same int pattern as EquipState: boxed getter, Integer-tagged slot
        /// write, exact Int32 unboxing on set and untagged slot read on assign.
        /// </summary>
        static object get_FashionId_1(ref object o)
        {
            return ((Server.Data.MsgFashion3DItem)o).FashionId;
        }

        static unsafe StackObject* CopyToStack_FashionId_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DItem)o).FashionId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_FashionId_1(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DItem)o).FashionId = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_FashionId_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @FashionId = ptr_of_this_method->Value;
            ((Server.Data.MsgFashion3DItem)o).FashionId = FashionId;
            return ptr_of_this_method;
        }

        /// <summary>
        /// AwakeState repeats the int pattern; its setter also rejects any boxed type other than
        /// Int32.
        /// </summary>
        static object get_AwakeState_2(ref object o)
        {
            return ((Server.Data.MsgFashion3DItem)o).AwakeState;
        }

        static unsafe StackObject* CopyToStack_AwakeState_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DItem)o).AwakeState;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_AwakeState_2(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DItem)o).AwakeState = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_AwakeState_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @AwakeState = ptr_of_this_method->Value;
            ((Server.Data.MsgFashion3DItem)o).AwakeState = AwakeState;
            return ptr_of_this_method;
        }

        /// <summary>
        /// UseAwakeState is another int field bound the same way as EquipState.
        /// </summary>
        static object get_UseAwakeState_3(ref object o)
        {
            return ((Server.Data.MsgFashion3DItem)o).UseAwakeState;
        }

        static unsafe StackObject* CopyToStack_UseAwakeState_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DItem)o).UseAwakeState;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_UseAwakeState_3(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DItem)o).UseAwakeState = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_UseAwakeState_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @UseAwakeState = ptr_of_this_method->Value;
            ((Server.Data.MsgFashion3DItem)o).UseAwakeState = UseAwakeState;
            return ptr_of_this_method;
        }

        /// <summary>
        /// PrimaryColorId and SecondColorId below use the same int helpers, differing only in the
        /// field they touch.
        /// </summary>
        static object get_PrimaryColorId_4(ref object o)
        {
            return ((Server.Data.MsgFashion3DItem)o).PrimaryColorId;
        }

        static unsafe StackObject* CopyToStack_PrimaryColorId_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DItem)o).PrimaryColorId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_PrimaryColorId_4(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DItem)o).PrimaryColorId = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_PrimaryColorId_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @PrimaryColorId = ptr_of_this_method->Value;
            ((Server.Data.MsgFashion3DItem)o).PrimaryColorId = PrimaryColorId;
            return ptr_of_this_method;
        }

        static object get_SecondColorId_5(ref object o)
        {
            return ((Server.Data.MsgFashion3DItem)o).SecondColorId;
        }

        static unsafe StackObject* CopyToStack_SecondColorId_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DItem)o).SecondColorId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_SecondColorId_5(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DItem)o).SecondColorId = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_SecondColorId_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @SecondColorId = ptr_of_this_method->Value;
            ((Server.Data.MsgFashion3DItem)o).SecondColorId = SecondColorId;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the 64-bit TimeEndTick; the setter that follows needs a boxed Int64, so a boxed
        /// Int32 such as 5 throws InvalidCastException instead of widening.
        /// </summary>
        static object get_TimeEndTick_6(ref object o)
        {
            return ((Server.Data.MsgFashion3DItem)o).TimeEndTick;
        }

        static void set_TimeEndTick_6(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DItem)o).TimeEndTick = (System.Int64)v;
        }

        /// <summary>
        /// StarCount and Meili return to the plain int pattern with Integer-tagged slots.
        /// </summary>
        static object get_StarCount_7(ref object o)
        {
            return ((Server.Data.MsgFashion3DItem)o).StarCount;
        }

        static unsafe StackObject* CopyToStack_StarCount_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DItem)o).StarCount;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_StarCount_7(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DItem)o).StarCount = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_StarCount_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @StarCount = ptr_of_this_method->Value;
            ((Server.Data.MsgFashion3DItem)o).StarCount = StarCount;
            return ptr_of_this_method;
        }

        static object get_Meili_8(ref object o)
        {
            return ((Server.Data.MsgFashion3DItem)o).Meili;
        }

        static unsafe StackObject* CopyToStack_Meili_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DItem)o).Meili;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Meili_8(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DItem)o).Meili = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_Meili_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Meili = ptr_of_this_method->Value;
            ((Server.Data.MsgFashion3DItem)o).Meili = Meili;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the list reference itself, so changes the caller makes to it are visible through
        /// the field.
        /// </summary>
        static object get_UnLockColors_9(ref object o)
        {
            return ((Server.Data.MsgFashion3DItem)o).UnLockColors;
        }

        /// <summary>
        /// StackObject is handled through pointers, so it cannot hold a managed reference;
        /// PushObject takes __mStack so the list can be kept on the managed stack alongside the
        /// slot.
        /// </summary>
        static unsafe StackObject* CopyToStack_UnLockColors_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DItem)o).UnLockColors;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v is accepted and clears the field; any object that is not a List&lt;int&gt;
        /// throws InvalidCastException.
        /// </summary>
        static void set_UnLockColors_9(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DItem)o).UnLockColors = (System.Collections.Generic.List<System.Int32>)v;
        }

        /// <summary>
        /// ToObject rebuilds the slot's content as an object using the domain and managed stack,
        /// and CheckCLRTypes adjusts it for the List&lt;int&gt; type before the cast.
        /// </summary>
        static unsafe StackObject* AssignFromStack_UnLockColors_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> @UnLockColors = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.MsgFashion3DItem)o).UnLockColors = UnLockColors;
            return ptr_of_this_method;
        }


        /// <summary>
        /// The constructor takes no arguments, so Minus(__esp, 0) is __esp itself and the new
        /// object is pushed where arguments would have started; isNewObj is not consulted.
        /// </summary>
        static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new Server.Data.MsgFashion3DItem();
            return ILIntepreter.PushObject(ptr_of_this_method, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The long goes through PushObject instead of the direct Integer-tag write used for the
        /// int fields.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_TimeEndTick_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3DItem)o).TimeEndTick;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The slot is converted to an object, adjusted by CheckCLRTypes for long and unboxed; the
        /// returned pointer is the one passed in, as in the int helpers.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_TimeEndTick_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @TimeEndTick = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MsgFashion3DItem)o).TimeEndTick = @TimeEndTick;
            return ptr_of_this_method;
        }
    }
}
