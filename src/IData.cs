using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// 数据表基类: tab-separated, the first line the column names, rows numbered from 1.
/// </summary>
public abstract class IData
{
    private string[] columns;
    private string[][] rows;

    protected void InitData(string path)
    {
        string[] lines = Resources.Load<TextAsset>(path).text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
        columns = lines[0].Split('\t');
        rows = lines.Skip(1).Select(line => line.Split('\t')).ToArray();
    }

    public string GetProperty(string column, int id)
    {
        return rows[id - 1][Array.IndexOf(columns, column)];
    }

    public int GetDataRow()
    {
        return rows.Length;
    }
}
