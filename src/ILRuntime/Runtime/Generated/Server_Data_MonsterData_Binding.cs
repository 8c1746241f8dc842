/*
 * Binds Server.Data.MonsterData to the ILRuntime interpreter. The RoleName property accessors and
 * the parameterless constructor are registered as method redirections, and ten fields each get
 * boxed getter and setter delegates plus stack bindings. Register must run against the AppDomain
 * before interpreted code can use these bindings. A redirection reads its arguments from the slots
 * below __esp, frees them, and pushes any result where the first argument was. Field stack
 * bindings follow two patterns: the int fields are written inline into the slot, while the double,
 * long and List fields pass their value to PushObject.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;
    using System.Collections.Generic;
    using ILRuntime.CLR.TypeSystem;
    using ILRuntime.CLR.Method;
    using ILRuntime.Runtime.Enviorment;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    using ILRuntime.Reflection;
    using ILRuntime.CLR.Utils;
    internal partial class Server_Data_MonsterData_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // With DeclaredOnly and Public, only public members declared on MonsterData itself are
            // looked up. The RoleName accessors are found through their compiler-generated
            // get_RoleName and set_RoleName method names.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            Type type = typeof(global::Server.Data.MonsterData);
            args = new Type[] { };
            // An empty args array selects the parameterless getter. The setter lookup below passes
            // a single string type to match set_RoleName(string).
            method = type.GetMethod("get_RoleName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_RoleName_0);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("set_RoleName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_RoleName_1);
            // Each field registers a getter and setter for boxed access and a CopyToStack and
            // AssignFromStack pair for stack access. The numeric suffix ties each delegate to its
            // field within this file.
            field = type.GetField("BuffDataList", flag);
            app.RegisterCLRFieldGetter(field, get_BuffDataList_0);
            app.RegisterCLRFieldSetter(field, set_BuffDataList_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_BuffDataList_0, AssignFromStack_BuffDataList_0);
            field = type.GetField("MaxLifeV", flag);
            app.RegisterCLRFieldGetter(field, get_MaxLifeV_1);
            app.RegisterCLRFieldSetter(field, set_MaxLifeV_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_MaxLifeV_1, AssignFromStack_MaxLifeV_1);
            field = type.GetField("LifeV", flag);
            app.RegisterCLRFieldGetter(field, get_LifeV_2);
            app.RegisterCLRFieldSetter(field, set_LifeV_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_LifeV_2, AssignFromStack_LifeV_2);
            field = type.GetField("ExtensionID", flag);
            app.RegisterCLRFieldGetter(field, get_ExtensionID_3);
            app.RegisterCLRFieldSetter(field, set_ExtensionID_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_ExtensionID_3, AssignFromStack_ExtensionID_3);
            field = type.GetField("LegionID", flag);
            app.RegisterCLRFieldGetter(field, get_LegionID_4);
            app.RegisterCLRFieldSetter(field, set_LegionID_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_LegionID_4, AssignFromStack_LegionID_4);
            field = type.GetField("RoleID", flag);
            app.RegisterCLRFieldGetter(field, get_RoleID_5);
            app.RegisterCLRFieldSetter(field, set_RoleID_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleID_5, AssignFromStack_RoleID_5);
            field = type.GetField("PosX", flag);
            app.RegisterCLRFieldGetter(field, get_PosX_6);
            app.RegisterCLRFieldSetter(field, set_PosX_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_PosX_6, AssignFromStack_PosX_6);
            field = type.GetField("PosY", flag);
            app.RegisterCLRFieldGetter(field, get_PosY_7);
            app.RegisterCLRFieldSetter(field, set_PosY_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_PosY_7, AssignFromStack_PosY_7);
            field = type.GetField("MasterRoleID", flag);
            app.RegisterCLRFieldGetter(field, get_MasterRoleID_8);
            app.RegisterCLRFieldSetter(field, set_MasterRoleID_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_MasterRoleID_8, AssignFromStack_MasterRoleID_8);
            field = type.GetField("Level", flag);
            app.RegisterCLRFieldGetter(field, get_Level_9);
            app.RegisterCLRFieldSetter(field, set_Level_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_Level_9, AssignFromStack_Level_9);
            args = new Type[] { };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static unsafe StackObject* get_RoleName_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The getter's only argument is the instance, so __ret is the slot one below __esp,
            // and the result replaces that slot once the instance has been read.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            StackObject* __cur = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = __cur;
            // The instance is converted out of the slot before Free releases it, because the same
            // slot is reused for the return value.
            global::Server.Data.MonsterData instance_of_this_method = (global::Server.Data.MonsterData)typeof(global::Server.Data.MonsterData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.RoleName;

            // The net effect on the stack is one slot in, the instance, and one slot out, the
            // string.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe StackObject* set_RoleName_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Two arguments sit below __esp: the instance at __esp-2 and the value, pushed last,
            // at __esp-1. For example, with __esp at slot 10 the value is slot 9 and the instance
            // is slot 8, and returning slot 8 pops both for this void setter.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            StackObject* __cur = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = __cur;
            // The value is on top, so it is read and freed first, and then the instance below it.
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            __cur = ILIntepreter.Minus(__esp, 2);
            ptr_of_this_method = __cur;
            global::Server.Data.MonsterData instance_of_this_method = (global::Server.Data.MonsterData)typeof(global::Server.Data.MonsterData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.RoleName = value;

            // Nothing is pushed because set_RoleName returns void, so __ret is simply the new top.
            return __ret;
        }


        static object get_BuffDataList_0(ref object o)
        {
            // The field holds a reference, so the caller gets the same List object that the
            // MonsterData holds, not a copy.
            return ((global::Server.Data.MonsterData)o).BuffDataList;
        }

        static unsafe StackObject* CopyToStack_BuffDataList_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MonsterData)o).BuffDataList;
            // The list reference is passed to PushObject with the managed stack list rather than
            // written into the slot's Value.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts null or any List&lt;BuffData&gt;; an object of another type throws
        /// InvalidCastException.
        /// </summary>
        static void set_BuffDataList_0(ref object o, object v)
        {
            ((global::Server.Data.MonsterData)o).BuffDataList = (System.Collections.Generic.List<Server.Data.BuffData>)v;
        }

        static unsafe StackObject* AssignFromStack_BuffDataList_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is converted with ToObject and adapted to List<BuffData> by CheckCLRTypes.
            // The pointer is returned unchanged, so the slot is not popped.
            System.Collections.Generic.List<Server.Data.BuffData> @BuffDataList = (System.Collections.Generic.List<Server.Data.BuffData>)typeof(System.Collections.Generic.List<Server.Data.BuffData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::Server.Data.MonsterData)o).BuffDataList = @BuffDataList;
            return ptr_of_this_method;
        }

        static object get_MaxLifeV_1(ref object o)
        {
            // The double is boxed on return, since the delegate's result type is object.
            return ((global::Server.Data.MonsterData)o).MaxLifeV;
        }

        /// <summary>
        /// Unboxing needs a boxed Double exactly: a boxed int such as 5 throws InvalidCastException
        /// instead of becoming 5.0, and null throws NullReferenceException.
        /// </summary>
        static void set_MaxLifeV_1(ref object o, object v)
        {
            ((global::Server.Data.MonsterData)o).MaxLifeV = (System.Double)v;
        }

        static object get_LifeV_2(ref object o)
        {
            return ((global::Server.Data.MonsterData)o).LifeV;
        }

        /// <summary>
        /// The same unboxing rule as MaxLifeV applies: v must box a System.Double.
        /// </summary>
        static void set_LifeV_2(ref object o, object v)
        {
            ((global::Server.Data.MonsterData)o).LifeV = (System.Double)v;
        }

        static object get_ExtensionID_3(ref object o)
        {
            return ((global::Server.Data.MonsterData)o).ExtensionID;
        }

        static unsafe StackObject* CopyToStack_ExtensionID_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MonsterData)o).ExtensionID;
            // ExtensionID is an int, so it is tagged Integer and stored inline in the slot, and
            // the following slot is returned as the new top.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ExtensionID_3(ref object o, object v)
        {
            ((global::Server.Data.MonsterData)o).ExtensionID = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_ExtensionID_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The value is taken directly from the slot as an int, with no ToObject conversion,
            // because the int fields are stored inline.
            System.Int32 @ExtensionID = ptr_of_this_method->Value;
            ((global::Server.Data.MonsterData)o).ExtensionID = @ExtensionID;
            return ptr_of_this_method;
        }


        static object get_LegionID_4(ref object o)
        {
            return ((global::Server.Data.MonsterData)o).LegionID;
        }

        static unsafe StackObject* CopyToStack_LegionID_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MonsterData)o).LegionID;
            // LegionID follows the inline int pattern: the type tag and value go into __ret, and
            // __ret + 1 is returned.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_LegionID_4(ref object o, object v)
        {
            ((global::Server.Data.MonsterData)o).LegionID = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_LegionID_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is read but not released; the caller owns the stack position, since
            // ptr_of_this_method is returned as given.
            System.Int32 @LegionID = ptr_of_this_method->Value;
            ((global::Server.Data.MonsterData)o).LegionID = @LegionID;
            return ptr_of_this_method;
        }


        static object get_RoleID_5(ref object o)
        {
            return ((global::Server.Data.MonsterData)o).RoleID;
        }

        /// <summary>
        /// RoleID is a long, so v must box an Int64. Its stack bindings further down go through
        /// PushObject and ToObject rather than the inline int path.
        /// </summary>
        static void set_RoleID_5(ref object o, object v)
        {
            ((global::Server.Data.MonsterData)o).RoleID = (System.Int64)v;
        }

        static object get_PosX_6(ref object o)
        {
            return ((global::Server.Data.MonsterData)o).PosX;
        }

        static unsafe StackObject* CopyToStack_PosX_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MonsterData)o).PosX;
            // PosX is written inline as an Integer slot. For example, a PosX of 12 leaves the slot
            // with ObjectType Integer and Value 12, and the slot after it is returned.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_PosX_6(ref object o, object v)
        {
            ((global::Server.Data.MonsterData)o).PosX = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_PosX_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's Value is assigned to PosX directly, so a value pushed as Integer arrives
            // unchanged.
            System.Int32 @PosX = ptr_of_this_method->Value;
            ((global::Server.Data.MonsterData)o).PosX = @PosX;
            return ptr_of_this_method;
        }


        static object get_PosY_7(ref object o)
        {
            return ((global::Server.Data.MonsterData)o).PosY;
        }

        static unsafe StackObject* CopyToStack_PosY_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MonsterData)o).PosY;
            // PosY uses the same inline int layout as PosX, with one slot consumed for the value.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_PosY_7(ref object o, object v)
        {
            ((global::Server.Data.MonsterData)o).PosY = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_PosY_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The int is read from the slot without conversion and written to the instance
            // referenced by o.
            System.Int32 @PosY = ptr_of_this_method->Value;
            ((global::Server.Data.MonsterData)o).PosY = @PosY;
            return ptr_of_this_method;
        }


        static object get_MasterRoleID_8(ref object o)
        {
            return ((global::Server.Data.MonsterData)o).MasterRoleID;
        }

        /// <summary>
        /// MasterRoleID is a long, like RoleID, so only a boxed Int64 unboxes here.
        /// </summary>
        static void set_MasterRoleID_8(ref object o, object v)
        {
            ((global::Server.Data.MonsterData)o).MasterRoleID = (System.Int64)v;
        }

        static object get_Level_9(ref object o)
        {
            return ((global::Server.Data.MonsterData)o).Level;
        }

        static unsafe StackObject* CopyToStack_Level_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MonsterData)o).Level;
            // Level is copied into the slot as an Integer, and the returned pointer advances by
            // exactly one slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Level_9(ref object o, object v)
        {
            ((global::Server.Data.MonsterData)o).Level = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_Level_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The Level value is read inline, and the pointer is returned unchanged.
            System.Int32 @Level = ptr_of_this_method->Value;
            ((global::Server.Data.MonsterData)o).Level = @Level;
            return ptr_of_this_method;
        }


        static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // There are no constructor arguments, so __ret stays at __esp and the new MonsterData
            // takes the top slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            var result_of_this_method = new global::Server.Data.MonsterData();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_MaxLifeV_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MonsterData)o).MaxLifeV;
            // The double is boxed into PushObject's object parameter instead of being written
            // inline like the int fields.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_MaxLifeV_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot goes through ToObject and the static form of CheckCLRTypes for
            // typeof(double), then is unboxed to double. This is the same conversion the
            // extension-call form performs elsewhere in this file.
            double @MaxLifeV = (double)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(double), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MonsterData)o).MaxLifeV = @MaxLifeV;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_LifeV_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MonsterData)o).LifeV;
            // LifeV follows the same PushObject path as MaxLifeV.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_LifeV_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // LifeV is converted and unboxed the same way as MaxLifeV, so the adapted object must
            // be a boxed double.
            double @LifeV = (double)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(double), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MonsterData)o).LifeV = @LifeV;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleID_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MonsterData)o).RoleID;
            // The long RoleID is boxed and handed to PushObject rather than stored as an inline
            // Integer.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleID_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The object from the slot is adapted by CheckCLRTypes and unboxed to long, so it must
            // be a boxed Int64 at that point.
            long @RoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MonsterData)o).RoleID = @RoleID;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_MasterRoleID_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MonsterData)o).MasterRoleID;
            // MasterRoleID is pushed through PushObject, the same way as RoleID.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_MasterRoleID_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The conversion matches RoleID: ToObject, CheckCLRTypes with typeof(long), then
            // unboxing.
            long @MasterRoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MonsterData)o).MasterRoleID = @MasterRoleID;
            return ptr_of_this_method;
        }
    }
}
