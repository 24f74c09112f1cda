using System.Collections.Generic;
using RestSharp.Deserializers;
using UnityEngine;
using Xunit;

public class StubRulesTests
{
    public StubRulesTests()
    {
        Engine.Reset();
    }

    // like the game's config tables: a Dictionary-derived class filled from the config text
    class ItemTable : Dictionary<string, ItemRow> { }

    class ItemRow
    {
        public int price { get; set; }
        public List<int> loot { get; set; }
    }

    [Fact]
    public void JsonDeserializer_fills_a_dictionary_derived_config()
    {
        var table = new JsonDeserializer().Deserialize<ItemTable>("{\"101\":{\"price\":5,\"loot\":[1,2]},\"102\":{\"price\":7}}");

        Assert.Equal(2, table.Count);
        Assert.Equal(5, table["101"].price);
        Assert.Equal(new List<int> { 1, 2 }, table["101"].loot);
        Assert.Equal(7, table["102"].price);
        Assert.Throws<System.Runtime.Serialization.SerializationException>(() => new JsonDeserializer().Deserialize<ItemTable>(""));
    }

    [Fact]
    public void NGUIHost_click_reaches_UIEventListener_onClick()
    {
        var button = new GameObject("btnBuy");
        GameObject clicked = null;
        UIEventListener.Get(button).onClick = go => clicked = go;

        NGUIHost.Click(button);

        Assert.Same(button, clicked);
    }

    [Fact]
    public void Toggle_group_keeps_one_on_and_reports_it_while_onChange_runs()
    {
        var a = new GameObject("a").AddComponent<UIToggle>();
        var b = new GameObject("b").AddComponent<UIToggle>();
        a.group = b.group = 3;
        a.startsActive = true;
        var seen = new List<string>();
        b.onChange.Add(new EventDelegate(() => seen.Add(UIToggle.current.name + "=" + UIToggle.current.value)));
        Engine.Frame();

        NGUIHost.Click(b.gameObject);

        Assert.False(a.value);
        Assert.True(b.value);
        Assert.Same(b, UIToggle.GetActiveToggle(3));
        Assert.Contains("b=True", seen);
        NGUIHost.Click(b.gameObject);
        Assert.True(b.value);
    }
}
