/*
 * Gives tests reflective access to PhysicalCalculator.CommandList. The type is resolved once by
 * name in the static constructor. GetFirst forwards a parameterless call to the hidden method of
 * the same name on the wrapped instance.
 */
namespace PhysicalCalculator
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    

    /// <summary>This class provides test methods for accessing members of PhysicalCalculator.CommandList (shadowed)</summary>
    [ShadowingAttribute("PhysicalCalculator.CommandList")]
    public class CommandList_Accessor : BaseShadow
    {
        #region Class Constructor

        static CommandList_Accessor()
        {
            // If the named assembly or type cannot be resolved, this type initializer fails and
            // every use of the class throws.
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.CommandList");
        }

        #endregion

        #region Common Accessor Constructor

        public CommandList_Accessor(PrivateObject target) : 
                base(target)
        {
        }

        #endregion

        #region Intrastructure

        protected static PrivateType m_privateType;

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        public static CommandList_Accessor AttachShadow(Object target)
        {
            return new CommandList_Accessor(new PrivateObject(target, m_privateType));
        }



        #endregion

        #region Shadow Methods and Constructors and Properties

        [ShadowingAttribute("GetFirst@0")]
        public string GetFirst()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            // A null result passes through the cast unchanged; a result that is not a string
            // throws InvalidCastException.
            return (string)m_privateObject.Invoke("GetFirst", paramTypes, paramValues);
        }

        #endregion
    }
}
