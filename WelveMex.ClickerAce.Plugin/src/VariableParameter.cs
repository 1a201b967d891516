/*
 * Describes a named or constant value whose type is either stored explicitly or taken from the
 * value. Its data-contract form saves the type by assembly-qualified name. A separate validator
 * checks variable names.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace WelveMex.ClickerAce.Plugin {
	[DataContract]
	public class VariableParameter : IVariableParameter {
		[DataMember(EmitDefaultValue = false)]
		public string Name { get; private set; }
		[DataMember(EmitDefaultValue = false)]
		public object Value { get; set; }
		[DataMember(EmitDefaultValue = false)]
		public string TypeName {
			get => ValueType?.AssemblyQualifiedName;
			set {
				// On deserialization the type is restored from its name. Type.GetType returns null
				// for a name it cannot resolve, which leaves ValueType to fall back to the value's
				// own type.
				ValueType = Type.GetType(value);
			}
		}
		private Type _valueType;
		public Type ValueType {
			// An explicit type wins. Otherwise the runtime type of Value is used, so an unset type
			// with a null value gives null.
			get => _valueType ?? Value?.GetType();
			set => _valueType=value;
		}

		[DataMember(EmitDefaultValue = false)]
		public bool IsConst { get; private set; }

		[IgnoreDataMember]
		public virtual bool IsReference { get; } = true;

		[IgnoreDataMember]
		public virtual bool IsDefinition { get; } = true;

		public VariableParameter() { }
		/// <summary>
		/// A value-only parameter is an unnamed constant, while the named and copied forms are
		/// non-const.
		/// </summary>
		public VariableParameter(object value) {
			Name = null;
			Value = value;
			IsConst = true;
		}
		public VariableParameter(string name, object value) {
			Name = name;
			Value = value;
			IsConst = false;
		}
		public VariableParameter(string name, Type valueType) {
			Name = name;
			IsConst = false;
			_valueType = valueType;
		}
		/// <summary>
		/// 複製コンストラクタ
		/// </summary>
		/// <param name="parameter"></param>
		public VariableParameter(IVariableParameter parameter) {
			Name = parameter.Name;
			Value = parameter.Value;
			_valueType = parameter.ValueType;
			IsConst = false;
		}
		/// <summary>
		/// For Value 5 with no stored type, GetValue&lt;object&gt;() returns 5 and
		/// GetValue&lt;string&gt;() returns null.
		/// </summary>
		public T GetValue<T>() {
			// Returns default instead of throwing when the type is unknown or not assignable, or there is no value.
			if(ValueType != null && typeof(T).IsAssignableFrom(ValueType) && Value != null)
				return (T)Value;
			else
				return default;
		}
	}
	public class VariableNameValidator : ValidationAttribute {
		/// <summary>
		/// Null or empty passes. The checks run in order and the first match sets ErrorMessage, so
		/// a% b reports the percent sign rather than the space. Both half-width and full-width
		/// spaces are rejected.
		/// </summary>
		public override bool IsValid(object value) {
			var str = value?.ToString();
			if(string.IsNullOrEmpty(str))
				return true;
			if(str.Contains('\\')) {
				ErrorMessage = "[\\]記号は使用できません。";
				return false;
			}
			if(str.Contains('%')) {
				ErrorMessage = "[%]記号は使用できません。";
				return false;
			}
			if(str.Contains(' ') || str.Contains('　')) {
				ErrorMessage = "スペースは使用できません。";
				return false;
			}
			return true;
		}
	}
}
