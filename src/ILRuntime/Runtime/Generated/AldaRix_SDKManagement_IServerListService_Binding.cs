/*
 * Lets scripts running in the ILRuntime interpreter call the members of
 * AldaRix.SDKManagement.IServerListService and read or write its fields directly on the CLR
 * object, without going through reflection on each access. Register looks up each method and field
 * by name, and methods also by exact parameter types, then hands the AppDomain a static handler
 * for it. Each method handler reads its arguments and then the target instance from the
 * interpreter's evaluation stack and calls the real member. It writes any result into the slot
 * where the instance sat and returns the new stack top. Each field gets an object-based getter and
 * setter plus a stack-based copy and assign pair. All handlers are private and are reached only
 * through the registrations made in Register.
 */
using System.Collections.Generic;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Marked unsafe because every handler reads and writes interpreter stack slots through raw
    /// StackObject pointers. The stack layout each handler relies on is the one the interpreter
    /// sets up: the instance first, then the arguments in declared order, with __esp pointing just
    /// past the last argument.
    /// </summary>
    unsafe class AldaRix_SDKManagement_IServerListService_Binding
    {
        /// <summary>
        /// Installs every method redirection and field accessor for IServerListService on the given
        /// AppDomain. Each lookup pairs a member name with its exact parameter list, so a handler
        /// is bound only to the overload whose signature matches.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on IServerListService itself, so
            // inherited members are not found here. Instance and Static are both set so the static
            // Instance field and the instance members resolve with the same flags, and only public
            // members are matched.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            System.Type type = typeof(AldaRix.SDKManagement.IServerListService);

            // An empty type array matches only the parameterless overload of GetCurServerInfo.
            args = new System.Type[] { };
            method = type.GetMethod("GetCurServerInfo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCurServerInfo_0);

            args = new System.Type[] { };
            // Properties are looked up by their accessor names, so get_AllServers is the getter of
            // AllServers rather than an ordinary method.
            method = type.GetMethod("get_AllServers", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_AllServers_1);
            // The single Int32 in the array selects the GetNewestServers overload that takes one
            // int, which GetNewestServers_2 reads as its count.
            args = new System.Type[] { typeof(System.Int32) };
            method = type.GetMethod("GetNewestServers", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetNewestServers_2);
            args = new System.Type[] { typeof(System.Int32) };
            method = type.GetMethod("GetServerName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetServerName_3);
            args = new System.Type[] { };
            method = type.GetMethod("GetRecommendedServers", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetRecommendedServers_4);
            args = new System.Type[] { typeof(System.Int32) };
            // The CurServerID setter is found by its accessor name set_CurServerID with an Int32
            // parameter, which matches the value it receives.
            method = type.GetMethod("set_CurServerID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_CurServerID_5);
            args = new System.Type[] { };
            method = type.GetMethod("get_CurServerID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_CurServerID_6);
            // The three types must match the declared parameter order of QueryAllServerData
            // exactly. QueryAllServerData_7 reads the matching stack slots in reverse, so changing
            // this list without changing that handler would bind the wrong values.
            args = new System.Type[] { typeof(System.Int32), typeof(System.Action<AldaRix.SDKManagement.ServerListRespondArgs>), typeof(System.Boolean) };
            method = type.GetMethod("QueryAllServerData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, QueryAllServerData_7);
            args = new System.Type[] { };
            method = type.GetMethod("GetUserServers", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetUserServers_8);
            args = new System.Type[] { };
            method = type.GetMethod("GetNewestServer", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetNewestServer_9);
            args = new System.Type[] { };
            method = type.GetMethod("StopService", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, StopService_10);
            args = new System.Type[] { };
            method = type.GetMethod("GetCategoryList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCategoryList_11);
            args = new System.Type[] { };
            method = type.GetMethod("HasUserServer", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, HasUserServer_12);
            args = new System.Type[] { };
            method = type.GetMethod("get_AllCategories", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_AllCategories_13);
            args = new System.Type[] { typeof(System.Int32) };
            method = type.GetMethod("GetServerInfo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetServerInfo_14);
            // SearchServers is matched by its one String parameter, which SearchServers_15 reads
            // as a reference object and frees, unlike the int parameters.
            args = new System.Type[] { typeof(System.String) };
            method = type.GetMethod("SearchServers", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SearchServers_15);
            args = new System.Type[] { };
            method = type.GetMethod("get_IsBigR", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_IsBigR_16);

            // From here on each public field gets four handlers. The getter and setter work on
            // boxed objects, and the binding pair copies the value straight to or from an
            // interpreter stack slot.
            field = type.GetField("Instance", flag);
            app.RegisterCLRFieldGetter(field, get_Instance_0);
            app.RegisterCLRFieldSetter(field, set_Instance_0);
            // The binding pair lets the interpreter move the field value through stack slots
            // directly instead of boxing it through get_Instance_0 or set_Instance_0.
            app.RegisterCLRFieldBinding(field, CopyToStack_Instance_0, AssignFromStack_Instance_0);
            field = type.GetField("mAllServers", flag);
            app.RegisterCLRFieldGetter(field, get_mAllServers_1);
            app.RegisterCLRFieldSetter(field, set_mAllServers_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_mAllServers_1, AssignFromStack_mAllServers_1);
            field = type.GetField("mSectionInfo", flag);
            app.RegisterCLRFieldGetter(field, get_mSectionInfo_2);
            app.RegisterCLRFieldSetter(field, set_mSectionInfo_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_mSectionInfo_2, AssignFromStack_mSectionInfo_2);
            field = type.GetField("mCategories", flag);
            app.RegisterCLRFieldGetter(field, get_mCategories_3);
            app.RegisterCLRFieldSetter(field, set_mCategories_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_mCategories_3, AssignFromStack_mCategories_3);
            // mCurServerID and mIsBigR hold primitives, so their stack handlers store the value
            // inline in the slot instead of in the managed object list.
            field = type.GetField("mCurServerID", flag);
            app.RegisterCLRFieldGetter(field, get_mCurServerID_4);
            app.RegisterCLRFieldSetter(field, set_mCurServerID_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_mCurServerID_4, AssignFromStack_mCurServerID_4);
            field = type.GetField("mIsBigR", flag);
            app.RegisterCLRFieldGetter(field, get_mIsBigR_5);
            app.RegisterCLRFieldSetter(field, set_mIsBigR_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_mIsBigR_5, AssignFromStack_mIsBigR_5);
            field = type.GetField("mOpenId", flag);
            app.RegisterCLRFieldGetter(field, get_mOpenId_6);
            app.RegisterCLRFieldSetter(field, set_mOpenId_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_mOpenId_6, AssignFromStack_mOpenId_6);
        }

        /// <summary>
        /// Handles a call to GetCurServerInfo. The only slot consumed is the instance, so one slot
        /// goes in and one result comes out, and the stack depth is unchanged.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* GetCurServerInfo_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The result is written into the slot that held the instance, which is the lowest slot
            // the call consumed.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject turns the slot into an object, looking it up in __mStack for reference
            // values. CheckCLRTypes then converts it to the CLR form before the cast to
            // IServerListService.
            AldaRix.SDKManagement.IServerListService instance_of_this_method = (AldaRix.SDKManagement.IServerListService)typeof(AldaRix.SDKManagement.IServerListService).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Frees the instance slot so its reference in __mStack is released before the same
            // slot is reused for the result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetCurServerInfo();

            // PushObject stores the result at __ret and returns the pointer just past it, which
            // becomes the interpreter's new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handles a read of the AllServers property. It follows the same one-slot-in, one-slot-out
        /// pattern as GetCurServerInfo_0.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* get_AllServers_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.SDKManagement.IServerListService instance_of_this_method = (AldaRix.SDKManagement.IServerListService)typeof(AldaRix.SDKManagement.IServerListService).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.AllServers;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handles GetNewestServers(int count). It consumes two slots, with the instance at __esp-2
        /// and count at __esp-1.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* GetNewestServers_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // With two slots consumed, __ret points at the instance slot. For example, if __esp is
            // slot 10, count sits at 9, the instance at 8, and the result goes to 8 with the new
            // top at 9.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A primitive int lives in the slot's Value itself, so it is read directly and needs
            // no Free.
            System.Int32 @count = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.SDKManagement.IServerListService instance_of_this_method = (AldaRix.SDKManagement.IServerListService)typeof(AldaRix.SDKManagement.IServerListService).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The instance is read only after count, because it sits deeper on the stack.
            var result_of_this_method = instance_of_this_method.GetNewestServers(@count);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handles GetServerName(int serverId). It uses the same two-slot layout as
        /// GetNewestServers_2, with serverId at __esp-1.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* GetServerName_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @serverId = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.SDKManagement.IServerListService instance_of_this_method = (AldaRix.SDKManagement.IServerListService)typeof(AldaRix.SDKManagement.IServerListService).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetServerName(@serverId);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handles GetRecommendedServers, which takes no arguments. It consumes only the instance
        /// slot and pushes one result.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* GetRecommendedServers_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.SDKManagement.IServerListService instance_of_this_method = (AldaRix.SDKManagement.IServerListService)typeof(AldaRix.SDKManagement.IServerListService).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetRecommendedServers();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handles an assignment to CurServerID. The two slots hold the instance at __esp-2 and the
        /// new int value at __esp-1.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* set_CurServerID_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The int value is taken straight from the slot's Value, so any 32-bit value passes
            // through unchanged.
            System.Int32 @value = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.SDKManagement.IServerListService instance_of_this_method = (AldaRix.SDKManagement.IServerListService)typeof(AldaRix.SDKManagement.IServerListService).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.CurServerID = value;

            // The setter returns nothing, so returning __ret unchanged pops both consumed slots
            // and pushes nothing, lowering the stack by two.
            return __ret;
        }

        /// <summary>
        /// Handles a read of CurServerID. It consumes the instance slot and leaves one int in its
        /// place.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* get_CurServerID_6(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.SDKManagement.IServerListService instance_of_this_method = (AldaRix.SDKManagement.IServerListService)typeof(AldaRix.SDKManagement.IServerListService).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.CurServerID;

            // Int results are stored inline. Marking the slot as Integer and placing the number in
            // Value avoids boxing it into __mStack.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Returning __ret + 1 marks exactly one slot as the pushed result, the same effect
            // PushObject has for reference results.
            return __ret + 1;
        }

        /// <summary>
        /// Handles QueryAllServerData(int backServerID, Action respond, bool isEnableCache) and
        /// returns its bool result to the interpreter.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* QueryAllServerData_7(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Four slots are consumed here. The instance is at __esp-4, backServerID at __esp-3,
            // respond at __esp-2 and isEnableCache at __esp-1, and the result replaces the
            // instance at __esp-4.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Bools travel as ints on the interpreter stack. Only a slot value of exactly 1 reads
            // as true, so a 0 or any other value passes false.
            System.Boolean @isEnableCache = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The delegate is a reference object held in __mStack, so it is converted through
            // CheckCLRTypes and its slot is freed right after. The two primitive arguments need no
            // freeing.
            System.Action<AldaRix.SDKManagement.ServerListRespondArgs> @respond = (System.Action<AldaRix.SDKManagement.ServerListRespondArgs>)typeof(System.Action<AldaRix.SDKManagement.ServerListRespondArgs>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Int32 @backServerID = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            AldaRix.SDKManagement.IServerListService instance_of_this_method = (AldaRix.SDKManagement.IServerListService)typeof(AldaRix.SDKManagement.IServerListService).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The arguments are passed in declared order even though they were read from the stack
            // top downward.
            var result_of_this_method = instance_of_this_method.QueryAllServerData(@backServerID, @respond, @isEnableCache);

            __ret->ObjectType = ObjectTypes.Integer;
            // The bool result is written back as the int 1 or 0, matching the encoding used when
            // bool arguments are read.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Handles GetUserServers, following the one-slot-in, one-slot-out pattern used for the
        /// other parameterless calls that return objects.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* GetUserServers_8(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.SDKManagement.IServerListService instance_of_this_method = (AldaRix.SDKManagement.IServerListService)typeof(AldaRix.SDKManagement.IServerListService).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetUserServers();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handles GetNewestServer, the parameterless overload. It is distinct from
        /// GetNewestServers_2, which takes a count.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* GetNewestServer_9(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.SDKManagement.IServerListService instance_of_this_method = (AldaRix.SDKManagement.IServerListService)typeof(AldaRix.SDKManagement.IServerListService).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetNewestServer();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handles StopService, which returns nothing. Returning __ret at __esp-1 pops the instance
        /// slot and pushes nothing.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* StopService_10(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.SDKManagement.IServerListService instance_of_this_method = (AldaRix.SDKManagement.IServerListService)typeof(AldaRix.SDKManagement.IServerListService).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.StopService();

            return __ret;
        }

        /// <summary>
        /// Handles GetCategoryList, which pushes its returned object in place of the instance.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* GetCategoryList_11(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.SDKManagement.IServerListService instance_of_this_method = (AldaRix.SDKManagement.IServerListService)typeof(AldaRix.SDKManagement.IServerListService).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetCategoryList();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handles HasUserServer. Its bool result is stored inline as 1 or 0 in the instance's old
        /// slot.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* HasUserServer_12(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.SDKManagement.IServerListService instance_of_this_method = (AldaRix.SDKManagement.IServerListService)typeof(AldaRix.SDKManagement.IServerListService).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.HasUserServer();

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Handles a read of the AllCategories property through its getter.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* get_AllCategories_13(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.SDKManagement.IServerListService instance_of_this_method = (AldaRix.SDKManagement.IServerListService)typeof(AldaRix.SDKManagement.IServerListService).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.AllCategories;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handles GetServerInfo(int serverId), using the same two-slot layout as GetServerName_3.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* GetServerInfo_14(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @serverId = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.SDKManagement.IServerListService instance_of_this_method = (AldaRix.SDKManagement.IServerListService)typeof(AldaRix.SDKManagement.IServerListService).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetServerInfo(@serverId);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handles SearchServers(string keyword). The keyword is at __esp-1 and the instance at
        /// __esp-2.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* SearchServers_15(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Unlike the int arguments, a string is a reference kept in __mStack, so it is
            // converted like an object and its slot is freed.
            System.String @keyword = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.SDKManagement.IServerListService instance_of_this_method = (AldaRix.SDKManagement.IServerListService)typeof(AldaRix.SDKManagement.IServerListService).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.SearchServers(@keyword);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handles a read of IsBigR and returns the bool as an inline 1 or 0.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* get_IsBigR_16(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.SDKManagement.IServerListService instance_of_this_method = (AldaRix.SDKManagement.IServerListService)typeof(AldaRix.SDKManagement.IServerListService).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsBigR;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }


        /// <summary>
        /// Instance is static, so o is ignored and the stored value is returned boxed as object.
        /// </summary>
        static object get_Instance_0(ref object o)
        {
            return AldaRix.SDKManagement.IServerListService.Instance;
        }
        /// <summary>
        /// Copies the static Instance value onto the interpreter stack at __ret and returns the
        /// slot just past it.
        /// </summary>
        static StackObject* CopyToStack_Instance_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.SDKManagement.IServerListService.Instance;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The cast stores null as null, and it throws InvalidCastException when v is not an
        /// IServerListService.
        /// </summary>
        static void set_Instance_0(ref object o, object v)
        {
            AldaRix.SDKManagement.IServerListService.Instance = (AldaRix.SDKManagement.IServerListService)v;
        }
        /// <summary>
        /// Reads the new Instance value from the given slot and stores it in the static field. It
        /// returns ptr_of_this_method unchanged and does not free the slot.
        /// </summary>
        static StackObject* AssignFromStack_Instance_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.SDKManagement.IServerListService @Instance = (AldaRix.SDKManagement.IServerListService)typeof(AldaRix.SDKManagement.IServerListService).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.SDKManagement.IServerListService.Instance = @Instance;
            return ptr_of_this_method;
        }

        /// <summary>
        /// o must be the IServerListService whose field is read. The cast throws when o is some
        /// other type.
        /// </summary>
        static object get_mAllServers_1(ref object o)
        {
            return ((AldaRix.SDKManagement.IServerListService)o).mAllServers;
        }
        /// <summary>
        /// Pushes the instance's mAllServers dictionary onto the interpreter stack as an object
        /// reference.
        /// </summary>
        static StackObject* CopyToStack_mAllServers_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.SDKManagement.IServerListService)o).mAllServers;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Expects v to be a Dictionary&lt;int, TMServerLeafInfo&gt; or null. Any other type makes
        /// the cast throw.
        /// </summary>
        static void set_mAllServers_1(ref object o, object v)
        {
            ((AldaRix.SDKManagement.IServerListService)o).mAllServers = (System.Collections.Generic.Dictionary<System.Int32, AldaRix.SDKManagement.TMServerLeafInfo>)v;
        }
        /// <summary>
        /// Converts the slot's object to the dictionary type and assigns it to the instance in o,
        /// leaving the stack pointer where it was.
        /// </summary>
        static StackObject* AssignFromStack_mAllServers_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int32, AldaRix.SDKManagement.TMServerLeafInfo> @mAllServers = (System.Collections.Generic.Dictionary<System.Int32, AldaRix.SDKManagement.TMServerLeafInfo>)typeof(System.Collections.Generic.Dictionary<System.Int32, AldaRix.SDKManagement.TMServerLeafInfo>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.SDKManagement.IServerListService)o).mAllServers = @mAllServers;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the instance's mSectionInfo, a TMServerNodeInfo, as a plain object.
        /// </summary>
        static object get_mSectionInfo_2(ref object o)
        {
            return ((AldaRix.SDKManagement.IServerListService)o).mSectionInfo;
        }
        /// <summary>
        /// Pushes mSectionInfo into __mStack at __ret and advances past that one slot.
        /// </summary>
        static StackObject* CopyToStack_mSectionInfo_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.SDKManagement.IServerListService)o).mSectionInfo;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// v must be a TMServerNodeInfo or null for the cast to succeed.
        /// </summary>
        static void set_mSectionInfo_2(ref object o, object v)
        {
            ((AldaRix.SDKManagement.IServerListService)o).mSectionInfo = (AldaRix.SDKManagement.TMServerNodeInfo)v;
        }
        /// <summary>
        /// Same pattern as AssignFromStack_mAllServers_1, but for the single TMServerNodeInfo held
        /// in mSectionInfo.
        /// </summary>
        static StackObject* AssignFromStack_mSectionInfo_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.SDKManagement.TMServerNodeInfo @mSectionInfo = (AldaRix.SDKManagement.TMServerNodeInfo)typeof(AldaRix.SDKManagement.TMServerNodeInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.SDKManagement.IServerListService)o).mSectionInfo = @mSectionInfo;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns mCategories, the dictionary of TMServerNodeInfo keyed by int.
        /// </summary>
        static object get_mCategories_3(ref object o)
        {
            return ((AldaRix.SDKManagement.IServerListService)o).mCategories;
        }
        /// <summary>
        /// Pushes the mCategories dictionary reference onto the interpreter stack.
        /// </summary>
        static StackObject* CopyToStack_mCategories_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.SDKManagement.IServerListService)o).mCategories;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// v must be a Dictionary&lt;int, TMServerNodeInfo&gt; or null for the cast to succeed.
        /// </summary>
        static void set_mCategories_3(ref object o, object v)
        {
            ((AldaRix.SDKManagement.IServerListService)o).mCategories = (System.Collections.Generic.Dictionary<System.Int32, AldaRix.SDKManagement.TMServerNodeInfo>)v;
        }
        /// <summary>
        /// Converts the stack object to the mCategories dictionary type before assigning it to the
        /// instance in o.
        /// </summary>
        static StackObject* AssignFromStack_mCategories_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int32, AldaRix.SDKManagement.TMServerNodeInfo> @mCategories = (System.Collections.Generic.Dictionary<System.Int32, AldaRix.SDKManagement.TMServerNodeInfo>)typeof(System.Collections.Generic.Dictionary<System.Int32, AldaRix.SDKManagement.TMServerNodeInfo>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.SDKManagement.IServerListService)o).mCategories = @mCategories;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the int field, so each call allocates a new boxed value.
        /// </summary>
        static object get_mCurServerID_4(ref object o)
        {
            return ((AldaRix.SDKManagement.IServerListService)o).mCurServerID;
        }
        /// <summary>
        /// Writes mCurServerID inline as an Integer slot instead of boxing it, then returns the
        /// slot just past it.
        /// </summary>
        static StackObject* CopyToStack_mCurServerID_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.SDKManagement.IServerListService)o).mCurServerID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// (int)v unboxes, so v must be a boxed Int32. A boxed long or short throws
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        static void set_mCurServerID_4(ref object o, object v)
        {
            ((AldaRix.SDKManagement.IServerListService)o).mCurServerID = (System.Int32)v;
        }
        /// <summary>
        /// Reads the int straight from the slot's Value, mirroring how CopyToStack_mCurServerID_4
        /// stores it.
        /// </summary>
        static StackObject* AssignFromStack_mCurServerID_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @mCurServerID = ptr_of_this_method->Value;
            ((AldaRix.SDKManagement.IServerListService)o).mCurServerID = @mCurServerID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the bool field for the object-based getter.
        /// </summary>
        static object get_mIsBigR_5(ref object o)
        {
            return ((AldaRix.SDKManagement.IServerListService)o).mIsBigR;
        }
        /// <summary>
        /// Stores the bool inline as 1 for true and 0 for false, matching the interpreter's int
        /// encoding of bools.
        /// </summary>
        static StackObject* CopyToStack_mIsBigR_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.SDKManagement.IServerListService)o).mIsBigR;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// (bool)v unboxes, so only a boxed Boolean is accepted. A null v throws
        /// NullReferenceException.
        /// </summary>
        static void set_mIsBigR_5(ref object o, object v)
        {
            ((AldaRix.SDKManagement.IServerListService)o).mIsBigR = (System.Boolean)v;
        }
        /// <summary>
        /// Only a slot value of exactly 1 sets mIsBigR to true, and every other value sets it to
        /// false.
        /// </summary>
        static StackObject* AssignFromStack_mIsBigR_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @mIsBigR = ptr_of_this_method->Value == 1;
            ((AldaRix.SDKManagement.IServerListService)o).mIsBigR = @mIsBigR;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the mOpenId string as an object, which may be null.
        /// </summary>
        static object get_mOpenId_6(ref object o)
        {
            return ((AldaRix.SDKManagement.IServerListService)o).mOpenId;
        }
        /// <summary>
        /// Pushes mOpenId as a reference object, because strings are kept in __mStack rather than
        /// inline.
        /// </summary>
        static StackObject* CopyToStack_mOpenId_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.SDKManagement.IServerListService)o).mOpenId;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The cast accepts a string or null and throws for any other type.
        /// </summary>
        static void set_mOpenId_6(ref object o, object v)
        {
            ((AldaRix.SDKManagement.IServerListService)o).mOpenId = (System.String)v;
        }
        /// <summary>
        /// Converts the slot's object to a string through CheckCLRTypes before storing it in
        /// mOpenId on the instance in o.
        /// </summary>
        static StackObject* AssignFromStack_mOpenId_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @mOpenId = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.SDKManagement.IServerListService)o).mOpenId = @mOpenId;
            return ptr_of_this_method;
        }
    }
}
