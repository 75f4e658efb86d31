using System;

namespace RALLARIO.Winform.Translations;

/// <summary>
/// Marks a string field whose value is a translatable text; the field's name is its key.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class TranslatableAttribute : Attribute
{
}
