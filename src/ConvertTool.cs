using System;
using System.Linq;

/// <summary>
/// 类型转换工具
/// </summary>
public static class ConvertTool
{
    public static T[] StringToAnyTypeArray<T>(string text, char separator)
    {
        return text.Split(separator, StringSplitOptions.RemoveEmptyEntries).Select(part => (T)Convert.ChangeType(part, typeof(T))).ToArray();
    }
}
