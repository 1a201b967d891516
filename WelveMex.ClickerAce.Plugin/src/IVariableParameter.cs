/*
 * Named variable with a runtime value, its declared type, const and reference flags, and typed
 * access through GetValue<T>.
 */
using System;

namespace WelveMex.ClickerAce.Plugin
{
    public interface IVariableParameter
    {
        string Name { get; }
        object Value { get; set; }
        Type ValueType { get; }
        bool IsConst { get; }
        bool IsReference { get; }
        [Obsolete]
        bool IsDefinition { get; }

        T GetValue<T>();
    }
}
