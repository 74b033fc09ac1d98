/*
 * Serves the challenge-mode table from Data/ChallengeModeData through one lazily built instance.
 * Each getter reads one named column for a row id through the inherited GetProperty and returns it
 * either as raw text or parsed into an int, an int array or an enum.
 */
using UnityEngine;
using System;

/// <summary>
/// 挑战模式关卡数据
/// </summary>

public class ChallengeModeData : IData
{
    private static ChallengeModeData instance;
    /// <summary>
    /// Private, so Instance is the only way to get the object, and the table loads once, on first
    /// access.
    /// </summary>
    private ChallengeModeData() { InitData("Data/ChallengeModeData"); }

    public static ChallengeModeData Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ChallengeModeData();
            }
            return instance;
        }
    }

    public string GetTitle(int Id)
    {
        return GetProperty("Title", Id);
    }

    public string GetIconName(int Id)
    {
        return GetProperty("IconName", Id);
    }

    public int[] GetRewardIds(int Id)
    {
        return ConvertTool.StringToAnyTypeArray<int>(GetProperty("RewardIds", Id), '|');
    }

    /// <summary>
    /// 消耗类型
    /// </summary>
    public PlayerData.ItemType GetCostType(int id)
    {
        // Enum.Parse is case-sensitive and throws if the CostType cell names no
        // PlayerData.ItemType member.
        return (PlayerData.ItemType)Enum.Parse(typeof(PlayerData.ItemType), GetCostTypeStr(id));
    }

    public string GetCostTypeStr(int id)
    {
        return GetProperty("CostType", id);
    }

    public string GetCostIcon(int id)
    {
        return GetProperty("CostIcon", id);
    }

    public string GetCostCount(int id)
    {
        return GetProperty("CostCount", id);
    }

    public string GetLevelId(int id)
    {
        return GetProperty("LevelId", id);
    }

    /// <summary>
    /// 解锁等级
    /// </summary>
    public int GetUnlockLevel(int id)
    {
        return int.Parse(GetProperty("UnlockLevel", id));
    }

    /// <summary>
    /// 解锁描述
    /// </summary>
    public string GetUnlockDesc(int id)
    {
        return GetProperty("UnlockDesc", id);
    }

    public string GetIconNameByLevel(int level)
    {
        var max = GetDataRow();
        // Checks row ids 1 to GetDataRow() inclusive for a LevelId whose text equals the level's
        // decimal text, so level 5 matches "5" but not "05". If no row matches, row 1's icon is
        // returned.
        for (int i = 1; i <= max; i++)
        {
            if (level.ToString() == this.GetLevelId(i))
            {
                return this.GetIconName(i);
            }
        }


        return GetIconName(1);
    }
}
