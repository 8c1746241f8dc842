/*
 * Exposes Server.Data.CrystalPersonRankRes to ILRuntime-interpreted code. Register redirects its
 * public parameterless constructor and installs an object-based getter/setter and a stack-based
 * copy/assign pair for each of RankList, MyRank and firstRoleData. All three fields hold
 * references: a List of CrystalPerRankData, a single CrystalPerRankData and a RoleData. For that
 * reason every stack transfer here uses PushObject on the way out, and ToObject plus CheckCLRTypes
 * on the way in. Register has to run on the AppDomain before interpreted code uses the type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_CrystalPersonRankRes_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only public members declared on CrystalPersonRankRes itself are found; inherited
            // fields are not looked up here.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            System.Type[] args;
            Type type = typeof(global::Server.Data.CrystalPersonRankRes);
            args = new Type[]{};
            MethodBase method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
            FieldInfo field;
            // Fields are looked up by exact name, so each literal, including the lowercase
            // firstRoleData, has to match the field's spelling.
            field = type.GetField("RankList", flag);
            app.RegisterCLRFieldGetter(field, get_RankList_0);
            app.RegisterCLRFieldSetter(field, set_RankList_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RankList_0, AssignFromStack_RankList_0);
            field = type.GetField("MyRank", flag);
            app.RegisterCLRFieldGetter(field, get_MyRank_1);
            app.RegisterCLRFieldSetter(field, set_MyRank_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_MyRank_1, AssignFromStack_MyRank_1);
            // firstRoleData is typed as RoleData, so its delegates cast to that type rather than
            // to CrystalPerRankData.
            field = type.GetField("firstRoleData", flag);
            app.RegisterCLRFieldGetter(field, get_firstRoleData_2);
            app.RegisterCLRFieldSetter(field, set_firstRoleData_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_firstRoleData_2, AssignFromStack_firstRoleData_2);


        }


        static object get_RankList_0(ref object o)
        {
            return ((global::Server.Data.CrystalPersonRankRes)o).RankList;
        }

        /// <summary>
        /// Pushes the RankList reference through PushObject and returns the next free slot.
        /// </summary>
        static StackObject* CopyToStack_RankList_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CrystalPersonRankRes)o).RankList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast needs exactly List&lt;CrystalPerRankData&gt; or null; a list with another
        /// element type throws InvalidCastException.
        /// </summary>
        static void set_RankList_0(ref object o, object v)
        {
            ((global::Server.Data.CrystalPersonRankRes)o).RankList = (System.Collections.Generic.List<global::Server.Data.CrystalPerRankData>)v;
        }

        static StackObject* AssignFromStack_RankList_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes is given the closed generic list type, so the slot's object is coerced
            // to List<CrystalPerRankData> before the cast.
            System.Collections.Generic.List<global::Server.Data.CrystalPerRankData> @RankList = (System.Collections.Generic.List<global::Server.Data.CrystalPerRankData>)typeof(System.Collections.Generic.List<global::Server.Data.CrystalPerRankData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::Server.Data.CrystalPersonRankRes)o).RankList = RankList;
            // Returns the pointer it received; adjusting the stack after the store is up to the
            // caller.
            return ptr_of_this_method;
        }

        static object get_MyRank_1(ref object o)
        {
            return ((global::Server.Data.CrystalPersonRankRes)o).MyRank;
        }

        static StackObject* CopyToStack_MyRank_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CrystalPersonRankRes)o).MyRank;
            // MyRank is a single CrystalPerRankData reference and is pushed through PushObject,
            // like the list.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v must be a CrystalPerRankData or null; any other type fails the cast.
        /// </summary>
        static void set_MyRank_1(ref object o, object v)
        {
            ((global::Server.Data.CrystalPersonRankRes)o).MyRank = (global::Server.Data.CrystalPerRankData)v;
        }

        static StackObject* AssignFromStack_MyRank_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same conversion as RankList, with CrystalPerRankData as the target type.
            global::Server.Data.CrystalPerRankData @MyRank = (global::Server.Data.CrystalPerRankData)typeof(global::Server.Data.CrystalPerRankData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::Server.Data.CrystalPersonRankRes)o).MyRank = MyRank;
            return ptr_of_this_method;
        }

        static object get_firstRoleData_2(ref object o)
        {
            return ((global::Server.Data.CrystalPersonRankRes)o).firstRoleData;
        }

        static StackObject* CopyToStack_firstRoleData_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CrystalPersonRankRes)o).firstRoleData;
            // Pushes the RoleData reference and returns the slot after it.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The target type here is RoleData, unlike MyRank, so a CrystalPerRankData cannot be
        /// stored in this field.
        /// </summary>
        static void set_firstRoleData_2(ref object o, object v)
        {
            ((global::Server.Data.CrystalPersonRankRes)o).firstRoleData = (global::Server.Data.RoleData)v;
        }

        static StackObject* AssignFromStack_firstRoleData_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's object is coerced to RoleData through the domain and __mStack before the
            // assignment.
            global::Server.Data.RoleData @firstRoleData = (global::Server.Data.RoleData)typeof(global::Server.Data.RoleData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::Server.Data.CrystalPersonRankRes)o).firstRoleData = firstRoleData;
            return ptr_of_this_method;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // No arguments come before the call, so Minus(__esp, 0) leaves the return slot at the
            // stack top, where the new instance is pushed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.CrystalPersonRankRes();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
