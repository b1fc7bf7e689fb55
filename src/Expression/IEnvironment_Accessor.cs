namespace PhysicalCalculator.Expression {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    /// <summary>
    ///A Shadow class for type PhysicalCalculator.Expression.IEnvironment
    ///</summary>
    [ShadowingAttribute("PhysicalCalculator.Expression.IEnvironment")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
    public interface IEnvironment_Accessor {
        
        [ShadowingAttribute("OutputTracelevel")]
        PhysicalCalculator.TraceLevels OutputTracelevel {
            [ShadowingAttribute("get_OutputTracelevel@0")]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
            get;
            [ShadowingAttribute("set_OutputTracelevel@1")]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
            set;
        }
        
        [ShadowingAttribute("FormatProviderSource")]
        PhysicalCalculator.FormatProviderKind FormatProviderSource {
            [ShadowingAttribute("get_FormatProviderSource@0")]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
            get;
            [ShadowingAttribute("set_FormatProviderSource@1")]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
            set;
        }
        
        [ShadowingAttribute("CurrentCultureInfo")]
        System.Globalization.CultureInfo CurrentCultureInfo {
            [ShadowingAttribute("get_CurrentCultureInfo@0")]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
            get;
        }
        
        [ShadowingAttribute("SetLocalIdentifier@2")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
        bool SetLocalIdentifier(string identifierName, PhysicalCalculator.Identifiers.INametableItem item);
        
        [ShadowingAttribute("RemoveLocalIdentifier@1")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
        bool RemoveLocalIdentifier(string identifierName);
        
        [ShadowingAttribute("FindIdentifier@3")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
        bool FindIdentifier(string identifierName, out IEnvironment foundInContext, out PhysicalCalculator.Identifiers.INametableItem item);
        
        [ShadowingAttribute("SystemSet@2")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
        bool SystemSet(string systemName, out PhysicalCalculator.Identifiers.INametableItem systemItem);
        
        [ShadowingAttribute("UnitSet@4")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
        bool UnitSet(PhysicalMeasure.IUnitSystem unitSystem, string unitName, PhysicalMeasure.IPhysicalQuantity unitValue, out PhysicalCalculator.Identifiers.INametableItem unitItem);
        
        [ShadowingAttribute("VariableGet@3")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
        bool VariableGet(string variableName, out PhysicalMeasure.IPhysicalQuantity variableValue, ref string resultLine);
        
        [ShadowingAttribute("VariableSet@2")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
        bool VariableSet(string variableName, PhysicalMeasure.IPhysicalQuantity variableValue);
        
        [ShadowingAttribute("FunctionFind@2")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
        bool FunctionFind(string functionName, out PhysicalCalculator.Identifiers.IFunctionEvaluator functionEvaluator);
    }
}
