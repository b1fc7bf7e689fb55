namespace PhysicalCalculator {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    using System.Reflection;
    /// <summary>
    ///A Shadow class for type PhysicalCalculator.ExtensionList
    ///</summary>
    [ShadowingAttribute("PhysicalCalculator.ExtensionList")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
    public class ExtensionList_Accessor : BaseShadow {
        
        protected static PrivateType m_privateType;
        
        static ExtensionList_Accessor() {
            // Instantiate a PrivateType object
            m_privateType = new PrivateType(@"PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", @"PhysicalCalculator.ExtensionList");
        }
        
        public ExtensionList_Accessor(PrivateObject privateObject) : 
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
        public static ExtensionList_Accessor AttachShadow(object target) {
            return new ExtensionList_Accessor(new PrivateObject(target, m_privateType));
        }
        
        /// <summary>
        ///A wrapper class for the private method AssemblyInfo
        ///</summary>
        [ShadowingAttribute("AssemblyInfo@1")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
        public static string AssemblyInfo(Assembly Asm) {
            Type[] parameterTypes = new System.Type[1];
            Object[] arguments = new object[1];
            parameterTypes[0] = typeof(System.Reflection.Assembly);
            arguments[0] = Asm;
            return ((string)(m_privateType.InvokeStatic("AssemblyInfo", (Type[])(parameterTypes), (Object[])(arguments))));
        }
    }
}
