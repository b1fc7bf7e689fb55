namespace PhysicalCalculator.Identifiers {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System.IO;
    /// <summary>
    ///A Shadow class for type PhysicalCalculator.Identifiers.INametableItem
    ///</summary>
    [ShadowingAttribute("PhysicalCalculator.Identifiers.INametableItem")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
    public interface INametableItem_Accessor {
        
        [ShadowingAttribute("Identifierkind")]
        IdentifierKind Identifierkind {
            [ShadowingAttribute("get_Identifierkind@0")]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
            get;
        }
        
        [ShadowingAttribute("ToListString@1")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
        string ToListString(string name);
        
        [ShadowingAttribute("WriteToTextFile@2")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
        void WriteToTextFile(string name, StreamWriter file);
    }
}
