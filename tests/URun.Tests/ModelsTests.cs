/*
 * Checks that the game's data models survive serialization. Each test writes a model to a
 * MemoryStream, rewinds it, reads it back and compares the copy with the original through a
 * reflective deep comparison. RoundTrip uses the models' own Serializer. The UserData test also
 * runs the ProtoBuf runtime serializer over the same object to check the hero, pet and equip
 * lists. The StaminaResult test reads through the CommonResult base type to check that the derived
 * type and its extra field are kept.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using URunWebAPI.Models;
using Xunit;

public class ModelsTests
{
    /// <summary>
    /// Serializes value with a fresh Serializer and deserializes it as typeof(T) from the same
    /// stream. Because T is used rather than the runtime type, a caller can ask for a base type, as
    /// the CommonResult test does.
    /// </summary>
    static T RoundTrip<T>(T value)
    {
        var model = new Serializer();
        using (var stream = new MemoryStream())
        {
            model.Serialize(stream, value);
            // Rewinds so that reading starts at the first written byte rather than at the end of
            // what was just written.
            stream.Position = 0;
            return (T)model.Deserialize(stream, null, typeof(T));
        }
    }

    // every public property, lists item by item, nested models member by member
    static void AssertSame(object expected, object actual, string path)
    {
        // Two nulls count as equal. A single null fails, and the message names the member path.
        if (expected == null || actual == null)
        {
            Assert.True(expected == actual, path + " is null on one side only");
            return;
        }
        var type = expected.GetType();
        // Exact runtime types must match, so a copy rebuilt only as the base type of a derived
        // object fails here.
        Assert.Equal(type, actual.GetType());
        // These are the leaves of the walk: primitives, enums and strings compare by Equals.
        if (type.IsPrimitive || type.IsEnum || expected is string)
        {
            Assert.True(expected.Equals(actual), path + ": " + expected + " != " + actual);
            return;
        }
        // Lists compare by count, then element by element with an indexed path such as
        // UserData.Heroes[1].equip0. Any other object falls through to the property walk below.
        if (expected is IList list)
        {
            var other = (IList)actual;
            Assert.True(list.Count == other.Count, path + ".Count");
            for (int i = 0; i < list.Count; i++)
                AssertSame(list[i], other[i], path + "[" + i + "]");
            return;
        }
        foreach (var p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            if (p.GetIndexParameters().Length == 0)
                AssertSame(p.GetValue(expected), p.GetValue(actual), path + "." + p.Name);
    }

    [Fact]
    public void J55_Serializer_round_trips_UserData()
    {
        var user = new UserData
        {
            id = 9000000001, name = "runner", diamond = 120, gold = 5400, level = 7, exp = 33, hp = 18, maxHp = 30,
            currentHeroCfg = 2, currentPetCfg = 11, unlockedScene = 3, pvpRank = -1, mistGamePlayed = 2, mistGoldPlayed = true,
            registerTime = 1500000000, bountyScore = 75, prop6 = 4,
            Heroes = new List<HeroData>
            {
                new HeroData { id = 1, configID = 1, level = 3, star = 1, unlocked = true },
                new HeroData { id = 2, configID = 2, level = 9, star = 4, unlocked = true, equip0 = 17, equip3 = 18, expire = 86400 }
            },
            Pets = new List<PetData> { new PetData { configId = 11, level = 2, star = 1, unlocked = true } },
            Equips = new List<EquipData>
            {
                new EquipData { id = 17, equip = 301, hero = 2, attr1 = 5, attr2 = 6, enchant = 1, locked = true, exp = 40, evoCount = 2 }
            },
            Items = new List<ItemData> { new ItemData { itemId = 10004, count = 12 }, new ItemData { itemId = 10033, count = 1 } },
            OpenedTreasureBoxes = new List<int> { 1, 3 },
            MistInfo = new MistInfo { tasks = new List<int> { 4, 5 }, hp = 3, stage = 2, level = 6, Gold = 50, Diamond = 1, Stamia = 8, Success = true, Message = "mist" },
            checkInData = new CheckInData { last = 20170301, checkin = 5, ver = 2, weekDaysStr = 31 },
            weekCheckData = new WeekCheckData { weekCheckStr = 0x15 }
        };

        var back = RoundTrip(user);

        AssertSame(user, back, "UserData");
        // The second hero is the only one with level 9, so this checks that CurrentHero picks it
        // out after the round trip.
        Assert.Equal(9, back.CurrentHero.level);
        // The byte field is compared with an explicit byte cast so that both sides of Assert.Equal
        // have the same type.
        Assert.Equal((byte)0x15, back.weekCheckData.weekCheckStr);

        // the runtime model reads the same contracts, heroes and pets through their MateData base
        using (var stream = new MemoryStream())
        {
            ProtoBuf.Serializer.Serialize(stream, user);
            stream.Position = 0;
            var read = ProtoBuf.Serializer.Deserialize<UserData>(stream);
            AssertSame(user.Heroes, read.Heroes, "Heroes");
            AssertSame(user.Pets, read.Pets, "Pets");
            AssertSame(user.Equips, read.Equips, "Equips");
        }
    }

    [Fact]
    public void J54_StaminaResult_keeps_Stamia_when_read_as_a_CommonResult()
    {
        // RoundTrip is asked for CommonResult, so the type check below passes only if the stream
        // carries enough to rebuild the StaminaResult subtype.
        var back = RoundTrip<CommonResult>(new StaminaResult { Success = true, Message = "ok", Stamia = 7 });

        var stamina = Assert.IsType<StaminaResult>(back);
        AssertSame(new StaminaResult { Success = true, Message = "ok", Stamia = 7 }, stamina, "StaminaResult");
    }
}
