/*
 * Lets tests reach non-public members of PhysicalCalculator.Function types through the MSTest
 * PrivateType and PrivateObject helpers. Three of the accessors cover types that expose Invoke,
 * BeginInvoke and EndInvoke taking physical quantities, and the fourth extends
 * NametableItem_Accessor for PhysicalQuantityFunction. Each class resolves its target type in its
 * static constructor by assembly and type name. Each forwarded call builds a Type array to choose
 * the overload and an object array for the arguments, then casts the result back. Ref and out
 * parameters are sent as by-ref types and read back from the argument array after the call. A
 * state object that is itself an accessor is unwrapped to its target first.
 */
using PhysicalCalculator.Function;
using PhysicalCalculator.Identifiers;
using PhysicalMeasure;
using System;
using System.Collections.Generic;

namespace PhysicalCalculator.Function {
    /// <summary>
    /// Stands in for ZeroParamFunction. It is reached only through instances built by AttachShadow
    /// or by the PrivateObject constructor.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PhysicalCalculator.Function.ZeroParamFunction")]
    public class ZeroParamFunction_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        static ZeroParamFunction_Accessor() {
            // Gives the target lookup by name; each accessor class in this file holds its own
            // handle.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Function.ZeroParamFunction");
        }

        public ZeroParamFunction_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a)
            : base(a) {
        }

        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }

        /// <summary>
        /// Wraps a live ZeroParamFunction object so that the virtual members below can forward
        /// calls to it.
        /// </summary>
        public static ZeroParamFunction_Accessor AttachShadow(Object a) {
            return new ZeroParamFunction_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Invoke@0")]
        public virtual IPhysicalQuantity Invoke() {
            Type[] params_ = new Type[0];
            object[] paramsArray = new object[0];
            return ((IPhysicalQuantity)(this.m_privateObject.Invoke("Invoke", params_, paramsArray)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BeginInvoke@2")]
        public virtual IAsyncResult BeginInvoke(AsyncCallback callback, Object @object) {
            Type[] params_ = new Type[2];
            object[] paramsArray = new object[2];
            params_[0] = typeof(AsyncCallback);
            params_[1] = typeof(Object);
            paramsArray[0] = callback;
            // If the state object is an accessor, its Target, the real wrapped object, is passed
            // instead, so the target never receives a wrapper. Null, or any other object, is
            // passed through as it is.
            paramsArray[1] = ((@object != null) ? (((@object is Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow) ? ((@object as Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow).Target) : @object)) : @object);
            return ((IAsyncResult)(this.m_privateObject.Invoke("BeginInvoke", params_, paramsArray)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("EndInvoke@1")]
        public virtual IPhysicalQuantity EndInvoke(IAsyncResult result) {
            Type[] params_ = new Type[1];
            object[] paramsArray = new object[1];
            params_[0] = typeof(IAsyncResult);
            paramsArray[0] = result;
            return ((IPhysicalQuantity)(this.m_privateObject.Invoke("EndInvoke", params_, paramsArray)));
        }
    }

    /// <summary>
    /// Stands in for UnaryFunction_PQ, whose Invoke takes one IPhysicalQuantity.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PhysicalCalculator.Function.UnaryFunction_PQ")]
    public class UnaryFunction_PQ_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        static UnaryFunction_PQ_Accessor() {
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Function.UnaryFunction_PQ");
        }

        public UnaryFunction_PQ_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a)
            : base(a) {
        }

        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }

        public static UnaryFunction_PQ_Accessor AttachShadow(Object a) {
            return new UnaryFunction_PQ_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Invoke@1")]
        public virtual IPhysicalQuantity Invoke(IPhysicalQuantity pq) {
            Type[] params_ = new Type[1];
            object[] paramsArray = new object[1];
            params_[0] = typeof(IPhysicalQuantity);
            paramsArray[0] = pq;
            return ((IPhysicalQuantity)(this.m_privateObject.Invoke("Invoke", params_, paramsArray)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BeginInvoke@3")]
        public virtual IAsyncResult BeginInvoke(IPhysicalQuantity pq, AsyncCallback callback, Object @object) {
            Type[] params_ = new Type[3];
            object[] paramsArray = new object[3];
            params_[0] = typeof(IPhysicalQuantity);
            params_[1] = typeof(AsyncCallback);
            params_[2] = typeof(Object);
            paramsArray[0] = pq;
            paramsArray[1] = callback;
            paramsArray[2] = ((@object != null) ? (((@object is Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow) ? ((@object as Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow).Target) : @object)) : @object);
            return ((IAsyncResult)(this.m_privateObject.Invoke("BeginInvoke", params_, paramsArray)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("EndInvoke@1")]
        public virtual IPhysicalQuantity EndInvoke(IAsyncResult result) {
            Type[] params_ = new Type[1];
            object[] paramsArray = new object[1];
            params_[0] = typeof(IAsyncResult);
            paramsArray[0] = result;
            return ((IPhysicalQuantity)(this.m_privateObject.Invoke("EndInvoke", params_, paramsArray)));
        }
    }

    /// <summary>
    /// Stands in for BinaryFunction_PQ_SB, whose calls take a quantity and an SByte.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PhysicalCalculator.Function.BinaryFunction_PQ_SB")]
    public class BinaryFunction_PQ_SB_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        static BinaryFunction_PQ_SB_Accessor() {
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Function.BinaryFunction_PQ_SB");
        }

        public BinaryFunction_PQ_SB_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a)
            : base(a) {
        }

        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }

        public static BinaryFunction_PQ_SB_Accessor AttachShadow(Object a) {
            return new BinaryFunction_PQ_SB_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Invoke@2")]
        public virtual IPhysicalQuantity Invoke(IPhysicalQuantity pq, SByte sb) {
            Type[] params_ = new Type[2];
            object[] paramsArray = new object[2];
            params_[0] = typeof(IPhysicalQuantity);
            params_[1] = typeof(SByte);
            paramsArray[0] = pq;
            paramsArray[1] = sb;
            return ((IPhysicalQuantity)(this.m_privateObject.Invoke("Invoke", params_, paramsArray)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BeginInvoke@4")]
        public virtual IAsyncResult BeginInvoke(IPhysicalQuantity pq, SByte sb, AsyncCallback callback, Object @object) {
            Type[] params_ = new Type[4];
            object[] paramsArray = new object[4];
            params_[0] = typeof(IPhysicalQuantity);
            params_[1] = typeof(SByte);
            params_[2] = typeof(AsyncCallback);
            params_[3] = typeof(Object);
            paramsArray[0] = pq;
            paramsArray[1] = sb;
            paramsArray[2] = callback;
            paramsArray[3] = ((@object != null) ? (((@object is Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow) ? ((@object as Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow).Target) : @object)) : @object);
            return ((IAsyncResult)(this.m_privateObject.Invoke("BeginInvoke", params_, paramsArray)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("EndInvoke@1")]
        public virtual IPhysicalQuantity EndInvoke(IAsyncResult result) {
            Type[] params_ = new Type[1];
            object[] paramsArray = new object[1];
            params_[0] = typeof(IAsyncResult);
            paramsArray[0] = result;
            return ((IPhysicalQuantity)(this.m_privateObject.Invoke("EndInvoke", params_, paramsArray)));
        }
    }

    /// <summary>
    /// Stands in for BinaryFunction_PQ_PQ, whose calls take two quantities.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PhysicalCalculator.Function.BinaryFunction_PQ_PQ")]
    public class BinaryFunction_PQ_PQ_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        static BinaryFunction_PQ_PQ_Accessor() {
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Function.BinaryFunction_PQ_PQ");
        }

        public BinaryFunction_PQ_PQ_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a)
            : base(a) {
        }

        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }

        public static BinaryFunction_PQ_PQ_Accessor AttachShadow(Object a) {
            return new BinaryFunction_PQ_PQ_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Invoke@2")]
        public virtual IPhysicalQuantity Invoke(IPhysicalQuantity pq1, IPhysicalQuantity pq2) {
            Type[] params_ = new Type[2];
            object[] paramsArray = new object[2];
            params_[0] = typeof(IPhysicalQuantity);
            params_[1] = typeof(IPhysicalQuantity);
            paramsArray[0] = pq1;
            paramsArray[1] = pq2;
            return ((IPhysicalQuantity)(this.m_privateObject.Invoke("Invoke", params_, paramsArray)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BeginInvoke@4")]
        public virtual IAsyncResult BeginInvoke(IPhysicalQuantity pq1, IPhysicalQuantity pq2, AsyncCallback callback, Object @object) {
            Type[] params_ = new Type[4];
            object[] paramsArray = new object[4];
            params_[0] = typeof(IPhysicalQuantity);
            params_[1] = typeof(IPhysicalQuantity);
            params_[2] = typeof(AsyncCallback);
            params_[3] = typeof(Object);
            paramsArray[0] = pq1;
            paramsArray[1] = pq2;
            paramsArray[2] = callback;
            paramsArray[3] = ((@object != null) ? (((@object is Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow) ? ((@object as Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow).Target) : @object)) : @object);
            return ((IAsyncResult)(this.m_privateObject.Invoke("BeginInvoke", params_, paramsArray)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("EndInvoke@1")]
        public virtual IPhysicalQuantity EndInvoke(IAsyncResult result) {
            Type[] params_ = new Type[1];
            object[] paramsArray = new object[1];
            params_[0] = typeof(IAsyncResult);
            paramsArray[0] = result;
            return ((IPhysicalQuantity)(this.m_privateObject.Invoke("EndInvoke", params_, paramsArray)));
        }
    }

    /// <summary>
    /// Extends NametableItem_Accessor, so members inherited from the name-table item can be reached
    /// through the base accessor's forwarding.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PhysicalCalculator.Function.PhysicalQuantityFunction")]
    public class PhysicalQuantityFunction_Accessor : PhysicalCalculator.Identifiers.NametableItem_Accessor {
        /// <summary>
        /// A separate handle from the base accessor's field of the same name. Static code in this
        /// class resolves against PhysicalQuantityFunction, not against the base target.
        /// </summary>
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        static PhysicalQuantityFunction_Accessor() {
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Function.PhysicalQuantityFunction");
        }

        public PhysicalQuantityFunction_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a)
            : base(a) {
        }

        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }

        /// <summary>
        /// The new modifier hides the base AttachShadow. A call made through the base class name
        /// returns a base accessor, not this type.
        /// </summary>
        public static new PhysicalQuantityFunction_Accessor AttachShadow(Object a) {
            return new PhysicalQuantityFunction_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Identifierkind")]
        public override PhysicalCalculator.Identifiers.IdentifierKind Identifierkind {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Identifierkind@0")]
            get {
                Type[] params_ = new Type[0];
                object[] paramsArray = new object[0];
                // The property is read by invoking its compiled getter method, get_Identifierkind,
                // by name.
                return ((PhysicalCalculator.Identifiers.IdentifierKind)(this.m_privateObject.Invoke("get_Identifierkind", params_, paramsArray)));
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ToListString@1")]
        public override string ToListString(string Name) {
            Type[] params_ = new Type[1];
            object[] paramsArray = new object[1];
            params_[0] = typeof(string);
            paramsArray[0] = Name;
            return ((string)(this.m_privateObject.Invoke("ToListString", params_, paramsArray)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Parameterlist")]
        public List<PhysicalCalculator.Identifiers.PhysicalQuantityFunctionParam> Parameterlist {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Parameterlist@0")]
            get {
                Type[] params_ = new Type[0];
                object[] paramsArray = new object[0];
                return ((List<PhysicalCalculator.Identifiers.PhysicalQuantityFunctionParam>)(this.m_privateObject.Invoke("get_Parameterlist", params_, paramsArray)));
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ParamListAdd@1")]
        public void ParamListAdd(PhysicalCalculator.Identifiers.PhysicalQuantityFunctionParam param) {
            Type[] params_ = new Type[1];
            object[] paramsArray = new object[1];
            params_[0] = typeof(PhysicalCalculator.Identifiers.PhysicalQuantityFunctionParam);
            paramsArray[0] = param;
            this.m_privateObject.Invoke("ParamListAdd", params_, paramsArray);
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ParameterlistStr@0")]
        public string ParameterlistStr() {
            Type[] params_ = new Type[0];
            object[] paramsArray = new object[0];
            return ((string)(this.m_privateObject.Invoke("ParameterlistStr", params_, paramsArray)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CheckParams@2")]
        public bool CheckParams(List<IPhysicalQuantity> actualParameterlist, ref string resultLine) {
            Type[] params_ = new Type[2];
            object[] paramsArray = new object[2];
            params_[0] = typeof(List<IPhysicalQuantity>);
            params_[1] = Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow.MakeByRefType(typeof(string));
            paramsArray[0] = actualParameterlist;
            paramsArray[1] = resultLine;
            bool @bool = ((bool)(this.m_privateObject.Invoke("CheckParams", params_, paramsArray)));
            // This copy back must come after Invoke, because only then does slot 1 hold the
            // target's written value.
            resultLine = ((string)(paramsArray[1]));
            return @bool;
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Evaluate@4")]
        public virtual bool Evaluate(CalculatorEnvironment localContext, List<IPhysicalQuantity> parameterlist, out IPhysicalQuantity functionResult, ref string resultLine) {
            Type[] params_ = new Type[4];
            object[] paramsArray = new object[4];
            params_[0] = typeof(CalculatorEnvironment);
            params_[1] = typeof(List<IPhysicalQuantity>);
            params_[2] = Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow.MakeByRefType(typeof(IPhysicalQuantity));
            params_[3] = Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow.MakeByRefType(typeof(string));
            paramsArray[0] = localContext;
            paramsArray[1] = parameterlist;
            paramsArray[3] = resultLine;
            // If Invoke throws, neither out value is assigned, and the exception reaches the
            // caller.
            bool @bool = ((bool)(this.m_privateObject.Invoke("Evaluate", params_, paramsArray)));
            // Both by-ref slots are read back only after the call, in slot order. functionResult
            // is set from slot 2 and resultLine from slot 3.
            functionResult = ((IPhysicalQuantity)(paramsArray[2]));
            resultLine = ((string)(paramsArray[3]));
            return @bool;
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("formalparamlist")]
        public List<PhysicalCalculator.Identifiers.PhysicalQuantityFunctionParam> formalparamlist {
            get {
                object obj = this.m_privateObject.GetField("formalparamlist");
                Type type = typeof(List<PhysicalCalculator.Identifiers.PhysicalQuantityFunctionParam>);
                // If the declared type were itself an accessor type, its static AttachShadow would
                // be found and called to wrap the raw field value. Otherwise the raw value is
                // returned as it is.
                if (type.IsSubclassOf(typeof(Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))){
                    System.Reflection.MethodInfo methodInfo = type.GetMethod("AttachShadow");
                    object[] paramsArray = new object[1];
                    paramsArray[0] = obj;
                    obj = methodInfo.Invoke(null, paramsArray);
                }
                return ((List<PhysicalCalculator.Identifiers.PhysicalQuantityFunctionParam>)obj);
            }
            set {
                // Replaces the field's list with the given value, without any checks the target's
                // methods might apply.
                this.m_privateObject.SetField("formalparamlist", value);
            }
        }
    }
}
