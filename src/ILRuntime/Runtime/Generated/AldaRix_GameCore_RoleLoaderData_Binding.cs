/*
 * Connects the interpreter to the host-side RoleLoaderData class, so interpreted code can read and
 * write its fields, call its two property getters and its hair-path method, and construct it.
 * Register looks up each member once by reflection and gives the AppDomain a static delegate for
 * it. Method delegates take their arguments from the interpreter's evaluation stack and write the
 * result back into it. Field delegates work on a boxed instance passed by reference. Primitive
 * values travel inline in a stack slot, while reference values travel through the separate managed
 * object list __mStack.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameCore_RoleLoaderData_Binding
    {
        /// <summary>
        /// Wires every listed member on the given AppDomain. Each field gets four delegates: a
        /// boxed getter and setter, and a pair that copies the value directly to or from an
        /// interpreter stack slot. Both pairs read and write the same field, so either path sees
        /// changes made through the other.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookups to members declared on RoleLoaderData itself. A
            // member that exists only on a base class would not be found by these calls.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.RoleLoaderData);
            // An empty type array selects the overload with no parameters. The properties are
            // looked up by their compiled accessor names, such as get_PartDataArray, because
            // redirection is registered on the accessor method.
            args = new Type[]{};
            method = type.GetMethod("get_PartDataArray", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_PartDataArray_0);
            args = new Type[]{};
            method = type.GetMethod("get_FashionData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_FashionData_1);
            args = new Type[]{};
            method = type.GetMethod("GetHairResourcePath", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetHairResourcePath_2);

            // GetField uses the same flags, so only public fields declared directly on
            // RoleLoaderData are matched.
            field = type.GetField("RoleId", flag);
            app.RegisterCLRFieldGetter(field, get_RoleId_0);
            app.RegisterCLRFieldSetter(field, set_RoleId_0);
            // RegisterCLRFieldBinding supplies the stack-based pair. The numeric suffixes only
            // group each field's four helpers and are unrelated to the numbering of the method
            // helpers.
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleId_0, AssignFromStack_RoleId_0);
            field = type.GetField("goodsDataList", flag);
            app.RegisterCLRFieldGetter(field, get_goodsDataList_1);
            app.RegisterCLRFieldSetter(field, set_goodsDataList_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_goodsDataList_1, AssignFromStack_goodsDataList_1);
            field = type.GetField("occupation", flag);
            app.RegisterCLRFieldGetter(field, get_occupation_2);
            app.RegisterCLRFieldSetter(field, set_occupation_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_occupation_2, AssignFromStack_occupation_2);
            field = type.GetField("roleSex", flag);
            app.RegisterCLRFieldGetter(field, get_roleSex_3);
            app.RegisterCLRFieldSetter(field, set_roleSex_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_roleSex_3, AssignFromStack_roleSex_3);
            field = type.GetField("IsShowTouKui", flag);
            app.RegisterCLRFieldGetter(field, get_IsShowTouKui_4);
            app.RegisterCLRFieldSetter(field, set_IsShowTouKui_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsShowTouKui_4, AssignFromStack_IsShowTouKui_4);
            field = type.GetField("IsShowFashion", flag);
            app.RegisterCLRFieldGetter(field, get_IsShowFashion_5);
            app.RegisterCLRFieldSetter(field, set_IsShowFashion_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsShowFashion_5, AssignFromStack_IsShowFashion_5);
            field = type.GetField("equipDevelopInfos", flag);
            app.RegisterCLRFieldGetter(field, get_equipDevelopInfos_6);
            app.RegisterCLRFieldSetter(field, set_equipDevelopInfos_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_equipDevelopInfos_6, AssignFromStack_equipDevelopInfos_6);
            field = type.GetField("ShowFashionEffect", flag);
            app.RegisterCLRFieldGetter(field, get_ShowFashionEffect_7);
            app.RegisterCLRFieldSetter(field, set_ShowFashionEffect_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowFashionEffect_7, AssignFromStack_ShowFashionEffect_7);
            field = type.GetField("pinchData", flag);
            app.RegisterCLRFieldGetter(field, get_pinchData_8);
            app.RegisterCLRFieldSetter(field, set_pinchData_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_pinchData_8, AssignFromStack_pinchData_8);
            field = type.GetField("F3dItems", flag);
            app.RegisterCLRFieldGetter(field, get_F3dItems_9);
            app.RegisterCLRFieldSetter(field, set_F3dItems_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_F3dItems_9, AssignFromStack_F3dItems_9);


            args = new Type[]{};
            // The public parameterless constructor is redirected as well, so creating a
            // RoleLoaderData from interpreted code runs Ctor_0.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        /// <summary>
        /// On entry, the only argument (the instance) sits one slot below __esp. The return value
        /// is written into that same slot, so the call consumes one slot and produces one.
        /// </summary>
        static StackObject* get_PartDataArray_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret and ptr_of_this_method point at the same slot. The instance has to be read out
            // before the result overwrites that slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject resolves the slot, reading __mStack for reference entries, and
            // CheckCLRTypes converts the result to the host type. The cast throws
            // InvalidCastException if the resulting object is not a RoleLoaderData.
            AldaRix.GameCore.RoleLoaderData instance_of_this_method = (AldaRix.GameCore.RoleLoaderData)typeof(AldaRix.GameCore.RoleLoaderData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Releases the slot's reference before the slot is reused. The local variable keeps
            // the instance reachable for the call below.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.PartDataArray;

            // PushObject writes the result into the slot at __ret, storing reference values in
            // __mStack. The pointer it returns becomes the caller's new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Follows the same pattern as get_PartDataArray_0: one slot holding the instance goes in,
        /// and the same slot holding the property value comes out.
        /// </summary>
        static StackObject* get_FashionData_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameCore.RoleLoaderData instance_of_this_method = (AldaRix.GameCore.RoleLoaderData)typeof(AldaRix.GameCore.RoleLoaderData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.FashionData;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Calls GetHairResourcePath with no further arguments, so the stack again changes from
        /// instance to result in place.
        /// </summary>
        static StackObject* GetHairResourcePath_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameCore.RoleLoaderData instance_of_this_method = (AldaRix.GameCore.RoleLoaderData)typeof(AldaRix.GameCore.RoleLoaderData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetHairResourcePath();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed getter: o holds the instance as an object. Value-type fields such as this long
        /// come back boxed.
        /// </summary>
        static object get_RoleId_0(ref object o)
        {
            return ((AldaRix.GameCore.RoleLoaderData)o).RoleId;
        }
        /// <summary>
        /// The unboxing cast needs v to be exactly a boxed long. A boxed int such as 5 throws
        /// InvalidCastException instead of widening to long.
        /// </summary>
        static void set_RoleId_0(ref object o, object v)
        {
            ((AldaRix.GameCore.RoleLoaderData)o).RoleId = (System.Int64)v;
        }
        static object get_goodsDataList_1(ref object o)
        {
            return ((AldaRix.GameCore.RoleLoaderData)o).goodsDataList;
        }
        /// <summary>
        /// Reference-valued fields reach the stack through PushObject, which places the list in
        /// __mStack and marks the slot at __ret. The returned pointer is the next free slot.
        /// </summary>
        static StackObject* CopyToStack_goodsDataList_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.RoleLoaderData)o).goodsDataList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_goodsDataList_1(ref object o, object v)
        {
            ((AldaRix.GameCore.RoleLoaderData)o).goodsDataList = (System.Collections.Generic.List<Server.Data.GoodsData>)v;
        }
        /// <summary>
        /// Reads the list from the slot the interpreter points at and stores it in the field. The
        /// slot pointer is returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_goodsDataList_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes is given the exact generic list type. If the slot resolves to an
            // object of another type, the cast throws.
            System.Collections.Generic.List<Server.Data.GoodsData> @goodsDataList = (System.Collections.Generic.List<Server.Data.GoodsData>)typeof(System.Collections.Generic.List<Server.Data.GoodsData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameCore.RoleLoaderData)o).goodsDataList = @goodsDataList;
            return ptr_of_this_method;
        }
        static object get_occupation_2(ref object o)
        {
            return ((AldaRix.GameCore.RoleLoaderData)o).occupation;
        }
        /// <summary>
        /// Int fields bypass __mStack entirely, and the value is written inline into the slot.
        /// </summary>
        static StackObject* CopyToStack_occupation_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.RoleLoaderData)o).occupation;
            // Tagging the slot as Integer tells the interpreter to read Value directly. Returning
            // __ret + 1 moves the caller's stack top past the single slot just filled.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_occupation_2(ref object o, object v)
        {
            ((AldaRix.GameCore.RoleLoaderData)o).occupation = (System.Int32)v;
        }
        /// <summary>
        /// Inverse of CopyToStack_occupation_2: the int is read straight from Value, and the slot's
        /// type tag is not checked.
        /// </summary>
        static StackObject* AssignFromStack_occupation_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @occupation = ptr_of_this_method->Value;
            ((AldaRix.GameCore.RoleLoaderData)o).occupation = @occupation;
            return ptr_of_this_method;
        }
        static object get_roleSex_3(ref object o)
        {
            return ((AldaRix.GameCore.RoleLoaderData)o).roleSex;
        }
        static StackObject* CopyToStack_roleSex_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Same inline Integer encoding as occupation. An int value of 2, for example, is
            // stored as Value 2 with no conversion.
            var result_of_this_method = ((AldaRix.GameCore.RoleLoaderData)o).roleSex;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_roleSex_3(ref object o, object v)
        {
            ((AldaRix.GameCore.RoleLoaderData)o).roleSex = (System.Int32)v;
        }
        static StackObject* AssignFromStack_roleSex_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Takes Value as is, so whatever integer the slot holds becomes roleSex.
            int @roleSex = ptr_of_this_method->Value;
            ((AldaRix.GameCore.RoleLoaderData)o).roleSex = @roleSex;
            return ptr_of_this_method;
        }
        static object get_IsShowTouKui_4(ref object o)
        {
            return ((AldaRix.GameCore.RoleLoaderData)o).IsShowTouKui;
        }
        /// <summary>
        /// A bool has no slot encoding of its own here, so it is stored in an Integer slot.
        /// </summary>
        static StackObject* CopyToStack_IsShowTouKui_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.RoleLoaderData)o).IsShowTouKui;
            __ret->ObjectType = ObjectTypes.Integer;
            // Encoding is true to 1 and false to 0. For example, IsShowTouKui set to true yields a
            // slot with Value 1.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IsShowTouKui_4(ref object o, object v)
        {
            ((AldaRix.GameCore.RoleLoaderData)o).IsShowTouKui = (System.Boolean)v;
        }
        static StackObject* AssignFromStack_IsShowTouKui_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Decoding compares against exactly 1. A slot value of 1 gives true, while 0, or any
            // other value such as 2 or -1, gives false.
            bool @IsShowTouKui = ptr_of_this_method->Value == 1;
            ((AldaRix.GameCore.RoleLoaderData)o).IsShowTouKui = @IsShowTouKui;
            return ptr_of_this_method;
        }
        static object get_IsShowFashion_5(ref object o)
        {
            return ((AldaRix.GameCore.RoleLoaderData)o).IsShowFashion;
        }
        /// <summary>
        /// Uses the same 1/0 encoding as IsShowTouKui. AssignFromStack_IsShowFashion_5 reads the
        /// value back with the same "equals 1" rule.
        /// </summary>
        static StackObject* CopyToStack_IsShowFashion_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.RoleLoaderData)o).IsShowFashion;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IsShowFashion_5(ref object o, object v)
        {
            ((AldaRix.GameCore.RoleLoaderData)o).IsShowFashion = (System.Boolean)v;
        }
        static StackObject* AssignFromStack_IsShowFashion_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            bool @IsShowFashion = ptr_of_this_method->Value == 1;
            ((AldaRix.GameCore.RoleLoaderData)o).IsShowFashion = @IsShowFashion;
            return ptr_of_this_method;
        }
        static object get_equipDevelopInfos_6(ref object o)
        {
            return ((AldaRix.GameCore.RoleLoaderData)o).equipDevelopInfos;
        }
        /// <summary>
        /// Uses the same PushObject path as goodsDataList, so the list travels as a single managed
        /// object in __mStack.
        /// </summary>
        static StackObject* CopyToStack_equipDevelopInfos_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.RoleLoaderData)o).equipDevelopInfos;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_equipDevelopInfos_6(ref object o, object v)
        {
            ((AldaRix.GameCore.RoleLoaderData)o).equipDevelopInfos = (System.Collections.Generic.List<Server.Data.EquipDevelopInfo>)v;
        }
        static StackObject* AssignFromStack_equipDevelopInfos_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Resolves the slot through ToObject, then checks it against the exact generic list
            // type. A mismatched object makes the cast throw.
            System.Collections.Generic.List<Server.Data.EquipDevelopInfo> @equipDevelopInfos = (System.Collections.Generic.List<Server.Data.EquipDevelopInfo>)typeof(System.Collections.Generic.List<Server.Data.EquipDevelopInfo>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameCore.RoleLoaderData)o).equipDevelopInfos = @equipDevelopInfos;
            return ptr_of_this_method;
        }
        static object get_ShowFashionEffect_7(ref object o)
        {
            return ((AldaRix.GameCore.RoleLoaderData)o).ShowFashionEffect;
        }
        static StackObject* CopyToStack_ShowFashionEffect_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.RoleLoaderData)o).ShowFashionEffect;
            __ret->ObjectType = ObjectTypes.Integer;
            // ShowFashionEffect is encoded like the other flags, as Integer 1 for true and 0 for
            // false.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_ShowFashionEffect_7(ref object o, object v)
        {
            ((AldaRix.GameCore.RoleLoaderData)o).ShowFashionEffect = (System.Boolean)v;
        }
        static StackObject* AssignFromStack_ShowFashionEffect_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a slot value of exactly 1 restores true, which matches the encoding written by
            // CopyToStack_ShowFashionEffect_7.
            bool @ShowFashionEffect = ptr_of_this_method->Value == 1;
            ((AldaRix.GameCore.RoleLoaderData)o).ShowFashionEffect = @ShowFashionEffect;
            return ptr_of_this_method;
        }
        static object get_pinchData_8(ref object o)
        {
            return ((AldaRix.GameCore.RoleLoaderData)o).pinchData;
        }
        /// <summary>
        /// pinchData is pushed through PushObject instead of being written inline, like the list
        /// fields.
        /// </summary>
        static StackObject* CopyToStack_pinchData_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.RoleLoaderData)o).pinchData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_pinchData_8(ref object o, object v)
        {
            ((AldaRix.GameCore.RoleLoaderData)o).pinchData = (Server.Data.PinchData)v;
        }
        static StackObject* AssignFromStack_pinchData_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Goes through ToObject and CheckCLRTypes with PinchData as the target type. The
            // explicit cast throws if the converted object is of another type.
            Server.Data.PinchData @pinchData = (Server.Data.PinchData)typeof(Server.Data.PinchData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameCore.RoleLoaderData)o).pinchData = @pinchData;
            return ptr_of_this_method;
        }
        static object get_F3dItems_9(ref object o)
        {
            return ((AldaRix.GameCore.RoleLoaderData)o).F3dItems;
        }
        /// <summary>
        /// The int-keyed dictionary is pushed as one object through PushObject.
        /// </summary>
        static StackObject* CopyToStack_F3dItems_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.RoleLoaderData)o).F3dItems;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_F3dItems_9(ref object o, object v)
        {
            ((AldaRix.GameCore.RoleLoaderData)o).F3dItems = (System.Collections.Generic.Dictionary<System.Int32, Server.Data.MsgFashion3DItem>)v;
        }
        static StackObject* AssignFromStack_F3dItems_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Fetches the dictionary from the slot as a single object and assigns it to the field
            // whole.
            System.Collections.Generic.Dictionary<System.Int32, Server.Data.MsgFashion3DItem> @F3dItems = (System.Collections.Generic.Dictionary<System.Int32, Server.Data.MsgFashion3DItem>)typeof(System.Collections.Generic.Dictionary<System.Int32, Server.Data.MsgFashion3DItem>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameCore.RoleLoaderData)o).F3dItems = @F3dItems;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Constructor redirection: the constructor takes no arguments. isNewObj and __method are
        /// not consulted, so every call creates a fresh instance.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no arguments to pop, Minus(__esp, 0) makes the current top the return slot. The
            // new instance is pushed there, and the stack grows by one.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = new AldaRix.GameCore.RoleLoaderData();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



        /// <summary>
        /// RoleId is a long, yet unlike occupation it is not written inline into the slot. It goes
        /// through the general PushObject path, which decides how the boxed long is stored.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameCore.RoleLoaderData)o).RoleId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Mirror of CopyToStack_RoleId_0. The value is taken through the object path instead of
        /// reading Value directly.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes is asked for typeof(long), and the result is then unboxed to long. The
            // cast throws if the converted object is not a boxed long.
            long @RoleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameCore.RoleLoaderData)o).RoleId = @RoleId;
            return ptr_of_this_method;
        }
    }
}
