/*
 * Lets interpreted ILRuntime code read and write the host Server.Data.RoleData members numbered 32
 * to 54 in the helper names, using static helpers instead of reflection. Every helper casts its
 * object argument to RoleData, so any other object throws InvalidCastException. The get_ and set_
 * pairs move values as boxed objects. The CopyToStack_ and AssignFromStack_ helpers move them
 * between the member and an interpreter StackObject slot. Int and byte members travel inline in
 * the slot's Value, while reference-typed members are handed to ILIntepreter.PushObject along with
 * the managed object list __mStack.
 */
using System;
using System.Collections.Generic;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_RoleData_Binding
    {
        /// <summary>
        /// Stores the string found in the interpreter slot at ptr_of_this_method into headIconURL.
        /// The slot is first resolved to a CLR object, then passed through CheckCLRTypes for the
        /// string type before the cast.
        /// </summary>
        static unsafe StackObject* AssignFromStack_headIconURL_32(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // StackObject.ToObject needs both the AppDomain and __mStack, because a slot that
            // holds an object refers into the managed list rather than carrying the object inline.
            string @value = (string)typeof(string).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).headIconURL = value;
            // Returns the pointer it was given rather than the next slot, so the caller decides
            // how the stack moves after the argument is consumed.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter. The Int32 comes back as a new boxed value, which a caller must unbox as
        /// int; unboxing it as long throws.
        /// </summary>
        static private object get_FightTitleID_33(ref object o)
        {
            return ((global::Server.Data.RoleData)o).FightTitleID;
        }

        /// <summary>
        /// Writes FightTitleID inline into the slot at __ret without touching __mStack. It then
        /// returns __ret + 1, so the caller's stack top moves past exactly one slot.
        /// </summary>
        static unsafe StackObject* CopyToStack_FightTitleID_33(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).FightTitleID;
            // The tag is set together with Value, because whoever reads the slot uses ObjectType
            // to decide how to interpret Value.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing needs v to be a boxed Int32 exactly. A boxed long or short throws
        /// InvalidCastException even when the number would fit.
        /// </summary>
        static private void set_FightTitleID_33(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).FightTitleID = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_FightTitleID_33(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Takes the slot's Value as the int directly, with no check of ObjectType and no
            // conversion from other slot kinds.
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData)o).FightTitleID = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the list held in WingZhuLingDataList as object. Being a reference, it needs no
        /// boxing and is null when the member is unset.
        /// </summary>
        static private object get_WingZhuLingDataList_34(ref object o)
        {
            return ((global::Server.Data.RoleData)o).WingZhuLingDataList;
        }

        /// <summary>
        /// A list cannot be stored inline in a slot, so it goes through PushObject with __mStack.
        /// The pointer that call returns becomes the new stack top.
        /// </summary>
        static unsafe StackObject* CopyToStack_WingZhuLingDataList_34(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).WingZhuLingDataList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v passes the cast and clears the member. An object that is not a
        /// List&lt;WingZhuLingData&gt; throws InvalidCastException.
        /// </summary>
        static private void set_WingZhuLingDataList_34(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).WingZhuLingDataList = (System.Collections.Generic.List<global::Server.Data.WingZhuLingData>)v;
        }

        static unsafe StackObject* AssignFromStack_WingZhuLingDataList_34(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Resolves the slot to an object, runs it through CheckCLRTypes for the exact generic
            // list type, then casts and stores it.
            System.Collections.Generic.List<global::Server.Data.WingZhuLingData> @value = (System.Collections.Generic.List<global::Server.Data.WingZhuLingData>)typeof(System.Collections.Generic.List<global::Server.Data.WingZhuLingData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).WingZhuLingDataList = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the ZMKaoHuoBoxData reference from zhanMengKaoHuoBox, boxed only in the sense of
        /// being typed as object.
        /// </summary>
        static private object get_zhanMengKaoHuoBox_35(ref object o)
        {
            return ((global::Server.Data.RoleData)o).zhanMengKaoHuoBox;
        }

        static unsafe StackObject* CopyToStack_zhanMengKaoHuoBox_35(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).zhanMengKaoHuoBox;
            // Like the lists, the box data object is handed to PushObject instead of being written
            // into Value.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v must be a ZMKaoHuoBoxData or null; anything else throws at the cast.
        /// </summary>
        static private void set_zhanMengKaoHuoBox_35(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).zhanMengKaoHuoBox = (global::Server.Data.ZMKaoHuoBoxData)v;
        }

        static unsafe StackObject* AssignFromStack_zhanMengKaoHuoBox_35(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // A slot resolving to an object of another type fails at the final cast, after
            // CheckCLRTypes has run.
            global::Server.Data.ZMKaoHuoBoxData @value = (global::Server.Data.ZMKaoHuoBoxData)typeof(global::Server.Data.ZMKaoHuoBoxData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).zhanMengKaoHuoBox = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the HotfixGameBytes array typed as object. Arrays are reference types, so unlike
        /// the int getters there is no boxing here.
        /// </summary>
        static private object get_HotfixGameBytes_36(ref object o)
        {
            return ((global::Server.Data.RoleData)o).HotfixGameBytes;
        }

        static unsafe StackObject* CopyToStack_HotfixGameBytes_36(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).HotfixGameBytes;
            // The whole array is pushed as one object through PushObject, not element by element.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Accepts only a byte[] or null.
        /// </summary>
        static private void set_HotfixGameBytes_36(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).HotfixGameBytes = (System.Byte[])v;
        }

        static unsafe StackObject* AssignFromStack_HotfixGameBytes_36(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot object is checked against byte[] via CheckCLRTypes before the cast and
            // assignment.
            System.Byte[] @value = (System.Byte[])typeof(System.Byte[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).HotfixGameBytes = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the Int64 LifeV. The result has to be unboxed as long, not int.
        /// </summary>
        static private object get_LifeV_37(ref object o)
        {
            return ((global::Server.Data.RoleData)o).LifeV;
        }

        /// <summary>
        /// Requires a boxed Int64. Passing (object)5, which is a boxed Int32, throws
        /// InvalidCastException, so an int must be widened to long before boxing.
        /// </summary>
        static private void set_LifeV_37(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).LifeV = (System.Int64)v;
        }

        /// <summary>
        /// Boxed getter for the Int32 PosX.
        /// </summary>
        static private object get_PosX_38(ref object o)
        {
            return ((global::Server.Data.RoleData)o).PosX;
        }

        /// <summary>
        /// Example: with PosX equal to 128, the slot gets ObjectType Integer and Value 128, and the
        /// returned pointer is one slot above __ret.
        /// </summary>
        static unsafe StackObject* CopyToStack_PosX_38(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).PosX;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32; a boxed float coordinate throws.
        /// </summary>
        static private void set_PosX_38(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).PosX = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_PosX_38(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the coordinate straight from Value, the same way the other Int32 assign
            // helpers do.
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData)o).PosX = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the Int32 PosY.
        /// </summary>
        static private object get_PosY_39(ref object o)
        {
            return ((global::Server.Data.RoleData)o).PosY;
        }

        static unsafe StackObject* CopyToStack_PosY_39(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // PosY is written inline with the Integer tag; __mStack is not used.
            var result_of_this_method = ((global::Server.Data.RoleData)o).PosY;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Same unboxing rule as PosX: only a boxed Int32 is accepted.
        /// </summary>
        static private void set_PosY_39(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).PosY = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_PosY_39(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is taken as the int with no range check, so any Int32, including negatives, is
            // stored.
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData)o).PosY = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the Int32 RoleDirection.
        /// </summary>
        static private object get_RoleDirection_40(ref object o)
        {
            return ((global::Server.Data.RoleData)o).RoleDirection;
        }

        static unsafe StackObject* CopyToStack_RoleDirection_40(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Fills the slot at __ret and advances by one, like the other inline Int32 members.
            var result_of_this_method = ((global::Server.Data.RoleData)o).RoleDirection;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Throws unless v is a boxed Int32.
        /// </summary>
        static private void set_RoleDirection_40(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).RoleDirection = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_RoleDirection_40(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The direction is stored as read, with no clamping to any range.
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData)o).RoleDirection = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the List&lt;int&gt; in AoYiNotifyID as object.
        /// </summary>
        static private object get_AoYiNotifyID_41(ref object o)
        {
            return ((global::Server.Data.RoleData)o).AoYiNotifyID;
        }

        static unsafe StackObject* CopyToStack_AoYiNotifyID_41(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).AoYiNotifyID;
            // Although the elements are ints, the list itself is a reference and goes through
            // PushObject.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v must be a List&lt;int&gt; or null; a List&lt;long&gt; or an int[] throws.
        /// </summary>
        static private void set_AoYiNotifyID_41(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).AoYiNotifyID = (System.Collections.Generic.List<System.Int32>)v;
        }

        static unsafe StackObject* AssignFromStack_AoYiNotifyID_41(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot object is checked against List<int> with CheckCLRTypes and then stored.
            System.Collections.Generic.List<System.Int32> @value = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).AoYiNotifyID = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the Double AttackSpeed.
        /// </summary>
        static private object get_AttackSpeed_42(ref object o)
        {
            return ((global::Server.Data.RoleData)o).AttackSpeed;
        }

        /// <summary>
        /// Needs a boxed Double. A boxed float or int throws InvalidCastException, so values must
        /// be converted to double before boxing.
        /// </summary>
        static private void set_AttackSpeed_42(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).AttackSpeed = (System.Double)v;
        }

        /// <summary>
        /// Boxed getter for the Byte CurrLayer; unbox it as byte, since unboxing it as int throws.
        /// </summary>
        static private object get_CurrLayer_43(ref object o)
        {
            return ((global::Server.Data.RoleData)o).CurrLayer;
        }

        /// <summary>
        /// The byte widens to int when it is assigned to Value. For example, CurrLayer 7 becomes an
        /// Integer slot with Value 7.
        /// </summary>
        static unsafe StackObject* CopyToStack_CurrLayer_43(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).CurrLayer;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Byte. (object)7 is a boxed Int32 and throws, so write (object)(byte)7.
        /// </summary>
        static private void set_CurrLayer_43(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).CurrLayer = (System.Byte)v;
        }

        static unsafe StackObject* AssignFromStack_CurrLayer_43(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The byte cast keeps only the low 8 bits when unchecked. A Value of 300 stores 44,
            // and -1 stores 255.
            System.Byte @value = (byte)ptr_of_this_method->Value;
            ((global::Server.Data.RoleData)o).CurrLayer = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the Int32 SafeRunState.
        /// </summary>
        static private object get_SafeRunState_44(ref object o)
        {
            return ((global::Server.Data.RoleData)o).SafeRunState;
        }

        static unsafe StackObject* CopyToStack_SafeRunState_44(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // SafeRunState is copied inline into the Integer slot, and the pointer after it is
            // returned.
            var result_of_this_method = ((global::Server.Data.RoleData)o).SafeRunState;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Only a boxed Int32 is accepted.
        /// </summary>
        static private void set_SafeRunState_44(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).SafeRunState = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_SafeRunState_44(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The state is stored exactly as held in Value, without validation.
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData)o).SafeRunState = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the Dictionary&lt;int, int&gt; in DicSinglePet_Combat as object.
        /// </summary>
        static private object get_DicSinglePet_Combat_45(ref object o)
        {
            return ((global::Server.Data.RoleData)o).DicSinglePet_Combat;
        }

        static unsafe StackObject* CopyToStack_DicSinglePet_Combat_45(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).DicSinglePet_Combat;
            // The dictionary is pushed as a single object through PushObject.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v must be exactly compatible with Dictionary&lt;int, int&gt;, or be null; a dictionary
        /// with other key or value types throws.
        /// </summary>
        static private void set_DicSinglePet_Combat_45(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).DicSinglePet_Combat = (System.Collections.Generic.Dictionary<System.Int32, System.Int32>)v;
        }

        static unsafe StackObject* AssignFromStack_DicSinglePet_Combat_45(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot object is resolved, passed through CheckCLRTypes for Dictionary<int, int>,
            // cast and stored.
            System.Collections.Generic.Dictionary<System.Int32, System.Int32> @value = (System.Collections.Generic.Dictionary<System.Int32, System.Int32>)typeof(System.Collections.Generic.Dictionary<System.Int32, System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).DicSinglePet_Combat = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the HefuStartDay string as object.
        /// </summary>
        static private object get_HefuStartDay_46(ref object o)
        {
            return ((global::Server.Data.RoleData)o).HefuStartDay;
        }

        static unsafe StackObject* CopyToStack_HefuStartDay_46(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).HefuStartDay;
            // Strings are references, so they go through PushObject rather than into Value.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v must be a string or null; other objects are not converted with ToString and throw
        /// instead.
        /// </summary>
        static private void set_HefuStartDay_46(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).HefuStartDay = (System.String)v;
        }

        static unsafe StackObject* AssignFromStack_HefuStartDay_46(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same conversion path as headIconURL: ToObject, then CheckCLRTypes, then the cast.
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).HefuStartDay = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the List&lt;TaskData&gt; in TaskDataList as object.
        /// </summary>
        static private object get_TaskDataList_47(ref object o)
        {
            return ((global::Server.Data.RoleData)o).TaskDataList;
        }

        static unsafe StackObject* CopyToStack_TaskDataList_47(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).TaskDataList;
            // The task list is pushed through PushObject and the advanced pointer is returned.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v must be a List&lt;TaskData&gt; or null.
        /// </summary>
        static private void set_TaskDataList_47(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).TaskDataList = (System.Collections.Generic.List<global::Server.Data.TaskData>)v;
        }

        static unsafe StackObject* AssignFromStack_TaskDataList_47(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The resolved slot object is checked against List<TaskData> before it is stored.
            System.Collections.Generic.List<global::Server.Data.TaskData> @value = (System.Collections.Generic.List<global::Server.Data.TaskData>)typeof(System.Collections.Generic.List<global::Server.Data.TaskData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).TaskDataList = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the ShengDunHotFixBytes array as object.
        /// </summary>
        static private object get_ShengDunHotFixBytes_48(ref object o)
        {
            return ((global::Server.Data.RoleData)o).ShengDunHotFixBytes;
        }

        static unsafe StackObject* CopyToStack_ShengDunHotFixBytes_48(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).ShengDunHotFixBytes;
            // Handled like HotfixGameBytes: the array goes through PushObject whole.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Accepts only a byte[] or null.
        /// </summary>
        static private void set_ShengDunHotFixBytes_48(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).ShengDunHotFixBytes = (System.Byte[])v;
        }

        static unsafe StackObject* AssignFromStack_ShengDunHotFixBytes_48(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot object is checked against byte[] and then assigned.
            System.Byte[] @value = (System.Byte[])typeof(System.Byte[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).ShengDunHotFixBytes = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the Fashion2DRoleData held in fashion2DData as object.
        /// </summary>
        static private object get_fashion2DData_49(ref object o)
        {
            return ((global::Server.Data.RoleData)o).fashion2DData;
        }

        static unsafe StackObject* CopyToStack_fashion2DData_49(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).fashion2DData;
            object obj_result_of_this_method = result_of_this_method;
            // When the stored value is a CrossBindingAdaptorType, meaning a host-side adaptor
            // wrapping an interpreted object, the wrapped ILInstance is pushed instead.
            // Interpreted code therefore gets back its own instance rather than the adaptor.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            // Ordinary CLR instances, and null, fail the adaptor test and are pushed as they are.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v must be a Fashion2DRoleData or null; an interpreted instance that is not wrapped in
        /// such an object throws here.
        /// </summary>
        static private void set_fashion2DData_49(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).fashion2DData = (global::Server.Data.Fashion2DRoleData)v;
        }

        static unsafe StackObject* AssignFromStack_fashion2DData_49(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // No ILInstance unwrapping is written on this side. The slot object goes through
            // CheckCLRTypes and then the Fashion2DRoleData cast.
            global::Server.Data.Fashion2DRoleData @value = (global::Server.Data.Fashion2DRoleData)typeof(global::Server.Data.Fashion2DRoleData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).fashion2DData = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the MainQuickBarKeys string as object.
        /// </summary>
        static private object get_MainQuickBarKeys_50(ref object o)
        {
            return ((global::Server.Data.RoleData)o).MainQuickBarKeys;
        }

        static unsafe StackObject* CopyToStack_MainQuickBarKeys_50(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).MainQuickBarKeys;
            // The string is pushed through PushObject, like the other string members.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v must be a string or null.
        /// </summary>
        static private void set_MainQuickBarKeys_50(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).MainQuickBarKeys = (System.String)v;
        }

        static unsafe StackObject* AssignFromStack_MainQuickBarKeys_50(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is resolved to an object and cast to string after CheckCLRTypes.
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).MainQuickBarKeys = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the Int32 VIPLevel.
        /// </summary>
        static private object get_VIPLevel_51(ref object o)
        {
            return ((global::Server.Data.RoleData)o).VIPLevel;
        }

        static unsafe StackObject* CopyToStack_VIPLevel_51(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // VIPLevel is written inline as an Integer slot, using one slot.
            var result_of_this_method = ((global::Server.Data.RoleData)o).VIPLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Only a boxed Int32 is accepted.
        /// </summary>
        static private void set_VIPLevel_51(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).VIPLevel = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_VIPLevel_51(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The level is stored as read, with no range check.
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData)o).VIPLevel = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the Dictionary&lt;int, long&gt; in Moneys as object.
        /// </summary>
        static private object get_Moneys_52(ref object o)
        {
            return ((global::Server.Data.RoleData)o).Moneys;
        }

        static unsafe StackObject* CopyToStack_Moneys_52(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).Moneys;
            // Pushed as one object through PushObject.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v must be a Dictionary&lt;int, long&gt; or null; a Dictionary&lt;int, int&gt; throws.
        /// </summary>
        static private void set_Moneys_52(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).Moneys = (System.Collections.Generic.Dictionary<System.Int32, System.Int64>)v;
        }

        static unsafe StackObject* AssignFromStack_Moneys_52(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Resolves the slot, checks it against Dictionary<int, long> via CheckCLRTypes, then
            // stores it.
            System.Collections.Generic.Dictionary<System.Int32, System.Int64> @value = (System.Collections.Generic.Dictionary<System.Int32, System.Int64>)typeof(System.Collections.Generic.Dictionary<System.Int32, System.Int64>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).Moneys = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the Int32 PotentialLevel.
        /// </summary>
        static private object get_PotentialLevel_53(ref object o)
        {
            return ((global::Server.Data.RoleData)o).PotentialLevel;
        }

        static unsafe StackObject* CopyToStack_PotentialLevel_53(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Copied inline like the other Int32 members; __mStack is untouched.
            var result_of_this_method = ((global::Server.Data.RoleData)o).PotentialLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Throws unless v is a boxed Int32.
        /// </summary>
        static private void set_PotentialLevel_53(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).PotentialLevel = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_PotentialLevel_53(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is taken directly as the level.
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData)o).PotentialLevel = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the Int32 AchievementPoint.
        /// </summary>
        static private object get_AchievementPoint_54(ref object o)
        {
            return ((global::Server.Data.RoleData)o).AchievementPoint;
        }

        /// <summary>
        /// Example: 1500 points produce an Integer slot with Value 1500, and the returned pointer
        /// is __ret + 1.
        /// </summary>
        static unsafe StackObject* CopyToStack_AchievementPoint_54(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).AchievementPoint;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Needs a boxed Int32; a boxed long total throws InvalidCastException.
        /// </summary>
        static private void set_AchievementPoint_54(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).AchievementPoint = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_AchievementPoint_54(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The points are stored as read, so negative values pass through unchanged.
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData)o).AchievementPoint = value;
            // As with every assign helper here, the incoming pointer is returned unchanged.
            return ptr_of_this_method;
        }

    }
}
