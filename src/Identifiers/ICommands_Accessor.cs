namespace PhysicalCalculator.Identifiers {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System.Collections.Generic;
    /// <summary>
    ///A Shadow class for type PhysicalCalculator.Identifiers.ICommands
    ///</summary>
    [ShadowingAttribute("PhysicalCalculator.Identifiers.ICommands")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
    public interface ICommands_Accessor {
        
        [ShadowingAttribute("Commands")]
        List<string> Commands {
            [ShadowingAttribute("get_Commands@0")]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
            get;
            [ShadowingAttribute("set_Commands@1")]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
            set;
        }
    }
}
