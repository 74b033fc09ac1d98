/*
 * Looks up guide steps in the Data/GuideStepData table, held in one lazily built instance. Apart
 * from GetTextID(int), each lookup scans every row id from 1 to GetDataRow() and parses the Level
 * and Step columns as ints.
 */
using UnityEngine;

public class GuideStepData : IData
{
    private static GuideStepData instance;
    private GuideStepData() { InitData("Data/GuideStepData"); }

    public static GuideStepData Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GuideStepData();
            }
            return instance;
        }
    }

    /// <summary>
    /// Reads by row id, whereas the two-argument overload searches by level and step.
    /// </summary>
    public int GetTextID(int id)
    {
        return int.Parse(GetProperty("TextID", id));
    }

    /// <summary>
    /// 通过关卡给出最大步骤
    /// </summary>
    public int GetMaxStep(int id)
    {
        int number = GetDataRow();
        for (int i = 1; i <= number; ++i)
        {
            if (id == int.Parse(GetProperty("Level", i)))
            {
                return int.Parse(GetProperty("MaxStep", i));
            }
        }

        // 0 is returned when no row has this Level.
        return 0;
    }

    public int GetTextID(int level, int step)
    {
        int number = GetDataRow();
        for (int i = 1; i <= number; ++i)
        {
            if (level == int.Parse(GetProperty("Level", i))
                && step == int.Parse(GetProperty("Step", i))
                )
            {
                return int.Parse(GetProperty("TextID", i));
            }
        }

        return 0;
    }

    /// <summary>
    /// 获取最大的关卡ID
    /// </summary>
    public int GetMaxGuideLevel()
    {
        int number = GetDataRow();
        // Starting at 1 makes the result at least 1, even for an empty table; for levels 1, 3 and
        // 2 the result is 3.
        int maxValue = 1;
        for (int i = 1; i <= number; ++i)
        {
            int value = int.Parse(GetProperty("Level", i));
            if (maxValue < value)
            {
                maxValue = value;
            }
        }

        return maxValue;
    }
}
