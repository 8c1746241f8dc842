/*
 * Lets interpreted ILRuntime code call members of AldaRix.GameLogic.ZhanMengConfigVO directly
 * instead of through reflection. Register looks up nine methods by exact parameter lists and binds
 * each one to a static wrapper below. It also binds the instance field MaxMember to a boxed getter
 * and setter and to a pair of stack copy functions. Each method wrapper reads its arguments off
 * the interpreter stack below __esp, with the last parameter nearest the top. It then calls the
 * real member and writes any result into the lowest argument slot. Register has to run on the
 * AppDomain before these redirections can apply.
 */
namespace ILRuntime.Runtime.Generated
{
    class AldaRix_GameLogic_ZhanMengConfigVO_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means members inherited from a base type are not found. Instance and
            // Static together let the same flags locate both the instance SetData and the static
            // helpers.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            System.Type type = typeof(AldaRix.GameLogic.ZhanMengConfigVO);
            // The Type array must list SetData's parameters in declaration order (string, five
            // ints, two strings), because GetMethod picks the overload whose signature matches
            // exactly.
            args = new System.Type[]{typeof(System.String), typeof(System.Int32), typeof(System.Int32), typeof(System.Int32), typeof(System.Int32), typeof(System.Int32), typeof(System.String), typeof(System.String)};
            method = type.GetMethod("SetData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetData_0);
            args = new System.Type[]{typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("GetZhanMengZhiWuMaxNum", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetZhanMengZhiWuMaxNum_1);
            args = new System.Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetMaxMemberNum", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetMaxMemberNum_2);
            args = new System.Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetShengJiZiJin", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetShengJiZiJin_3);
            // An empty Type array selects the parameterless overload of GetMaxZMLevel.
            args = new System.Type[]{};
            method = type.GetMethod("GetMaxZMLevel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetMaxZMLevel_4);
            args = new System.Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetZiJinLimit", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetZiJinLimit_5);
            args = new System.Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetWeiHunZiJin", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetWeiHunZiJin_6);
            args = new System.Type[]{typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("IsZhanMengGNOpen", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsZhanMengGNOpen_7);
            args = new System.Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetGNOpenLevel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetGNOpenLevel_8);


            // MaxMember is an instance field. The getter and setter pair serves boxed object
            // access, while the binding pair moves the int straight between a stack slot and the
            // field.
            field = type.GetField("MaxMember", flag);
            app.RegisterCLRFieldGetter(field, get_MaxMember_0);
            app.RegisterCLRFieldSetter(field, set_MaxMember_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_MaxMember_0, AssignFromStack_MaxMember_0);

        }


        /// <summary>
        /// This is an instance call with eight arguments, so it uses nine slots. __esp-1 holds the
        /// last argument, __esp-8 the first, and __esp-9 the instance, and __ret points at that
        /// lowest slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SetData_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 9);

            // String arguments live in __mStack, so they are fetched with ToObject and their slots
            // are freed. The int arguments below are read inline from Value and need no Free.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.String _gongnengNames = (System.String)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.String), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.String _nextUiPos = (System.String)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.String), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            System.Int32 _shengJiZiJin = ptr_of_this_method->Value;

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            System.Int32 _maxMember = ptr_of_this_method->Value;

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);
            System.Int32 _zijin = ptr_of_this_method->Value;

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 6);
            System.Int32 _maxlevel = ptr_of_this_method->Value;

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 7);
            System.Int32 _level = ptr_of_this_method->Value;

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 8);
            System.String _prefix = (System.String)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.String), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 9);
            // The instance sits beneath all the arguments, so it is read last. The cast through
            // CheckCLRTypes requires the slot to hold a ZhanMengConfigVO.
            AldaRix.GameLogic.ZhanMengConfigVO instance_of_this_method = (AldaRix.GameLogic.ZhanMengConfigVO)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(AldaRix.GameLogic.ZhanMengConfigVO), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Arguments go back in declaration order, the reverse of the order they were read off
            // the stack.
            instance_of_this_method.SetData(_prefix, _level, _maxlevel, _zijin, _maxMember, _shengJiZiJin, _nextUiPos, _gongnengNames);

            // SetData returns void, so returning __ret pushes nothing and drops all nine slots.
            return __ret;
        }

        /// <summary>
        /// This is a static call with two int arguments. _zhiwuType is the second parameter, so it
        /// sits at __esp-1, and _level, the first, sits at __esp-2. For example, a script call
        /// GetZhanMengZhiWuMaxNum(3, 1) leaves 3 at __esp-2 and 1 at __esp-1. The result overwrites
        /// the slot that held 3, and __ret+1 becomes the new top, one below the old __esp.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetZhanMengZhiWuMaxNum_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Int32 _zhiwuType = ptr_of_this_method->Value;

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Int32 _level = ptr_of_this_method->Value;


            System.Int32 result_of_this_method = AldaRix.GameLogic.ZhanMengConfigVO.GetZhanMengZhiWuMaxNum(_level, _zhiwuType);

            // The Integer tag tells the interpreter to read Value as an int.
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// For a static call with one argument, like this one, the result reuses the argument's own
        /// slot. __ret equals __esp-1 and __ret+1 equals the old __esp, so the stack height is
        /// unchanged.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetMaxMemberNum_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Int32 _level = ptr_of_this_method->Value;


            System.Int32 result_of_this_method = AldaRix.GameLogic.ZhanMengConfigVO.GetMaxMemberNum(_level);

            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// This follows the same one-int-in, one-int-out layout as GetMaxMemberNum_2, with the
        /// level in the single argument slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetShengJiZiJin_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Int32 _level = ptr_of_this_method->Value;


            System.Int32 result_of_this_method = AldaRix.GameLogic.ZhanMengConfigVO.GetShengJiZiJin(_level);

            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// With no arguments, __ret equals __esp. The result is therefore written into a fresh
        /// slot, and returning __ret+1 grows the stack by one.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetMaxZMLevel_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);


            System.Int32 result_of_this_method = AldaRix.GameLogic.ZhanMengConfigVO.GetMaxZMLevel();

            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Here, too, one int level argument is replaced in place by the int result.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetZiJinLimit_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Int32 _level = ptr_of_this_method->Value;


            System.Int32 result_of_this_method = AldaRix.GameLogic.ZhanMengConfigVO.GetZiJinLimit(_level);

            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// This wrapper has the same one-slot layout: the level is read from __esp-1 and the result
        /// is written back into that slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetWeiHunZiJin_6(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Int32 _level = ptr_of_this_method->Value;


            System.Int32 result_of_this_method = AldaRix.GameLogic.ZhanMengConfigVO.GetWeiHunZiJin(_level);

            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The static call takes two int arguments, with the type at __esp-1 and the level at
        /// __esp-2. The result lands in the level's slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* IsZhanMengGNOpen_7(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Int32 _gongnengType = ptr_of_this_method->Value;

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Int32 _level = ptr_of_this_method->Value;


            System.Boolean result_of_this_method = AldaRix.GameLogic.ZhanMengConfigVO.IsZhanMengGNOpen(_level, _gongnengType);

            // The bool is stored in an Integer slot, as 1 for true and 0 for false.
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// The single int argument is a type value, and the returned int replaces it in the same
        /// slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetGNOpenLevel_8(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Int32 _gongnengType = ptr_of_this_method->Value;


            System.Int32 result_of_this_method = AldaRix.GameLogic.ZhanMengConfigVO.GetGNOpenLevel(_gongnengType);

            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }


        /// <summary>
        /// This is the boxed getter: o must be a ZhanMengConfigVO instance, and the int comes back
        /// boxed as object.
        /// </summary>
        static object get_MaxMember_0(ref object o)
        {
            return ((AldaRix.GameLogic.ZhanMengConfigVO)o).MaxMember;
        }
        /// <summary>
        /// Writes the field's int inline into the __ret slot without boxing, then returns the slot
        /// above it as the new top.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_MaxMember_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ZhanMengConfigVO)o).MaxMember;
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The unboxing cast needs v to be a boxed Int32; a value boxed as any other numeric type
        /// fails the cast.
        /// </summary>
        static void set_MaxMember_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZhanMengConfigVO)o).MaxMember = (System.Int32)v;
        }
        /// <summary>
        /// Reads the int inline from the slot at ptr_of_this_method and stores it on o. It returns
        /// that pointer unchanged rather than moving it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_MaxMember_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @MaxMember = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ZhanMengConfigVO)o).MaxMember = @MaxMember;
            return ptr_of_this_method;
        }
    }
}
