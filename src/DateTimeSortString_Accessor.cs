namespace PhysicalCalculator {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    /// <summary>
    ///A Shadow class for type PhysicalCalculator.DateTimeSortString
    ///</summary>
    [ShadowingAttribute("PhysicalCalculator.DateTimeSortString")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
    public class DateTimeSortString_Accessor : BaseShadow {
        
        protected static PrivateType m_privateType;
        
        static DateTimeSortString_Accessor() {
            // Instantiate a PrivateType object
            m_privateType = new PrivateType(@"PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", @"PhysicalCalculator.DateTimeSortString");
        }
        
        public DateTimeSortString_Accessor(PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Attach the accessor to an object of the underlying type.
        /// </summary>
        /// <param name="target">The object to shadow</param>
        /// <returns>The constructed shadow type</returns>
        public static DateTimeSortString_Accessor AttachShadow(object target) {
            return new DateTimeSortString_Accessor(new PrivateObject(target, m_privateType));
        }
        
        /// <summary>
        ///A wrapper class for the private method ToSortString
        ///</summary>
        [ShadowingAttribute("ToSortString@1")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
        public static string ToSortString(System.DateTime Me) {
            Type[] parameterTypes = new System.Type[1];
            Object[] arguments = new object[1];
            parameterTypes[0] = typeof(System.DateTime);
            arguments[0] = Me;
            return ((string)(m_privateType.InvokeStatic("ToSortString", (Type[])(parameterTypes), (Object[])(arguments))));
        }
        
        /// <summary>
        ///A wrapper class for the private method ToSortShortDateString.
        ///</summary>
        [ShadowingAttribute("ToSortShortDateString@1")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
        public static string ToSortShortDateString(System.DateTime Me) {
            Type[] parameterTypes = new System.Type[1];
            Object[] arguments = new object[1];
            parameterTypes[0] = typeof(System.DateTime);
            arguments[0] = Me;
            return ((string)(m_privateType.InvokeStatic("ToSortShortDateString", (Type[])(parameterTypes), (Object[])(arguments))));
        }
    }
}
