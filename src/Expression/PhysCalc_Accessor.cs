/*
 * Lets test code reach members of PhysicalCalculator.Expression types that are not public, using
 * the MSTest PrivateType and PrivateObject reflection helpers. Each accessor class resolves its
 * target type once, by assembly display name and full type name, in its static constructor, and
 * keeps the handle in m_privateType. Every member then forwards to the target by a string name and
 * casts the returned object back to the expected type. The OperatorKind accessor exposes the
 * enum's named values as static properties, plus the underlying value__ field. The extensions
 * accessor wraps four static methods that each take one argument. A renamed target member breaks
 * only when the forwarding call runs, because the compiler never sees the lookup strings.
 */
using PhysicalCalculator.Expression;
using System;

namespace PhysicalCalculator.Expression {
    /// <summary>
    /// The string names the full type that this class stands in for. It must match the target
    /// exactly, because nothing links the two at compile time.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PhysicalCalculator.Expression.OperatorKind")]
    public class OperatorKind_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        /// <summary>
        /// The handle is shared by all instances. Static members read through it directly, while
        /// instance members go through the PrivateObject that BaseShadow holds as m_privateObject.
        /// </summary>
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        static OperatorKind_Accessor() {
            // The target is located from these two strings, not from a compile-time type
            // reference, so it can be reached even though it is not public.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Expression.OperatorKind");
        }

        /// <summary>
        /// Wraps a PrivateObject that the caller has already built around an OperatorKind value.
        /// </summary>
        public OperatorKind_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a)
            : base(a) {
        }

        /// <summary>
        /// Builds a new instance of the referenced type, passing null as the argument list, and
        /// shadows it.
        /// </summary>
        public OperatorKind_Accessor()
            : base(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(m_privateType.ReferencedType, null)) {
        }

        /// <summary>
        /// Gives tests the raw PrivateType when they need reflection calls that this class does not
        /// wrap.
        /// </summary>
        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }

        /// <summary>
        /// Wraps an existing object as the shadowed type. An enum value passed here is boxed, so
        /// the shadow works on the boxed copy and not on the caller's variable.
        /// </summary>
        public static OperatorKind_Accessor AttachShadow(Object a) {
            return new OperatorKind_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }

        /// <summary>
        /// The attribute ties this property to the enum's instance field value__, which holds its
        /// underlying integer.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("value__")]
        public Int32 value__ {
            get {
                // The field comes back as an object and is unboxed to int.
                return ((int)(this.m_privateObject.GetField("value__")));
            }
            set {
                // The write goes to the boxed value held by m_privateObject. Because boxing copied
                // the value in AttachShadow, the caller's own variable stays as it was.
                this.m_privateObject.SetField("value__", value);
            }
        }

        /// <summary>
        /// Each named enum value is read as a static field of the target type and unboxed to
        /// OperatorKind. For example, none returns the same value as OperatorKind.none.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("none")]
        public static OperatorKind none {
            get {
                return ((OperatorKind)(m_privateType.GetStaticField("none")));
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("parenbegin")]
        public static OperatorKind parenbegin {
            get {
                return ((OperatorKind)(m_privateType.GetStaticField("parenbegin")));
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("parenend")]
        public static OperatorKind parenend {
            get {
                return ((OperatorKind)(m_privateType.GetStaticField("parenend")));
            }
        }

        /// <summary>
        /// The name equals differs from object.Equals only in letter case, so the two do not clash.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("equals")]
        public static OperatorKind equals {
            get {
                return ((OperatorKind)(m_privateType.GetStaticField("equals")));
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("differs")]
        public static OperatorKind differs {
            get {
                return ((OperatorKind)(m_privateType.GetStaticField("differs")));
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("lessthan")]
        public static OperatorKind lessthan {
            get {
                return ((OperatorKind)(m_privateType.GetStaticField("lessthan")));
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("largerthan")]
        public static OperatorKind largerthan {
            get {
                return ((OperatorKind)(m_privateType.GetStaticField("largerthan")));
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("lessorequals")]
        public static OperatorKind lessorequals {
            get {
                return ((OperatorKind)(m_privateType.GetStaticField("lessorequals")));
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("largerorequals")]
        public static OperatorKind largerorequals {
            get {
                return ((OperatorKind)(m_privateType.GetStaticField("largerorequals")));
            }
        }

        /// <summary>
        /// The same static-field lookup as the other values, keyed by the string "not".
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("not")]
        public static OperatorKind not {
            get {
                return ((OperatorKind)(m_privateType.GetStaticField("not")));
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("add")]
        public static OperatorKind add {
            get {
                return ((OperatorKind)(m_privateType.GetStaticField("add")));
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("sub")]
        public static OperatorKind sub {
            get {
                return ((OperatorKind)(m_privateType.GetStaticField("sub")));
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("mult")]
        public static OperatorKind mult {
            get {
                return ((OperatorKind)(m_privateType.GetStaticField("mult")));
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("div")]
        public static OperatorKind div {
            get {
                return ((OperatorKind)(m_privateType.GetStaticField("div")));
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("pow")]
        public static OperatorKind pow {
            get {
                return ((OperatorKind)(m_privateType.GetStaticField("pow")));
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("root")]
        public static OperatorKind root {
            get {
                return ((OperatorKind)(m_privateType.GetStaticField("root")));
            }
        }

        /// <summary>
        /// The two unary values are separate names from add and sub, so each one is read by its own
        /// string.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("unaryplus")]
        public static OperatorKind unaryplus {
            get {
                return ((OperatorKind)(m_privateType.GetStaticField("unaryplus")));
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("unaryminus")]
        public static OperatorKind unaryminus {
            get {
                return ((OperatorKind)(m_privateType.GetStaticField("unaryminus")));
            }
        }
    }

    /// <summary>
    /// Has no parameterless constructor and no instance members in use. Tests call its static
    /// methods, which forward to the target's static methods.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PhysicalCalculator.Expression.OperatorKindExtensions")]
    public class OperatorKindExtensions_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        static OperatorKindExtensions_Accessor() {
            // Resolved the same way as the OperatorKind accessor, but against the extensions type.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Expression.OperatorKindExtensions");
        }

        public OperatorKindExtensions_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a)
            : base(a) {
        }

        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }

        public static OperatorKindExtensions_Accessor AttachShadow(Object a) {
            return new OperatorKindExtensions_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("OperatorPrecedence@1")]
        public static OperatorKind OperatorPrecedence(OperatorKind operatoren) {
            Type[] params_ = new Type[1];
            object[] paramsArray = new object[1];
            params_[0] = typeof(OperatorKind);
            paramsArray[0] = operatoren;
            // InvokeStatic returns an object, which is unboxed to OperatorKind.
            return ((OperatorKind)(m_privateType.InvokeStatic("OperatorPrecedence", params_, paramsArray)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("OperatorKindFromChar@1")]
        public static OperatorKind OperatorKindFromChar(char c) {
            Type[] params_ = new Type[1];
            object[] paramsArray = new object[1];
            params_[0] = typeof(char);
            paramsArray[0] = c;
            return ((OperatorKind)(m_privateType.InvokeStatic("OperatorKindFromChar", params_, paramsArray)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("OperatorKindFromChar1Equal@1")]
        public static OperatorKind OperatorKindFromChar1Equal(char c) {
            Type[] params_ = new Type[1];
            object[] paramsArray = new object[1];
            params_[0] = typeof(char);
            paramsArray[0] = c;
            return ((OperatorKind)(m_privateType.InvokeStatic("OperatorKindFromChar1Equal", params_, paramsArray)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Precedence@1")]
        public static OperatorKind Precedence(OperatorKind operatoren) {
            Type[] params_ = new Type[1];
            object[] paramsArray = new object[1];
            params_[0] = typeof(OperatorKind);
            paramsArray[0] = operatoren;
            return ((OperatorKind)(m_privateType.InvokeStatic("Precedence", params_, paramsArray)));
        }
    }
}
