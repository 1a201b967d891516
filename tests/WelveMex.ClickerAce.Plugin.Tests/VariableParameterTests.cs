/*
 * Covers how VariableParameter reads its value as a requested type, and where its ValueType comes
 * from. It also covers which names VariableNameValidator refuses, and the message it gives for
 * each.
 */
using System;
using Xunit;

namespace WelveMex.ClickerAce.Plugin.Tests;

public class VariableParameterTests
{
    [Fact]
    public void GetValueGivesTheValueOnlyAsAnAssignableType()
    {
        var variable = new VariableParameter("count", 5);

        Assert.Equal(5, variable.GetValue<int>());
        Assert.Equal(5, variable.GetValue<object>());
        // An int read as string gives null rather than converting to "5".
        Assert.Null(variable.GetValue<string>());
        // The copy constructor carries the value over.
        Assert.Equal(5, new VariableParameter(variable).GetValue<int>());
        // Given only a type, no value is set, so reading it as int gives 0.
        Assert.Equal(0, new VariableParameter("count", typeof(int)).GetValue<int>());
    }

    [Fact]
    public void ValueTypeComesFromTypeNameElseFromTheValue()
    {
        // An assembly-qualified TypeName sets ValueType, while Value stays null.
        var declared = new VariableParameter { TypeName = typeof(DateTime).AssemblyQualifiedName };

        Assert.Equal(typeof(DateTime), declared.ValueType);
        Assert.Null(declared.Value);
        // Without a declared type, ValueType is the runtime type of the value.
        Assert.Equal(typeof(string), new VariableParameter("name", "x").ValueType);
        Assert.Equal(typeof(int), new VariableParameter("name", typeof(int)).ValueType);
        // Copying keeps the declared type even when there is no value.
        Assert.Equal(typeof(int), new VariableParameter(new VariableParameter("name", typeof(int))).ValueType);
    }

    /// <summary>
    /// The full-width space counts as a space just like the ASCII one.
    /// </summary>
    [Theory]
    [InlineData("a\\b", "[\\]記号は使用できません。")]
    [InlineData("a%b", "[%]記号は使用できません。")]
    [InlineData("a b", "スペースは使用できません。")]
    [InlineData("a　b", "スペースは使用できません。")]
    public void NameValidatorRefusesBackslashPercentAndSpaces(string name, string message)
    {
        var validator = new VariableNameValidator();

        Assert.False(validator.IsValid(name));
        Assert.Equal(message, validator.ErrorMessage);
    }

    [Fact]
    public void NameValidatorPassesPlainAndEmptyNames()
    {
        Assert.True(new VariableNameValidator().IsValid("count"));
        // An empty name passes, so emptiness is not one of this validator's checks.
        Assert.True(new VariableNameValidator().IsValid(""));
    }
}
