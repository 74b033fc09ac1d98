using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The three data tables, read through their singletons from the shipped files.
/// </summary>
public class TableTests
{
    [Fact]
    public void ChallengeLevelsSplitRewardsParseCostTypeAndFallBackToRowOnesIcon()
    {
        ChallengeModeData levels = ChallengeModeData.Instance;
        Assert.Equal(new[] { 3, 7 }, levels.GetRewardIds(1));
        Assert.Equal(PlayerData.ItemType.Diamond, levels.GetCostType(2));
        Assert.Equal("icon_cave", levels.GetIconNameByLevel(2));
        Assert.Equal("icon_forest", levels.GetIconNameByLevel(9));
    }

    [Fact]
    public void GuideStepsGiveZeroWhereNoRowMatches()
    {
        GuideStepData guide = GuideStepData.Instance;
        Assert.Equal((102, 0), (guide.GetTextID(1, 2), guide.GetTextID(2, 1)));
        Assert.Equal((3, 0), (guide.GetMaxStep(1), guide.GetMaxStep(2)));
        Assert.Equal((3, 301), (guide.GetMaxGuideLevel(), guide.GetTextID(4)));
    }

    [Fact]
    public void ItemsParseTheirColumnsAndRefreshDataReadsTheFileAgain()
    {
        ItemData items = ItemData.Instance;
        Assert.Equal((ItemType.Monster, EditItemType.Obstacle, 1.5f), (items.GetItemType(3), items.GetPrefabType(3), items.GetHurtValue(3)));
        string file = Path.Combine(AppContext.BaseDirectory, "Resources/Data/ItemData.txt");
        string text = File.ReadAllText(file);
        File.WriteAllText(file, text.Replace("Obstacle\t5", "Obstacle\t9"));
        items.RefreshData();
        File.WriteAllText(file, text);
        Assert.Equal(9, items.GetAddCoin(3));
        items.RefreshData();
    }
}
