/*
 * Serves the item table from Data/ItemData through one lazily built instance, converting each
 * named column of a row id into a string, bool, int, float or enum. RefreshData runs the same
 * InitData load again on the existing instance.
 */
using System;
using UnityEngine;

/// <summary>
/// 道具数据
/// </summary>
public class ItemData : IData
{
    private static ItemData instance;
    private ItemData() { InitData("Data/ItemData"); }

    public static ItemData Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ItemData();
            }
            return instance;
        }
    }

    public void RefreshData()
    {
        InitData("Data/ItemData");
    }

    public string GetItemId(int Id)
    {
        return GetProperty("ItemId", Id);
    }

    public ItemType GetItemType(int Id)
    {
        // Enum.Parse throws when the ItemType cell names no ItemType member, and the match is
        // case-sensitive.
        return (ItemType)Enum.Parse(typeof(ItemType), GetProperty("ItemType", Id));
    }

    public string GetEditName(int Id)
    {
        return GetProperty("EditName", Id);
    }

    public string GetPrefabName(int Id)
    {
        return GetProperty("PrefabName", Id);
    }

    public bool GetIsSpace(int Id)
    {
        // bool.Parse accepts True or False in any letter case and throws on anything else,
        // including an empty cell.
        return bool.Parse(GetProperty("IsSpace", Id));
    }

    public EditItemType GetPrefabType(int Id)
    {
        return (EditItemType)Enum.Parse(typeof(EditItemType), GetProperty("PrefabType", Id));
    }

    public int GetAddCoin(int Id)
    {
        return int.Parse(GetProperty("AddCoin", Id));
    }

    public int GetAddScore(int Id)
    {
        return int.Parse(GetProperty("AddScore", Id));
    }

    public int GetAddPower(int Id)
    {
        return int.Parse(GetProperty("AddPower", Id));
    }

    public float GetHurtValue(int Id)
    {
        // float.Parse follows the current culture, so the decimal separator in the cell must match
        // it.
        return float.Parse(GetProperty("HurtValue", Id));
    }

    public float GetHp(int Id)
    {
        return float.Parse(GetProperty("Hp", Id));
    }

    public float GetAttack(int Id)
    {
        return float.Parse(GetProperty("Attack", Id));
    }

    public string GetSoundName(int Id)
    {
        return GetProperty("SoundName", Id);
    }

    public bool GetIsHitBack(int Id)
    {
        return bool.Parse(GetProperty("IsHitBack", Id));
    }


    public bool GetIsDropFruit(int id)
    {
        return bool.Parse(GetProperty("IsDropFruit", id));
    }

    public string GetDropPropArr(int id)
    {
        // Returns the raw cell text unsplit, and GetDropPropRateArr below does the same for its
        // rates column.
        return GetProperty("DropPropArr", id);
    }

    public string GetDropPropRateArr(int id)
    {
        return GetProperty("DropPropRateArr", id);
    }
}
