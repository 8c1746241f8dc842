/*
 * Connects the interpreter to ZhuLingRegisterVO so interpreted code calls its static lookups and
 * reads or writes its fields through direct stack handlers instead of reflection. Register must
 * run against the AppDomain before that code executes for these handlers to apply. It resolves
 * each member by reflection and hands the AppDomain a delegate for it. Method handlers read their
 * single argument from the interpreter stack, call the real static method and write the result
 * into the slot the argument occupied. Each field gets a boxed getter and setter plus a
 * CopyToStack/AssignFromStack pair that moves the value between the instance and a StackObject,
 * writing ints inline and passing reference and float values through PushObject or ToObject.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_ZhuLingRegisterVO_Binding
    {
        /// <summary>
        /// Registers one redirection per static method and four handlers per field. The method,
        /// field and args locals are shared by every lookup below, so args is rebuilt before each
        /// GetMethod call to match that method's exact parameter list.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on ZhuLingRegisterVO itself, so a
            // member inherited from a base type would not be found. Instance plus Static covers
            // both the instance fields and the static lookups, and Public excludes non-public
            // members.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.ZhuLingRegisterVO);
            // GetMethod matches on exact parameter types, so GetVOByGoodsID is resolved as the
            // overload taking a single Int32 and no other.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetVOByGoodsID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetVOByGoodsID_0);
            // GetZhanLi is matched by its single GoodsData parameter; its handler below is the
            // only one here that takes a reference argument and returns an integer slot.
            args = new Type[]{typeof(global::Server.Data.GoodsData)};
            method = type.GetMethod("GetZhanLi", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetZhanLi_1);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetVOByModelID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetVOByModelID_2);

            // Fields are found by name with the same flags. The getter and setter below work on
            // boxed values, while the binding pair reads and writes the interpreter stack without
            // boxing.
            field = type.GetField("Class", flag);
            app.RegisterCLRFieldGetter(field, get_Class_0);
            app.RegisterCLRFieldSetter(field, set_Class_0);
            // Both stack delegates are registered in one call, so every field needs a CopyToStack
            // and an AssignFromStack handler defined in this class.
            app.RegisterCLRFieldBinding(field, CopyToStack_Class_0, AssignFromStack_Class_0);
            field = type.GetField("WingLevel", flag);
            app.RegisterCLRFieldGetter(field, get_WingLevel_1);
            app.RegisterCLRFieldSetter(field, set_WingLevel_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_WingLevel_1, AssignFromStack_WingLevel_1);
            field = type.GetField("Model", flag);
            app.RegisterCLRFieldGetter(field, get_Model_2);
            app.RegisterCLRFieldSetter(field, set_Model_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Model_2, AssignFromStack_Model_2);
            field = type.GetField("dicAttrs", flag);
            app.RegisterCLRFieldGetter(field, get_dicAttrs_3);
            app.RegisterCLRFieldSetter(field, set_dicAttrs_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_dicAttrs_3, AssignFromStack_dicAttrs_3);
            field = type.GetField("AttributeIDs", flag);
            app.RegisterCLRFieldGetter(field, get_AttributeIDs_4);
            app.RegisterCLRFieldSetter(field, set_AttributeIDs_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_AttributeIDs_4, AssignFromStack_AttributeIDs_4);
            // AttributeNum is the one float field; its stack handlers are the pair at the end of
            // the class, which go through PushObject and CheckCLRTypes instead of writing an
            // inline Integer slot.
            field = type.GetField("AttributeNum", flag);
            app.RegisterCLRFieldGetter(field, get_AttributeNum_5);
            app.RegisterCLRFieldSetter(field, set_AttributeNum_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_AttributeNum_5, AssignFromStack_AttributeNum_5);
            field = type.GetField("ShowClass", flag);
            app.RegisterCLRFieldGetter(field, get_ShowClass_6);
            app.RegisterCLRFieldSetter(field, set_ShowClass_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowClass_6, AssignFromStack_ShowClass_6);
            field = type.GetField("Picture", flag);
            app.RegisterCLRFieldGetter(field, get_Picture_7);
            app.RegisterCLRFieldSetter(field, set_Picture_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_Picture_7, AssignFromStack_Picture_7);
            field = type.GetField("GoodsName", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsName_8);
            app.RegisterCLRFieldSetter(field, set_GoodsName_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsName_8, AssignFromStack_GoodsName_8);
            field = type.GetField("GoodsID", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsID_9);
            app.RegisterCLRFieldSetter(field, set_GoodsID_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsID_9, AssignFromStack_GoodsID_9);


        }


        /// <summary>
        /// Handler for GetVOByGoodsID. The interpreter calls it with __esp pointing just past the
        /// arguments, so the single Int32 argument sits at __esp - 1.
        /// </summary>
        static StackObject* GetVOByGoodsID_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result is written over the argument slot. The call's one argument is replaced by
            // one return value, and the stack depth stays the same.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An Int32 argument is held inline in the StackObject's Value, so no managed-list
            // lookup or Free is needed before its slot is reused for the result.
            System.Int32 @goodsID = ptr_of_this_method->Value;

            var result_of_this_method = global::AldaRix.GameLogic.ZhuLingRegisterVO.GetVOByGoodsID(@goodsID);

            // PushObject places the returned object in the slot at __ret, using __mStack for the
            // reference, and returns the pointer just past that slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handler for GetZhanLi. Its argument is a reference, so unlike the Int32 lookups it is
        /// reached through __mStack rather than read inline from the slot.
        /// </summary>
        static StackObject* GetZhanLi_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject fetches the argument through the slot, and CheckCLRTypes normalizes it to
            // GoodsData before the cast. A null passes the cast; an object of another type makes
            // it throw InvalidCastException.
            global::Server.Data.GoodsData data = (global::Server.Data.GoodsData)typeof(global::Server.Data.GoodsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The argument slot is freed after its value is read and before __ret, which is the
            // same slot, is overwritten with the result.
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = global::AldaRix.GameLogic.ZhuLingRegisterVO.GetZhanLi(data);

            // The result is written inline. ObjectType marks the slot as Integer and Value holds
            // the number, so a result of 1500 leaves Value = 1500 with nothing added to __mStack.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Returning __ret + 1 makes the result the new top of the stack, one slot above it.
            return __ret + 1;
        }

        /// <summary>
        /// Same shape as GetVOByGoodsID_0: the Int32 model ID is read inline from __esp - 1 and the
        /// returned object is pushed over it.
        /// </summary>
        static StackObject* GetVOByModelID_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @modelID = ptr_of_this_method->Value;

            var result_of_this_method = global::AldaRix.GameLogic.ZhuLingRegisterVO.GetVOByModelID(@modelID);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed getter: the instance arrives as object, is cast to ZhuLingRegisterVO, and the int
        /// field is returned boxed.
        /// </summary>
        static object get_Class_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).Class;
        }

        /// <summary>
        /// Writes the int field into __ret without boxing and returns the slot after it, so exactly
        /// one stack slot is filled.
        /// </summary>
        static StackObject* CopyToStack_Class_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).Class;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast needs an exact boxed Int32: a boxed long such as 5L throws
        /// InvalidCastException rather than being converted.
        /// </summary>
        static void set_Class_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).Class = (System.Int32)v;
        }

        /// <summary>
        /// Reads the new int inline from the slot and stores it on the instance passed by ref.
        /// </summary>
        static StackObject* AssignFromStack_Class_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Class = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).Class = @Class;
            // The pointer comes back unchanged; this handler only reads the slot and does not move
            // the stack.
            return ptr_of_this_method;
        }

        static object get_WingLevel_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).WingLevel;
        }

        /// <summary>
        /// WingLevel uses the same inline Integer layout as Class: type tag plus Value, then one
        /// slot forward.
        /// </summary>
        static StackObject* CopyToStack_WingLevel_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).WingLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// As with Class, only a boxed Int32 is accepted by this cast.
        /// </summary>
        static void set_WingLevel_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).WingLevel = (System.Int32)v;
        }

        static StackObject* AssignFromStack_WingLevel_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @WingLevel = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).WingLevel = @WingLevel;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Model is another int field moved inline between the instance and the stack, exactly as
        /// Class and WingLevel are.
        /// </summary>
        static object get_Model_2(ref object o)
        {
            return ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).Model;
        }

        static StackObject* CopyToStack_Model_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).Model;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Model_2(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).Model = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Model_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Model = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).Model = @Model;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the dictionary reference held by the instance, which may be null.
        /// </summary>
        static object get_dicAttrs_3(ref object o)
        {
            return ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).dicAttrs;
        }

        /// <summary>
        /// A dictionary is a reference type, so it goes through PushObject and __mStack rather than
        /// being written inline into Value.
        /// </summary>
        static StackObject* CopyToStack_dicAttrs_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).dicAttrs;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts null or a Dictionary&lt;int, float&gt;. A dictionary with other key or
        /// value types throws InvalidCastException.
        /// </summary>
        static void set_dicAttrs_3(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).dicAttrs = (System.Collections.Generic.Dictionary<System.Int32, System.Single>)v;
        }

        static StackObject* AssignFromStack_dicAttrs_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The value is fetched through ToObject and normalized by CheckCLRTypes to the
            // declared dictionary type before the cast and assignment.
            System.Collections.Generic.Dictionary<System.Int32, System.Single> @dicAttrs = (System.Collections.Generic.Dictionary<System.Int32, System.Single>)typeof(System.Collections.Generic.Dictionary<System.Int32, System.Single>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).dicAttrs = @dicAttrs;
            return ptr_of_this_method;
        }

        static object get_AttributeIDs_4(ref object o)
        {
            return ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).AttributeIDs;
        }

        /// <summary>
        /// AttributeIDs is a list, so like dicAttrs it is pushed by reference through PushObject.
        /// </summary>
        static StackObject* CopyToStack_AttributeIDs_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).AttributeIDs;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_AttributeIDs_4(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).AttributeIDs = (System.Collections.Generic.List<System.Int32>)v;
        }

        static StackObject* AssignFromStack_AttributeIDs_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same read path as dicAttrs: ToObject, then CheckCLRTypes against List<int>, then the
            // cast.
            System.Collections.Generic.List<System.Int32> @AttributeIDs = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).AttributeIDs = @AttributeIDs;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns AttributeNum as a boxed float. Its stack handlers are not among the inline int
        /// writers; they come last in the class.
        /// </summary>
        static object get_AttributeNum_5(ref object o)
        {
            return ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).AttributeNum;
        }

        /// <summary>
        /// The cast unboxes only a boxed Single, so a boxed double such as 1.5 throws
        /// InvalidCastException.
        /// </summary>
        static void set_AttributeNum_5(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).AttributeNum = (System.Single)v;
        }

        static object get_ShowClass_6(ref object o)
        {
            return ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).ShowClass;
        }

        /// <summary>
        /// ShowClass is an int field and follows the inline Integer pattern used by Class.
        /// </summary>
        static StackObject* CopyToStack_ShowClass_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).ShowClass;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ShowClass_6(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).ShowClass = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ShowClass_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ShowClass = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).ShowClass = @ShowClass;
            return ptr_of_this_method;
        }

        static object get_Picture_7(ref object o)
        {
            return ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).Picture;
        }

        /// <summary>
        /// Picture is a string, so it is pushed by reference through PushObject like the collection
        /// fields.
        /// </summary>
        static StackObject* CopyToStack_Picture_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).Picture;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Picture_7(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).Picture = (System.String)v;
        }

        static StackObject* AssignFromStack_Picture_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The string is read through ToObject and checked against System.String before
            // assignment. A null string passes through and is stored as null.
            System.String @Picture = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).Picture = @Picture;
            return ptr_of_this_method;
        }

        static object get_GoodsName_8(ref object o)
        {
            return ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).GoodsName;
        }

        static StackObject* CopyToStack_GoodsName_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).GoodsName;
            // GoodsName is pushed through PushObject, as Picture is.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_GoodsName_8(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).GoodsName = (System.String)v;
        }

        static StackObject* AssignFromStack_GoodsName_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same string read path as Picture: ToObject, CheckCLRTypes, then the cast and
            // assignment.
            System.String @GoodsName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).GoodsName = @GoodsName;
            return ptr_of_this_method;
        }

        static object get_GoodsID_9(ref object o)
        {
            return ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).GoodsID;
        }

        static StackObject* CopyToStack_GoodsID_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // GoodsID is written inline as an Integer slot, like the other int fields.
            var result_of_this_method = ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).GoodsID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_GoodsID_9(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).GoodsID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_GoodsID_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The new GoodsID is read inline from Value, with no managed-list access.
            System.Int32 @GoodsID = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).GoodsID = @GoodsID;
            return ptr_of_this_method;
        }



        /// <summary>
        /// Float counterpart of the int writers. The value is handed to PushObject as an object, so
        /// PushObject decides how the slot is filled, instead of this code setting ObjectType and
        /// Value itself.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_AttributeNum_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).AttributeNum;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Float assignment handler registered alongside the boxed getter and setter for
        /// AttributeNum.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_AttributeNum_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The value goes through ToObject and CheckCLRTypes with typeof(float), then is
            // unboxed to float. It is stored on the instance passed by ref, and the slot pointer
            // is returned unchanged.
            float @AttributeNum = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.ZhuLingRegisterVO)o).AttributeNum = @AttributeNum;
            return ptr_of_this_method;
        }
    }
}
