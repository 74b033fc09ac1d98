// Does the engine's part and prints what the game computed.
using System;
using System.Linq;
using UnityEngine;

ChallengeModeData levels = ChallengeModeData.Instance;
for (int id = 1; id <= levels.GetDataRow(); id++)
{
    Console.WriteLine($"Challenge {id}: {levels.GetTitle(id)}, {levels.GetIconName(id)}, rewards {string.Join(",", levels.GetRewardIds(id))}, costs {levels.GetCostCount(id)} {levels.GetCostType(id)} {levels.GetCostIcon(id)}, level {levels.GetLevelId(id)}, unlock {levels.GetUnlockLevel(id)} {levels.GetUnlockDesc(id)}");
}
Console.WriteLine($"Icon of level 2: {levels.GetIconNameByLevel(2)}, of level 9 (no row): {levels.GetIconNameByLevel(9)}");
GuideStepData guide = GuideStepData.Instance;
Console.WriteLine($"Guide text 1-2: {guide.GetTextID(1, 2)}, 2-1: {guide.GetTextID(2, 1)}; max step 1: {guide.GetMaxStep(1)}, 2: {guide.GetMaxStep(2)}; max level {guide.GetMaxGuideLevel()}; row 4 text {guide.GetTextID(4)}");
ItemData items = ItemData.Instance;
for (int id = 1; id <= items.GetDataRow(); id++)
{
    Console.WriteLine($"Item {id}: {items.GetItemId(id)} {items.GetItemType(id)} {items.GetEditName(id)} {items.GetPrefabName(id)} {items.GetIsSpace(id)} {items.GetPrefabType(id)} {items.GetAddCoin(id)} {items.GetAddScore(id)} {items.GetAddPower(id)} {items.GetHurtValue(id)} {items.GetHp(id)} {items.GetAttack(id)} {items.GetSoundName(id)} {items.GetIsHitBack(id)} {items.GetIsDropFruit(id)} [{items.GetDropPropArr(id)}] [{items.GetDropPropRateArr(id)}]");
}

Scene scene = new Scene();
GameData game = GameData.Instance;
MonsterBase monster = scene.monster;
game.isStartRun = true;
monster.PlayItemAnimation();
Frames(2, $"Monster runs ({State(monster)})", monster);
game.IsPause = true;
Frames(2, "Paused", monster);
game.IsPause = false;
monster.BeAttackedAnimation();
Frames(2, $"Monster is hit ({State(monster)})", monster);
Spawned();
Frames(3, "Knocked away", monster);
game.CoinMultiple = 2;
game.coinDoubleRate = 1;
monster.GetItem();
Console.WriteLine($"Taken at CoinMultiple 2, coinDoubleRate 1: coins {game.CollectCoin}, score {game.ScoreCount}, energy {game.CurEnergyNum}");

TalkBianFuObs bat = scene.bat;
Console.Write($"Bat {State(bat)}s. ");
bat.TriggerItemAnimation();
Frames(14, $"{State(bat)}, after 3.5 s", bat);
Frames(2, "After 4 s", bat);
bat.BeAttackedAnimation();
Console.WriteLine($"Bat hit ({State(bat)}): on {bat.transform.parent.gameObject.name} at {bat.transform.localPosition}");
Frames(4, "After 1 s", bat);
Frames(1, "After 1.25 s", bat);
scene.killedBat.MustKillEffect(0);
Frames(2, $"Other bat must-killed ({State(scene.killedBat)})", scene.killedBat);
Frames(3, "After 1.25 s", scene.killedBat);

scene.player.particles[0].GetComponent<ParticleItem>().StopParticle(PlayerParticleType.Magnet, 0.5f);
Frames(1, "Stopping in 0.5 s, after 0.25 s", scene.player.particles[0].transform);
Frames(1, "After 0.5 s", scene.player.particles[0].transform);

Frames(1, "No big boss dead", scene.unSeeProp);
scene.unSeeProp.gameObject.SetActive(true);
scene.unSeeProp.Init();
SingletonBase<BossManager>.Instance.deadBigBoss = scene.boss;
Frames(1, "Big boss dead 15 away", scene.unSeeProp);
scene.boss.transform.position = new Vector3(0, 0, 26);
Frames(1, "Boss comes to 6 away", scene.unSeeProp);
Transform gold = scene.section.itemList.Last();
Frames(1, "Gold item", gold);
Frames(4, "After 1.25 s", gold);
Spawned();

void Frames(int count, string what, Component item)
{
    for (int i = 0; i < count; i++)
    {
        Engine.RunFrame(0.25f);
    }
    Console.WriteLine($"{what}: {item.gameObject.name} at {item.transform.position}, active {item.gameObject.activeInHierarchy}");
}

void Spawned()
{
    Console.WriteLine("Active: " + string.Join(", ", scene.pooled.Where(item => item.gameObject.activeSelf).Select(item => $"{item.gameObject.name} {item.position}")));
}

string State(MonsterBase monster)
{
    return new[] { "Run", "BeHit", "Talk", "Scare", "HitScreen" }.First(monster.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName);
}
