namespace PhysicalCalculator {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    /// <summary>
    ///A Shadow class for type PhysicalCalculator.ICommandAccessor
    ///</summary>
    [ShadowingAttribute("PhysicalCalculator.ICommandAccessor")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
    public interface ICommandAccessor_Accessor {
        
        [ShadowingAttribute("Name")]
        string Name {
            [ShadowingAttribute("get_Name@0")]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
            get;
        }
        
        [ShadowingAttribute("OutputTracelevel")]
        TraceLevels OutputTracelevel {
            [ShadowingAttribute("get_OutputTracelevel@0")]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
            get;
            [ShadowingAttribute("set_OutputTracelevel@1")]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
            set;
        }
        
        [ShadowingAttribute("FormatProviderSource")]
        FormatProviderKind FormatProviderSource {
            [ShadowingAttribute("get_FormatProviderSource@0")]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
            get;
            [ShadowingAttribute("set_FormatProviderSource@1")]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
            set;
        }
        
        [ShadowingAttribute("IsEmpty")]
        bool IsEmpty {
            [ShadowingAttribute("get_IsEmpty@0")]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
            get;
        }
        
        [ShadowingAttribute("GetCommandLine@1")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
        string GetCommandLine(ref string ResultLine);
    }
}
