/*
 * Binds the GoodsMergeItemsVO type to the ILRuntime interpreter, so interpreted scripts can read
 * its Description property and read or write its eleven public fields through direct delegates
 * instead of reflection. Register looks each member up once and hands the AppDomain delegates to
 * the static methods below. Each field gets four handlers: a boxed getter and setter that work on
 * plain objects, and a CopyToStack/AssignFromStack pair that moves the value directly between the
 * field and the interpreter's evaluation stack. Integer and boolean values sit inline in a
 * StackObject's Value, while the dictionary and string fields travel through the managed object
 * list __mStack.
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
    /// <summary>
    /// Marked unsafe because the stack handlers take and return raw StackObject pointers into the
    /// interpreter's evaluation stack.
    /// </summary>
    unsafe class AldaRix_GameLogic_GoodsMergeItemsVO_Binding
    {
        /// <summary>
        /// Must run on the AppDomain before scripts use these members, since the lookups and
        /// registrations happen only here.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts lookups to members declared on GoodsMergeItemsVO itself, so a
            // member declared only on a base type would come back null from GetMethod or GetField.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.GoodsMergeItemsVO);
            // Description is a property, so its read accessor is looked up as the method
            // get_Description, and the empty argument array selects the parameterless overload.
            args = new Type[]{};
            method = type.GetMethod("get_Description", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Description_0);

            // Methods and fields are numbered separately, which is why get_Description_0 and
            // get_MergeType_0 share the suffix 0 while the field handlers count up to 10 for
            // IsRemind.
            field = type.GetField("MergeType", flag);
            app.RegisterCLRFieldGetter(field, get_MergeType_0);
            app.RegisterCLRFieldSetter(field, set_MergeType_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_MergeType_0, AssignFromStack_MergeType_0);
            field = type.GetField("NewGoodsCode", flag);
            app.RegisterCLRFieldGetter(field, get_NewGoodsCode_1);
            app.RegisterCLRFieldSetter(field, set_NewGoodsCode_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_NewGoodsCode_1, AssignFromStack_NewGoodsCode_1);
            field = type.GetField("GemToGroove", flag);
            app.RegisterCLRFieldGetter(field, get_GemToGroove_2);
            app.RegisterCLRFieldSetter(field, set_GemToGroove_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_GemToGroove_2, AssignFromStack_GemToGroove_2);
            field = type.GetField("OrigGoodsIDs", flag);
            app.RegisterCLRFieldGetter(field, get_OrigGoodsIDs_3);
            app.RegisterCLRFieldSetter(field, set_OrigGoodsIDs_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_OrigGoodsIDs_3, AssignFromStack_OrigGoodsIDs_3);
            field = type.GetField("isCanHeCheng", flag);
            app.RegisterCLRFieldGetter(field, get_isCanHeCheng_4);
            app.RegisterCLRFieldSetter(field, set_isCanHeCheng_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_isCanHeCheng_4, AssignFromStack_isCanHeCheng_4);
            field = type.GetField("ShowType", flag);
            app.RegisterCLRFieldGetter(field, get_ShowType_5);
            app.RegisterCLRFieldSetter(field, set_ShowType_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowType_5, AssignFromStack_ShowType_5);
            field = type.GetField("NewGoodsID", flag);
            app.RegisterCLRFieldGetter(field, get_NewGoodsID_6);
            app.RegisterCLRFieldSetter(field, set_NewGoodsID_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_NewGoodsID_6, AssignFromStack_NewGoodsID_6);
            field = type.GetField("IsAll", flag);
            app.RegisterCLRFieldGetter(field, get_IsAll_7);
            app.RegisterCLRFieldSetter(field, set_IsAll_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsAll_7, AssignFromStack_IsAll_7);
            field = type.GetField("OpenLv", flag);
            app.RegisterCLRFieldGetter(field, get_OpenLv_8);
            app.RegisterCLRFieldSetter(field, set_OpenLv_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_OpenLv_8, AssignFromStack_OpenLv_8);
            field = type.GetField("Money", flag);
            app.RegisterCLRFieldGetter(field, get_Money_9);
            app.RegisterCLRFieldSetter(field, set_Money_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_Money_9, AssignFromStack_Money_9);
            field = type.GetField("IsRemind", flag);
            app.RegisterCLRFieldGetter(field, get_IsRemind_10);
            app.RegisterCLRFieldSetter(field, set_IsRemind_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsRemind_10, AssignFromStack_IsRemind_10);
        }


        /// <summary>
        /// Redirection for the Description getter: the interpreter calls this in place of the CLR
        /// accessor, with the instance argument on top of the stack and no other arguments.
        /// </summary>
        static StackObject* get_Description_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The return slot is the same slot that holds the instance, so one value in becomes
            // one value out and the stack depth stays balanced.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject resolves the slot to the object it refers to, then CheckCLRTypes converts
            // it to the CLR type before the cast.
            AldaRix.GameLogic.GoodsMergeItemsVO instance_of_this_method = (AldaRix.GameLogic.GoodsMergeItemsVO)typeof(AldaRix.GameLogic.GoodsMergeItemsVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed before the result is written into it, releasing what it held
            // before PushObject overwrites it.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Description;
            // PushObject stores the result in __ret, keeping the object reference in __mStack, and
            // returns the pointer just past it.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed getter: the int field is returned boxed as object, for callers that work with
        /// plain object values rather than stack slots.
        /// </summary>
        static object get_MergeType_0(ref object o)
        {
            return ((AldaRix.GameLogic.GoodsMergeItemsVO)o).MergeType;
        }

        /// <summary>
        /// Stack getter: writes the field into the slot at __ret and returns __ret + 1, the next
        /// free slot, so the interpreter knows one value was pushed.
        /// </summary>
        static StackObject* CopyToStack_MergeType_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.GoodsMergeItemsVO)o).MergeType;
            // Integers are stored inline in Value with type Integer, so no __mStack entry is
            // needed.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The cast unboxes v, so only a boxed Int32 works; a boxed long or a null throws instead
        /// of converting.
        /// </summary>
        static void set_MergeType_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.GoodsMergeItemsVO)o).MergeType = (System.Int32)v;
        }

        /// <summary>
        /// Stack setter: reads the value from the slot at ptr_of_this_method and returns that same
        /// pointer without advancing or freeing it.
        /// </summary>
        static StackObject* AssignFromStack_MergeType_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // For an Integer slot the number lives in Value itself, so a plain cast recovers the
            // int.
            System.Int32 @MergeType = (System.Int32)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.GoodsMergeItemsVO)o).MergeType = MergeType;
            return ptr_of_this_method;
        }

        static object get_NewGoodsCode_1(ref object o)
        {
            return ((AldaRix.GameLogic.GoodsMergeItemsVO)o).NewGoodsCode;
        }

        /// <summary>
        /// Same inline Integer encoding as MergeType; for example a NewGoodsCode of 42 leaves Value
        /// 42 and returns the slot after __ret.
        /// </summary>
        static StackObject* CopyToStack_NewGoodsCode_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.GoodsMergeItemsVO)o).NewGoodsCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_NewGoodsCode_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.GoodsMergeItemsVO)o).NewGoodsCode = (System.Int32)v;
        }

        static StackObject* AssignFromStack_NewGoodsCode_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @NewGoodsCode = (System.Int32)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.GoodsMergeItemsVO)o).NewGoodsCode = NewGoodsCode;
            return ptr_of_this_method;
        }

        static object get_GemToGroove_2(ref object o)
        {
            return ((AldaRix.GameLogic.GoodsMergeItemsVO)o).GemToGroove;
        }

        /// <summary>
        /// GemToGroove follows the same inline Integer path as the other int fields.
        /// </summary>
        static StackObject* CopyToStack_GemToGroove_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.GoodsMergeItemsVO)o).GemToGroove;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_GemToGroove_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.GoodsMergeItemsVO)o).GemToGroove = (System.Int32)v;
        }

        static StackObject* AssignFromStack_GemToGroove_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @GemToGroove = (System.Int32)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.GoodsMergeItemsVO)o).GemToGroove = GemToGroove;
            return ptr_of_this_method;
        }

        static object get_OrigGoodsIDs_3(ref object o)
        {
            return ((AldaRix.GameLogic.GoodsMergeItemsVO)o).OrigGoodsIDs;
        }

        /// <summary>
        /// OrigGoodsIDs is a reference type, so it cannot fit in Value and is pushed through
        /// __mStack instead of being written inline.
        /// </summary>
        static StackObject* CopyToStack_OrigGoodsIDs_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.GoodsMergeItemsVO)o).OrigGoodsIDs;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts a Dictionary&lt;int, int&gt; or null; any other object throws
        /// InvalidCastException.
        /// </summary>
        static void set_OrigGoodsIDs_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.GoodsMergeItemsVO)o).OrigGoodsIDs = (System.Collections.Generic.Dictionary<System.Int32, System.Int32>)v;
        }

        static StackObject* AssignFromStack_OrigGoodsIDs_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot only refers to the dictionary, so ToObject fetches it from __mStack and
            // CheckCLRTypes converts it before the field is assigned.
            System.Collections.Generic.Dictionary<System.Int32, System.Int32> @OrigGoodsIDs = (System.Collections.Generic.Dictionary<System.Int32, System.Int32>)typeof(System.Collections.Generic.Dictionary<System.Int32, System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.GoodsMergeItemsVO)o).OrigGoodsIDs = OrigGoodsIDs;
            return ptr_of_this_method;
        }

        static object get_isCanHeCheng_4(ref object o)
        {
            return ((AldaRix.GameLogic.GoodsMergeItemsVO)o).isCanHeCheng;
        }

        /// <summary>
        /// Booleans have no stack type of their own here and are pushed as an Integer slot.
        /// </summary>
        static StackObject* CopyToStack_isCanHeCheng_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.GoodsMergeItemsVO)o).isCanHeCheng;
            __ret->ObjectType = ObjectTypes.Integer;
            // true is written as 1 and false as 0.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// The cast unboxes v, so the object must be a boxed Boolean.
        /// </summary>
        static void set_isCanHeCheng_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.GoodsMergeItemsVO)o).isCanHeCheng = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_isCanHeCheng_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a Value of exactly 1 reads as true; 0, 2 or -1 all give false, the reverse of
            // the 1/0 encoding in CopyToStack_isCanHeCheng_4.
            System.Boolean @isCanHeCheng = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.GoodsMergeItemsVO)o).isCanHeCheng = isCanHeCheng;
            return ptr_of_this_method;
        }

        static object get_ShowType_5(ref object o)
        {
            return ((AldaRix.GameLogic.GoodsMergeItemsVO)o).ShowType;
        }

        /// <summary>
        /// ShowType uses the inline Integer encoding, returning __ret + 1 as its single pushed
        /// value.
        /// </summary>
        static StackObject* CopyToStack_ShowType_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.GoodsMergeItemsVO)o).ShowType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ShowType_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.GoodsMergeItemsVO)o).ShowType = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ShowType_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ShowType = (System.Int32)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.GoodsMergeItemsVO)o).ShowType = ShowType;
            return ptr_of_this_method;
        }

        static object get_NewGoodsID_6(ref object o)
        {
            return ((AldaRix.GameLogic.GoodsMergeItemsVO)o).NewGoodsID;
        }

        /// <summary>
        /// NewGoodsID is a string, so like OrigGoodsIDs it goes through PushObject and __mStack
        /// rather than Value.
        /// </summary>
        static StackObject* CopyToStack_NewGoodsID_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.GoodsMergeItemsVO)o).NewGoodsID;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts a string or null.
        /// </summary>
        static void set_NewGoodsID_6(ref object o, object v)
        {
            ((AldaRix.GameLogic.GoodsMergeItemsVO)o).NewGoodsID = (System.String)v;
        }

        static StackObject* AssignFromStack_NewGoodsID_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject fetches the referenced string from __mStack and CheckCLRTypes converts it
            // before it is stored.
            System.String @NewGoodsID = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.GoodsMergeItemsVO)o).NewGoodsID = NewGoodsID;
            return ptr_of_this_method;
        }

        static object get_IsAll_7(ref object o)
        {
            return ((AldaRix.GameLogic.GoodsMergeItemsVO)o).IsAll;
        }

        /// <summary>
        /// IsAll is a boolean and uses the same 1/0 Integer encoding as isCanHeCheng.
        /// </summary>
        static StackObject* CopyToStack_IsAll_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.GoodsMergeItemsVO)o).IsAll;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IsAll_7(ref object o, object v)
        {
            ((AldaRix.GameLogic.GoodsMergeItemsVO)o).IsAll = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsAll_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As with isCanHeCheng, true results only when Value equals 1.
            System.Boolean @IsAll = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.GoodsMergeItemsVO)o).IsAll = IsAll;
            return ptr_of_this_method;
        }

        static object get_OpenLv_8(ref object o)
        {
            return ((AldaRix.GameLogic.GoodsMergeItemsVO)o).OpenLv;
        }

        /// <summary>
        /// OpenLv is pushed inline as an Integer, the same as the other int fields.
        /// </summary>
        static StackObject* CopyToStack_OpenLv_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.GoodsMergeItemsVO)o).OpenLv;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Only a boxed Int32 unboxes here, as with MergeType.
        /// </summary>
        static void set_OpenLv_8(ref object o, object v)
        {
            ((AldaRix.GameLogic.GoodsMergeItemsVO)o).OpenLv = (System.Int32)v;
        }

        static StackObject* AssignFromStack_OpenLv_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @OpenLv = (System.Int32)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.GoodsMergeItemsVO)o).OpenLv = OpenLv;
            return ptr_of_this_method;
        }

        static object get_Money_9(ref object o)
        {
            return ((AldaRix.GameLogic.GoodsMergeItemsVO)o).Money;
        }

        /// <summary>
        /// Money is pushed inline as an Integer; a Money of 500 leaves Value 500 in the slot.
        /// </summary>
        static StackObject* CopyToStack_Money_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.GoodsMergeItemsVO)o).Money;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Only a boxed Int32 unboxes here, as with MergeType.
        /// </summary>
        static void set_Money_9(ref object o, object v)
        {
            ((AldaRix.GameLogic.GoodsMergeItemsVO)o).Money = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Money_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Money = (System.Int32)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.GoodsMergeItemsVO)o).Money = Money;
            return ptr_of_this_method;
        }

        static object get_IsRemind_10(ref object o)
        {
            return ((AldaRix.GameLogic.GoodsMergeItemsVO)o).IsRemind;
        }

        /// <summary>
        /// IsRemind is the third boolean field and is pushed as 1 for true and 0 for false.
        /// </summary>
        static StackObject* CopyToStack_IsRemind_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.GoodsMergeItemsVO)o).IsRemind;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IsRemind_10(ref object o, object v)
        {
            ((AldaRix.GameLogic.GoodsMergeItemsVO)o).IsRemind = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsRemind_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As with the other boolean fields, any Value other than 1 stores false.
            System.Boolean @IsRemind = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.GoodsMergeItemsVO)o).IsRemind = IsRemind;
            return ptr_of_this_method;
        }


    }
}
