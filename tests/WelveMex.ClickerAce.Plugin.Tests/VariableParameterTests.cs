using System;
using System.IO;
using System.Runtime.Serialization;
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
        Assert.Null(variable.GetValue<string>());
    }

    [Fact]
    public void ValueTypeComesFromTypeNameElseFromTheValue()
    {
        var declared = new VariableParameter { TypeName = typeof(DateTime).AssemblyQualifiedName };

        Assert.Equal(typeof(DateTime), declared.ValueType);
        Assert.Null(declared.Value);
        Assert.Equal(typeof(string), new VariableParameter("name", "x").ValueType);
        Assert.Equal(typeof(int), new VariableParameter("name", typeof(int)).ValueType);
    }

    [Fact]
    public void DataContractWriteAndReadBackKeepsNameValueAndType()
    {
        var serializer = new DataContractSerializer(typeof(VariableParameter));
        using var stream = new MemoryStream();

        serializer.WriteObject(stream, new VariableParameter("count", 5));
        stream.Position = 0;
        var read = (VariableParameter)serializer.ReadObject(stream);

        Assert.Equal("count", read.Name);
        Assert.Equal(5, read.Value);
        Assert.Equal(typeof(int), read.ValueType);
        Assert.False(read.IsConst);
    }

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
        Assert.True(new VariableNameValidator().IsValid(""));
    }
}
