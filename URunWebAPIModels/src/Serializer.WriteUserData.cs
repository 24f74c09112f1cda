/*
 * Encodes one UserData record into protobuf wire format through a ProtoWriter, one field at a time
 * in ascending field-number order from 1 to 75, with some numbers unused. Scalar values are
 * written only when they differ from zero, false or null, so a reader meets an absent field
 * wherever the value was the default. Lists and nested records become length-delimited
 * sub-messages. Each sub-message is framed by StartSubItem and EndSubItem around a call to the
 * Write overload for its own type. The writer is the only state passed along, and each nested call
 * appends to the same stream between its parent's header and end token.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using URunWebAPI.Models;

namespace URunWebAPI.Models
{
  public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
  {
    /// <summary>
    /// Writes only the fields of ob, with no outer header or length of its own; framing comes from
    /// whoever calls it, as this method itself frames its children. ob must not be null, because
    /// ob.GetType() is called before anything else.
    /// </summary>
    private static void Write(
      UserData ob,
      ProtoWriter writer)
    {
      // The exact-type check rejects any subclass of UserData with an exception, so a derived
      // object cannot be encoded here with its extra members lost.
      if (ob.GetType() != typeof (UserData))
        TypeModel.ThrowUnexpectedSubtype(typeof (UserData), ob.GetType());
      ulong id = ob.id;
      // Skip-on-default rule used for every scalar below: a zero id emits nothing, so a decoder
      // that finds no field 1 must treat it as 0. The field number, not the member name,
      // identifies the value on the wire, so renumbering changes the format.
      if (id != 0UL)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // id is unsigned 64-bit, so it is never sign-extended, and the largest values take ten
        // varint bytes after the tag.
        ProtoWriter.WriteUInt64(id, writer);
      }
      int diamond = ob.diamond;
      if (diamond != 0)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        // Negative values are still written, but an int32 varint sign-extends them, so diamond =
        // -1 takes ten bytes after the tag.
        ProtoWriter.WriteInt32(diamond, writer);
      }
      int gold = ob.gold;
      if (gold != 0)
      {
        // Example: gold = 300 emits the tag byte 0x18 (field 3 shifted left three bits, wire type
        // 0), followed by the varint bytes 0xAC 0x02 for 300.
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(gold, writer);
      }
      int level = ob.level;
      if (level != 0)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(level, writer);
      }
      int exp = ob.exp;
      if (exp != 0)
      {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(exp, writer);
      }
      string name = ob.name;
      // Only null is skipped here. An empty string is still written as the header plus a zero
      // length, so the reader sees a present, empty field 6 rather than none.
      if (name != null)
      {
        ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
        ProtoWriter.WriteString(name, writer);
      }
      // Narrow unsigned types such as ushort and byte are still sent as varints: currentPetCfg =
      // 1000 takes two bytes after the tag, and a value under 128 takes one.
      ushort currentPetCfg = ob.currentPetCfg;
      if (currentPetCfg != (ushort) 0)
      {
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteUInt16(currentPetCfg, writer);
      }
      ushort currentHeroCfg = ob.currentHeroCfg;
      if (currentHeroCfg != (ushort) 0)
      {
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteUInt16(currentHeroCfg, writer);
      }
      byte unlockedScene = ob.unlockedScene;
      if (unlockedScene != (byte) 0)
      {
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteByte(unlockedScene, writer);
      }
      int hp = ob.hp;
      if (hp != 0)
      {
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(hp, writer);
      }
      int maxHp = ob.maxHp;
      if (maxHp != 0)
      {
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(maxHp, writer);
      }
      int bestLevel = ob.bestLevel;
      if (bestLevel != 0)
      {
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
        ProtoWriter.WriteInt32(bestLevel, writer);
      }
      int starBestLevel = ob.starBestLevel;
      if (starBestLevel != 0)
      {
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
        ProtoWriter.WriteInt32(starBestLevel, writer);
      }
      int dust = ob.dust;
      if (dust != 0)
      {
        ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
        ProtoWriter.WriteInt32(dust, writer);
      }
      int lastHpRestore = ob.lastHpRestore;
      if (lastHpRestore != 0)
      {
        // The numbering jumps from 14 to 16 here and later skips 18, 51 and 52; this encoder
        // writes nothing under those numbers.
        ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
        ProtoWriter.WriteInt32(lastHpRestore, writer);
      }
      int pvpRank = ob.pvpRank;
      if (pvpRank != 0)
      {
        ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
        ProtoWriter.WriteInt32(pvpRank, writer);
      }
      int pvpPoint = ob.pvpPoint;
      if (pvpPoint != 0)
      {
        ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
        ProtoWriter.WriteInt32(pvpPoint, writer);
      }
      int growthTask = ob.growthTask;
      if (growthTask != 0)
      {
        ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
        ProtoWriter.WriteInt32(growthTask, writer);
      }
      int dailyTaskNum = ob.dailyTaskNum;
      if (dailyTaskNum != 0)
      {
        ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
        ProtoWriter.WriteInt32(dailyTaskNum, writer);
      }
      short mistGamePlayed = ob.mistGamePlayed;
      if (mistGamePlayed != (short) 0)
      {
        ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
        ProtoWriter.WriteInt16(mistGamePlayed, writer);
      }
      bool mistGoldPlayed = ob.mistGoldPlayed;
      // Booleans are emitted only when true, as the single varint byte 1, so false and absent
      // decode the same.
      if (mistGoldPlayed)
      {
        ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(mistGoldPlayed, writer);
      }
      short brawlPlayed = ob.brawlPlayed;
      if (brawlPlayed != (short) 0)
      {
        ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
        ProtoWriter.WriteInt16(brawlPlayed, writer);
      }
      short rankPlayed = ob.rankPlayed;
      if (rankPlayed != (short) 0)
      {
        ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
        ProtoWriter.WriteInt16(rankPlayed, writer);
      }
      short goldPlayed = ob.goldPlayed;
      if (goldPlayed != (short) 0)
      {
        ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
        ProtoWriter.WriteInt16(goldPlayed, writer);
      }
      // Each hero becomes its own field-27 entry, making this a repeated field: two heroes produce
      // two headers, and a reader rebuilds the list in this order. A null list and an empty list
      // both produce no bytes, so the two cases cannot be told apart after decoding.
      List<HeroData> heroes = ob.Heroes;
      if (heroes != null)
      {
        foreach (HeroData heroData in heroes)
        {
          // Sub-messages use wire type String (length-delimited, type 2), the same wire type as
          // the name field, because protobuf frames both with a length prefix.
          ProtoWriter.WriteFieldHeader(27, WireType.String, writer);
          // StartSubItem opens a region whose length is known only after the nested Write returns.
          // The token must reach the matching EndSubItem, and these three calls must stay in this
          // order or the length prefix will not cover the nested bytes.
          SubItemToken token = ProtoWriter.StartSubItem(heroData, writer);
          Serializer.Write(heroData, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      List<PetData> pets = ob.Pets;
      if (pets != null)
      {
        foreach (PetData petData in pets)
        {
          // Pets follow the same per-element framing under field 28; the next lists use fields 29
          // to 32 in the same way.
          ProtoWriter.WriteFieldHeader(28, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(petData, writer);
          Serializer.Write(petData, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      List<EquipData> equips = ob.Equips;
      if (equips != null)
      {
        foreach (EquipData equipData in equips)
        {
          ProtoWriter.WriteFieldHeader(29, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(equipData, writer);
          Serializer.Write(equipData, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      List<ItemData> items = ob.Items;
      if (items != null)
      {
        foreach (ItemData itemData in items)
        {
          ProtoWriter.WriteFieldHeader(30, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(itemData, writer);
          Serializer.Write(itemData, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      List<PropData> props = ob.Props;
      if (props != null)
      {
        foreach (PropData propData in props)
        {
          ProtoWriter.WriteFieldHeader(31, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(propData, writer);
          Serializer.Write(propData, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      List<LevelData> levels = ob.Levels;
      if (levels != null)
      {
        foreach (LevelData levelData in levels)
        {
          ProtoWriter.WriteFieldHeader(32, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(levelData, writer);
          Serializer.Write(levelData, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      List<int> treasureBoxes = ob.OpenedTreasureBoxes;
      if (treasureBoxes != null)
      {
        // These integers are not packed: each one gets its own variant header, so [5, 5, 9] writes
        // three tag-value pairs under field 33, duplicate 5 included.
        foreach (int box in treasureBoxes)
        {
          ProtoWriter.WriteFieldHeader(33, WireType.Variant, writer);
          ProtoWriter.WriteInt32(box, writer);
        }
      }
      List<TaskStatus> taskStatuses = ob.TaskStatuses;
      if (taskStatuses != null)
      {
        foreach (TaskStatus taskStatus in taskStatuses)
        {
          ProtoWriter.WriteFieldHeader(34, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(taskStatus, writer);
          Serializer.Write(taskStatus, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      // A single nested record rather than a list: it is written once under field 35 when present,
      // using the same start, write, end framing as list elements.
      RankTaskStatus rankTask = ob.rankTask;
      if (rankTask != null)
      {
        ProtoWriter.WriteFieldHeader(35, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(rankTask, writer);
        Serializer.Write(rankTask, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      MistInfo mistInfo = ob.MistInfo;
      if (mistInfo != null)
      {
        ProtoWriter.WriteFieldHeader(36, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(mistInfo, writer);
        // The cast selects the Write overload declared for CommonResult, so field 36 holds the
        // CommonResult encoding of this object.
        Serializer.Write((CommonResult) mistInfo, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      List<PvPRecord> pvPrecords = ob.PvPRecords;
      if (pvPrecords != null)
      {
        foreach (PvPRecord pvPrecord in pvPrecords)
        {
          ProtoWriter.WriteFieldHeader(37, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(pvPrecord, writer);
          Serializer.Write(pvPrecord, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      uint pvpGoldTotal = ob.pvpGoldTotal;
      if (pvpGoldTotal != 0U)
      {
        ProtoWriter.WriteFieldHeader(38, WireType.Variant, writer);
        // Unsigned totals go through WriteUInt32, so a value above int.MaxValue such as
        // 3,000,000,000 is written as a five-byte varint instead of being sign-extended.
        ProtoWriter.WriteUInt32(pvpGoldTotal, writer);
      }
      uint pvpDiamondTotal = ob.pvpDiamondTotal;
      if (pvpDiamondTotal != 0U)
      {
        ProtoWriter.WriteFieldHeader(39, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(pvpDiamondTotal, writer);
      }
      int charm = ob.charm;
      if (charm != 0)
      {
        ProtoWriter.WriteFieldHeader(40, WireType.Variant, writer);
        ProtoWriter.WriteInt32(charm, writer);
      }
      CheckInData checkInData = ob.checkInData;
      // An absent checkInData omits field 41 entirely rather than writing an empty sub-message, so
      // a reader gets no object, not a default one.
      if (checkInData != null)
      {
        ProtoWriter.WriteFieldHeader(41, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(checkInData, writer);
        Serializer.Write(checkInData, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      List<LevelFarm> levelFarmData = ob.LevelFarmData;
      if (levelFarmData != null)
      {
        foreach (LevelFarm levelFarm in levelFarmData)
        {
          ProtoWriter.WriteFieldHeader(42, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(levelFarm, writer);
          Serializer.Write(levelFarm, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      LotteryBoxData lotteryBoxData = ob.lotteryBoxData;
      if (lotteryBoxData != null)
      {
        ProtoWriter.WriteFieldHeader(43, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(lotteryBoxData, writer);
        Serializer.Write(lotteryBoxData, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      WeekCheckData weekCheckData = ob.weekCheckData;
      if (weekCheckData != null)
      {
        ProtoWriter.WriteFieldHeader(44, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(weekCheckData, writer);
        Serializer.Write(weekCheckData, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      short friendHp = ob.friendHp;
      if (friendHp != (short) 0)
      {
        ProtoWriter.WriteFieldHeader(45, WireType.Variant, writer);
        ProtoWriter.WriteInt16(friendHp, writer);
      }
      bool dailyHp1 = ob.dailyHp1;
      // The three daily flags occupy fields 46 to 48 independently; any combination of them may be
      // present.
      if (dailyHp1)
      {
        ProtoWriter.WriteFieldHeader(46, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(dailyHp1, writer);
      }
      bool dailyHp2 = ob.dailyHp2;
      if (dailyHp2)
      {
        ProtoWriter.WriteFieldHeader(47, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(dailyHp2, writer);
      }
      bool dailyHp3 = ob.dailyHp3;
      if (dailyHp3)
      {
        ProtoWriter.WriteFieldHeader(48, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(dailyHp3, writer);
      }
      int registerTime = ob.registerTime;
      if (registerTime != 0)
      {
        ProtoWriter.WriteFieldHeader(49, WireType.Variant, writer);
        ProtoWriter.WriteInt32(registerTime, writer);
      }
      // dailyHp is a ushort count in field 50, separate from the three boolean flags above it.
      ushort dailyHp = ob.dailyHp;
      if (dailyHp != (ushort) 0)
      {
        ProtoWriter.WriteFieldHeader(50, WireType.Variant, writer);
        ProtoWriter.WriteUInt16(dailyHp, writer);
      }
      int blackManPlayed = ob.blackManPlayed;
      if (blackManPlayed != 0)
      {
        ProtoWriter.WriteFieldHeader(53, WireType.Variant, writer);
        ProtoWriter.WriteInt32(blackManPlayed, writer);
      }
      int todayExpGot = ob.todayExpGot;
      if (todayExpGot != 0)
      {
        ProtoWriter.WriteFieldHeader(54, WireType.Variant, writer);
        ProtoWriter.WriteInt32(todayExpGot, writer);
      }
      int energy = ob.energy;
      if (energy != 0)
      {
        ProtoWriter.WriteFieldHeader(55, WireType.Variant, writer);
        ProtoWriter.WriteInt32(energy, writer);
      }
      int todayEnergyGot = ob.todayEnergyGot;
      if (todayEnergyGot != 0)
      {
        ProtoWriter.WriteFieldHeader(56, WireType.Variant, writer);
        ProtoWriter.WriteInt32(todayEnergyGot, writer);
      }
      List<LimitBox> limitBox = ob.limitBox;
      if (limitBox != null)
      {
        // The loop variable is named limitBox1 only because the list itself is held in limitBox.
        // Each entry is framed under field 57.
        foreach (LimitBox limitBox1 in limitBox)
        {
          ProtoWriter.WriteFieldHeader(57, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(limitBox1, writer);
          Serializer.Write(limitBox1, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      int unlockLevel = ob.unlockLevel;
      if (unlockLevel != 0)
      {
        ProtoWriter.WriteFieldHeader(58, WireType.Variant, writer);
        ProtoWriter.WriteInt32(unlockLevel, writer);
      }
      // Finished and unfinished guide ids go to separate repeated fields, 59 and 60. Nothing here
      // checks that an id appears in only one of the two lists.
      List<int> finishedGuides = ob.finishedGuides;
      if (finishedGuides != null)
      {
        foreach (int guide in finishedGuides)
        {
          ProtoWriter.WriteFieldHeader(59, WireType.Variant, writer);
          ProtoWriter.WriteInt32(guide, writer);
        }
      }
      List<int> unfinishedGuides = ob.unfinishedGuides;
      if (unfinishedGuides != null)
      {
        foreach (int guide in unfinishedGuides)
        {
          ProtoWriter.WriteFieldHeader(60, WireType.Variant, writer);
          ProtoWriter.WriteInt32(guide, writer);
        }
      }
      ushort dailyEnergy = ob.dailyEnergy;
      if (dailyEnergy != (ushort) 0)
      {
        ProtoWriter.WriteFieldHeader(61, WireType.Variant, writer);
        ProtoWriter.WriteUInt16(dailyEnergy, writer);
      }
      // prop0 through prop6 map to consecutive fields 62 to 68; each field number is the suffix
      // plus 62, so prop4 is field 66.
      int prop0 = ob.prop0;
      if (prop0 != 0)
      {
        ProtoWriter.WriteFieldHeader(62, WireType.Variant, writer);
        ProtoWriter.WriteInt32(prop0, writer);
      }
      int prop1 = ob.prop1;
      if (prop1 != 0)
      {
        ProtoWriter.WriteFieldHeader(63, WireType.Variant, writer);
        ProtoWriter.WriteInt32(prop1, writer);
      }
      int prop2 = ob.prop2;
      if (prop2 != 0)
      {
        ProtoWriter.WriteFieldHeader(64, WireType.Variant, writer);
        ProtoWriter.WriteInt32(prop2, writer);
      }
      int prop3 = ob.prop3;
      if (prop3 != 0)
      {
        ProtoWriter.WriteFieldHeader(65, WireType.Variant, writer);
        ProtoWriter.WriteInt32(prop3, writer);
      }
      int prop4 = ob.prop4;
      if (prop4 != 0)
      {
        ProtoWriter.WriteFieldHeader(66, WireType.Variant, writer);
        ProtoWriter.WriteInt32(prop4, writer);
      }
      int prop5 = ob.prop5;
      if (prop5 != 0)
      {
        ProtoWriter.WriteFieldHeader(67, WireType.Variant, writer);
        ProtoWriter.WriteInt32(prop5, writer);
      }
      int prop6 = ob.prop6;
      if (prop6 != 0)
      {
        ProtoWriter.WriteFieldHeader(68, WireType.Variant, writer);
        ProtoWriter.WriteInt32(prop6, writer);
      }
      // UserRegisterTime is written to field 69 on its own, independent of registerTime in field
      // 49; either or both may appear.
      int userRegisterTime = ob.UserRegisterTime;
      if (userRegisterTime != 0)
      {
        ProtoWriter.WriteFieldHeader(69, WireType.Variant, writer);
        ProtoWriter.WriteInt32(userRegisterTime, writer);
      }
      int tail = ob.tail;
      if (tail != 0)
      {
        ProtoWriter.WriteFieldHeader(70, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tail, writer);
      }
      int unlockLevelHard = ob.unlockLevelHard;
      if (unlockLevelHard != 0)
      {
        ProtoWriter.WriteFieldHeader(71, WireType.Variant, writer);
        ProtoWriter.WriteInt32(unlockLevelHard, writer);
      }
      int diamondLotteryCount = ob.diamondLotteryCount;
      if (diamondLotteryCount != 0)
      {
        ProtoWriter.WriteFieldHeader(72, WireType.Variant, writer);
        ProtoWriter.WriteInt32(diamondLotteryCount, writer);
      }
      int costRmb = ob.costRMB;
      if (costRmb != 0)
      {
        ProtoWriter.WriteFieldHeader(73, WireType.Variant, writer);
        ProtoWriter.WriteInt32(costRmb, writer);
      }
      int lastVer = ob.lastVer;
      if (lastVer != 0)
      {
        ProtoWriter.WriteFieldHeader(74, WireType.Variant, writer);
        ProtoWriter.WriteInt32(lastVer, writer);
      }
      int bountyScore = ob.bountyScore;
      // The last field uses an early return instead of an if block, with the same effect. Any
      // field added after it would be skipped whenever bountyScore is 0, so new fields belong
      // above this check, or the return must become an if.
      if (bountyScore == 0)
        return;
      ProtoWriter.WriteFieldHeader(75, WireType.Variant, writer);
      ProtoWriter.WriteInt32(bountyScore, writer);
    }
  }
}
