/*
 * Connects interpreted ILRuntime script code to a few host-side CLR members: a type registration
 * call and two stream deserializers in protobuf-net, one byte field of RoleEquipData, and several
 * static and instance members of RuneAttrLibraryVO. Each binding class's Register looks the member
 * up by reflection with an exact parameter-type list and gives the AppDomain a delegate, so script
 * calls to that member run the delegate rather than a reflective invoke. Every method delegate
 * follows one stack contract: arguments sit below __esp with the last one at __esp - 1, and they
 * are read from the top down and freed. The real member is then called, any result goes into the
 * lowest argument slot, and the pointer just past what was written is returned as the new stack
 * top. Register has to run on the AppDomain before script code calls a member, or the redirection
 * is not in place for those calls.
 */
using AldaRix.GameLogic;
namespace ILRuntime.Runtime.Generated {
    internal class ProtoBuf_PType_Binding {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            // DeclaredOnly limits the search to members declared on PType itself, so a member that
            // exists only on a base type would not be found; Instance and Static are both included
            // so one flag set serves either kind.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(ProtoBuf.PType);
            args = new System.Type[]{typeof(string), typeof(System.Type)};
            // The lookup requires the exact (string, Type) parameter list; an overload with other
            // parameter types does not match.
            method = type.GetMethod("RegisterType", flag, (System.Reflection.Binder)null, args, (System.Reflection.ParameterModifier[])null);
            // From here on, a script call to PType.RegisterType runs RegisterType_0 instead of
            // invoking the method through reflection.
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(RegisterType_0));
        }
        /// <summary>
        /// Redirection target for PType.RegisterType(string, Type). The interpreter pushed the name
        /// first and the Type second, so the Type is at __esp - 1 and the string is at __esp - 2.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* RegisterType_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr;
            // The call returns nothing, so returning the lowest argument slot pops both arguments:
            // with __esp at slot 10, the arguments occupy slots 8 and 9, and returning slot 8
            // leaves neither on the stack.
            ILRuntime.Runtime.Stack.StackObject* ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            ptr = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // Arguments are taken from the top down; CheckCLRTypes converts the interpreter's
            // stored value into the CLR type the method expects.
            System.Type registeredType = (System.Type)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Type), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr, domain, __mStack));
            // Free releases the slot, including any managed reference it holds in __mStack, so it
            // must come after the value has been copied into a local and not before.
            __intp.Free(ptr);
            ptr = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            string typeName = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);
            // The values are passed in declaration order (name, then type), which is the reverse
            // of the order in which they were read off the stack.
            ProtoBuf.PType.RegisterType(typeName, registeredType);
            return ret;
        }
        public ProtoBuf_PType_Binding() {
        }
    }
    internal class ProtoBuf_Serializer_Binding {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(ProtoBuf.Serializer);
            // Binds the overload that takes (Type, Stream); no other Deserialize overload is
            // registered by this class.
            args = new System.Type[]{typeof(System.Type), typeof(System.IO.Stream)};
            method = type.GetMethod("Deserialize", flag, (System.Reflection.Binder)null, args, (System.Reflection.ParameterModifier[])null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(Deserialize_0));
        }
        /// <summary>
        /// The stack holds the target Type at __esp - 2 and the Stream at __esp - 1; the
        /// deserialized object replaces the Type in the lower slot, so the call consumes two slots
        /// and leaves one.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* Deserialize_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr;
            ILRuntime.Runtime.Stack.StackObject* ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            ptr = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.IO.Stream source = (System.IO.Stream)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.IO.Stream), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);
            ptr = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Type targetType = (System.Type)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Type), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);
            // Any exception from the deserializer propagates to the interpreter; both argument
            // slots have already been freed by this point.
            object result = ProtoBuf.Serializer.Deserialize(targetType, source);
            object resultObj = result;
            // A cross-binding adaptor is a host-side wrapper around a script object, so its
            // ILInstance is pushed instead, and script code receives its own type rather than the
            // adaptor.
            if (resultObj is ILRuntime.Runtime.Enviorment.CrossBindingAdaptorType) {
                return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(ret, __mStack, ((ILRuntime.Runtime.Enviorment.CrossBindingAdaptorType)resultObj).ILInstance, true);
            } else return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(ret, __mStack, result, true);
        }
        public ProtoBuf_Serializer_Binding() {
        }
    }
    internal class ProtoBuf_Serializer_Binding_NonGeneric_Binding {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Reflection.MethodBase method;
            System.Type[] args;
            // Targets the nested Serializer.NonGeneric class, whose Deserialize takes the same
            // (Type, Stream) pair as the binding above.
            System.Type type = typeof(ProtoBuf.Serializer.NonGeneric);
            args = new System.Type[]{typeof(System.Type), typeof(System.IO.Stream)};
            method = type.GetMethod("Deserialize", flag, (System.Reflection.Binder)null, args, (System.Reflection.ParameterModifier[])null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(Deserialize_0));
        }
        /// <summary>
        /// Uses the same stack layout and result handling as
        /// ProtoBuf_Serializer_Binding.Deserialize_0; only the method that is called differs.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* Deserialize_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr;
            ILRuntime.Runtime.Stack.StackObject* ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            ptr = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.IO.Stream source = (System.IO.Stream)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.IO.Stream), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);
            ptr = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Type targetType = (System.Type)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Type), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);
            object result = ProtoBuf.Serializer.NonGeneric.Deserialize(targetType, source);
            object resultObj = result;
            // Adaptor results are unwrapped to their ILInstance here too, so script callers get
            // the same kind of result from both deserialize paths.
            if (resultObj is ILRuntime.Runtime.Enviorment.CrossBindingAdaptorType) {
                return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(ret, __mStack, ((ILRuntime.Runtime.Enviorment.CrossBindingAdaptorType)resultObj).ILInstance, true);
            } else return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(ret, __mStack, result, true);
        }
        public ProtoBuf_Serializer_Binding_NonGeneric_Binding() {
        }
    }
    internal class RoleEquipData_Binding {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Reflection.FieldInfo field;
            System.Type type = typeof(RoleEquipData);
            // Because the flags include both Instance and Static, byForge_lv matches whichever
            // kind of field it is; the casts below treat its value as a byte.
            field = type.GetField("byForge_lv", flag);
            // The getter and setter delegates give boxed, object-based access to the field, while
            // the pair registered next reads and writes it directly through interpreter stack
            // slots.
            app.RegisterCLRFieldGetter(field, new ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate(get_byForge_lv_0));
            app.RegisterCLRFieldSetter(field, new ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate(set_byForge_lv_0));
            app.RegisterCLRFieldBinding(field, new ILRuntime.Runtime.Enviorment.CLRFieldBindingDelegate(CopyToStack_byForge_lv_0), new ILRuntime.Runtime.Enviorment.CLRFieldBindingDelegate(AssignFromStack_byForge_lv_0));
        }
        /// <summary>
        /// Returns the byte boxed as object; the cast throws InvalidCastException if o is not a
        /// RoleEquipData.
        /// </summary>
        private static object get_byForge_lv_0(ref object o) {
            return ((RoleEquipData)o).byForge_lv;
        }
        /// <summary>
        /// Pushes the field onto the interpreter stack as an Integer. The byte is widened to int,
        /// so a forge level of 7 is stored as Value 7, and __ret + 1 is returned because exactly
        /// one slot was filled.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_byForge_lv_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack) {
            byte forgeLevel = ((RoleEquipData)o).byForge_lv;
            (*__ret).ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            (*__ret).Value = forgeLevel;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxing with (byte)v requires v to be a boxed byte; a boxed int such as 5 would throw
        /// InvalidCastException instead of converting.
        /// </summary>
        private static void set_byForge_lv_0(ref object o, object v) {
            ((RoleEquipData)o).byForge_lv = (byte)v;
        }
        /// <summary>
        /// Reads the new value from an Integer slot and narrows it to byte. In C#'s default
        /// unchecked context, a Value of 300 becomes 44 (300 - 256). The pointer is returned
        /// unchanged because nothing is pushed.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_byForge_lv_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack) {
            byte forgeLevel = (byte)(*ptr_of_this_method).Value;
            ((RoleEquipData)o).byForge_lv = forgeLevel;
            return ptr_of_this_method;
        }
        public RoleEquipData_Binding() {
        }
    }
    internal partial class RuneAttrLibraryVO_Binding {
        /// <summary>
        /// Registers eight redirections and reuses the args and method locals for each lookup.
        /// Property getters are found through their accessor method names, such as get_AttrMax, and
        /// new Type[0] restricts each match to the parameterless overload.
        /// </summary>
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(RuneAttrLibraryVO);
            // CalPower is matched by (int, int, double); CalPower_0 below reads these three values
            // back off the stack in reverse order.
            args = new System.Type[]{typeof(int), typeof(int), typeof(double)};
            method = type.GetMethod("CalPower", flag, (System.Reflection.Binder)null, args, (System.Reflection.ParameterModifier[])null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(CalPower_0));
            args = new System.Type[]{typeof(int), typeof(int)};
            method = type.GetMethod("Get", flag, (System.Reflection.Binder)null, args, (System.Reflection.ParameterModifier[])null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(Get_1));
            args = new System.Type[0];
            method = type.GetMethod("get_AttrMax", flag, (System.Reflection.Binder)null, args, (System.Reflection.ParameterModifier[])null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(get_AttrMax_2));
            args = new System.Type[0];
            method = type.GetMethod("get_AttrQualityValues", flag, (System.Reflection.Binder)null, args, (System.Reflection.ParameterModifier[])null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(get_AttrQualityValues_3));
            args = new System.Type[]{typeof(int)};
            method = type.GetMethod("GetVOListByLibraryID", flag, (System.Reflection.Binder)null, args, (System.Reflection.ParameterModifier[])null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(GetVOListByLibraryID_4));
            args = new System.Type[0];
            method = type.GetMethod("get_MinAttrValue", flag, (System.Reflection.Binder)null, args, (System.Reflection.ParameterModifier[])null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(get_MinAttrValue_5));
            args = new System.Type[0];
            method = type.GetMethod("get_MaxAttrValue", flag, (System.Reflection.Binder)null, args, (System.Reflection.ParameterModifier[])null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(get_MaxAttrValue_6));
            args = new System.Type[0];
            method = type.GetMethod("get_AttrID", flag, (System.Reflection.Binder)null, args, (System.Reflection.ParameterModifier[])null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(get_AttrID_7));
        }
        /// <summary>
        /// Both int arguments are stored inline in the StackObject's Value field, so they are read
        /// directly without CheckCLRTypes and hold no managed-stack reference to Free. The second
        /// argument is at __esp - 1 and the first at __esp - 2.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* Get_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Stack.StackObject* ptr;
            ILRuntime.Runtime.Stack.StackObject* ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            ptr = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int secondArg = (*ptr).Value;
            ptr = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int firstArg = (*ptr).Value;
            // The arguments go to Get in their original order, and the result object replaces the
            // first argument's slot, so two slots become one.
            RuneAttrLibraryVO result = RuneAttrLibraryVO.Get(firstArg, secondArg);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(ret, __mStack, result, false);
        }
        /// <summary>
        /// Instance property getter: the RuneAttrLibraryVO instance is the only stack entry, at
        /// __esp - 1. The returned List&lt;int&gt; overwrites that same slot, so the stack depth
        /// does not change.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* get_AttrQualityValues_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr;
            ILRuntime.Runtime.Stack.StackObject* ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            ptr = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            RuneAttrLibraryVO instance = (RuneAttrLibraryVO)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(RuneAttrLibraryVO), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);
            System.Collections.Generic.List<int> qualityValues = instance.AttrQualityValues;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(ret, __mStack, qualityValues, false);
        }
        /// <summary>
        /// Static call with a single int: the library ID is read inline from __esp - 1, and the
        /// returned dictionary takes over that slot.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* GetVOListByLibraryID_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Stack.StackObject* ptr;
            ILRuntime.Runtime.Stack.StackObject* ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            ptr = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int libraryID = (*ptr).Value;
            System.Collections.Generic.Dictionary<int, RuneAttrLibraryVO> voList = RuneAttrLibraryVO.GetVOListByLibraryID(libraryID);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(ret, __mStack, voList, false);
        }
        /// <summary>
        /// Works like the other getters, except that the int result is written straight into the
        /// slot as an Integer instead of going through PushObject; returning ret + 1 leaves one
        /// value where the instance was.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* get_AttrID_7(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr;
            ILRuntime.Runtime.Stack.StackObject* ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            ptr = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            RuneAttrLibraryVO instance = (RuneAttrLibraryVO)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(RuneAttrLibraryVO), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);
            int attrID = instance.AttrID;
            (*ret).ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            (*ret).Value = attrID;
            return ret + 1;
        }
        public RuneAttrLibraryVO_Binding() {
        }

        /// <summary>
        /// Three arguments: value (a double) at __esp - 1, propId at __esp - 2, and library at
        /// __esp - 3, which is also the result slot. Each is converted with CheckCLRTypes and freed
        /// before the next one is read.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CalPower_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            double @value = (double)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(double), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @propId = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            int @library = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Arguments are passed as (library, propId, value), the reverse of the read order. The
            // result lands in the library slot, so three slots collapse to one.
            var result_of_this_method = global::AldaRix.GameLogic.RuneAttrLibraryVO.CalPower(@library, @propId, @value);
            // Unlike the other redirections in this file, this call passes no trailing flag to
            // PushObject.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Property getter with the same layout as get_AttrQualityValues_3: the instance at __esp -
        /// 1 is read and freed, and its slot is then replaced by the AttrMax value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_AttrMax_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.RuneAttrLibraryVO instance_of_this_method = (global::AldaRix.GameLogic.RuneAttrLibraryVO)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.RuneAttrLibraryVO), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.AttrMax;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Reads MinAttrValue from the instance at __esp - 1 and writes the value back into that
        /// same slot, leaving the stack depth unchanged.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_MinAttrValue_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.RuneAttrLibraryVO instance_of_this_method = (global::AldaRix.GameLogic.RuneAttrLibraryVO)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.RuneAttrLibraryVO), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.MinAttrValue;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Follows the same pattern as get_MinAttrValue_5 but for MaxAttrValue; each accessor is
        /// looked up and registered separately in Register, so each needs its own redirection.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_MaxAttrValue_6(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.RuneAttrLibraryVO instance_of_this_method = (global::AldaRix.GameLogic.RuneAttrLibraryVO)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.RuneAttrLibraryVO), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.MaxAttrValue;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
