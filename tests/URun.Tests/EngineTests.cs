using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// A behaviour that counts the messages it gets.
public class EngineProbe : MonoBehaviour
{
    public GameObject target;
    public List<Transform> marks;
    int count;
    public int awakes, starts, updates, pings;
    public bool resumed;

    public int Count => count;

    void Awake() { awakes++; }
    void Start() { starts++; }
    void Update() { updates++; }
    void Ping() { pings++; }

    public IEnumerator Wait()
    {
        yield return new WaitForSeconds(1f);
        resumed = true;
    }
}

public class EngineTests
{
    public EngineTests()
    {
        Engine.Reset();
        Engine.DataPath = Path.Combine(Path.GetTempPath(), "urun-engine-tests");
    }

    [Fact]
    public void Messages_run_in_order_and_a_coroutine_resumes_after_WaitForSeconds()
    {
        var probe = new GameObject("P").AddComponent<EngineProbe>();
        Assert.Equal(1, probe.awakes);
        Assert.Equal(0, probe.starts);
        probe.StartCoroutine(probe.Wait());

        Engine.Step(0.9f);
        Assert.Equal(1, probe.starts);
        Assert.True(probe.updates > 1);
        Assert.False(probe.resumed);
        Engine.Step(0.2f);
        Assert.True(probe.resumed);
    }

    [Fact]
    public void Invoke_runs_a_private_method_after_its_delay()
    {
        var probe = new GameObject("P").AddComponent<EngineProbe>();
        probe.Invoke("Ping", 0.5f);

        Engine.Step(0.4f);
        Assert.Equal(0, probe.pings);
        Engine.Step(0.2f);
        Assert.Equal(1, probe.pings);
    }

    [Fact]
    public void Instantiate_points_inner_references_at_the_clones_and_Destroy_makes_null()
    {
        var root = new GameObject("Root");
        var child = new GameObject("Child");
        child.transform.SetParent(root.transform);
        var probe = root.AddComponent<EngineProbe>();
        probe.target = child;
        probe.marks = new List<Transform> { child.transform };

        var copy = Object.Instantiate(probe);
        Assert.Equal("Root(Clone)", copy.name);
        Assert.Same(copy.transform.Find("Child").gameObject, copy.target);
        Assert.Same(copy.transform.GetChild(0), copy.marks[0]);
        Assert.Same(child, probe.target);
        Assert.Equal(probe.awakes + 1, copy.awakes);

        Object.Destroy(copy.gameObject);
        Assert.True(copy != null);
        Engine.Frame();
        Assert.True(copy == null);
    }

    [Fact]
    public void A_view_builds_a_prefab_with_its_fields_wired()
    {
        var prefab = Resources.Load<GameObject>("Test/EngineView");
        Assert.Null(Object.FindObjectOfType<EngineProbe>());
        var probe = prefab.GetComponent<EngineProbe>();
        Assert.Equal(0, probe.awakes);
        Assert.Equal(3, probe.Count);

        var live = Object.Instantiate(prefab).GetComponent<EngineProbe>();
        Assert.Same(live, Object.FindObjectOfType<EngineProbe>());
        Assert.Equal(1, live.awakes);
        Assert.Equal("Inner", live.target.name);
        Assert.False(live.target.activeSelf);
        Assert.Same(live.transform, live.marks[0]);
        Assert.Same(live.target.transform, live.marks[1]);
        Assert.Null(Resources.Load<GameObject>("Test/Missing"));
    }

    [Fact]
    public void PlayerPrefs_survive_a_reload_from_the_file()
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("coins", 7);
        PlayerPrefs.SetString("name", "Kai");

        Engine.DataPath = Engine.DataPath;
        Assert.Equal(7, PlayerPrefs.GetInt("coins"));
        Assert.Equal("Kai", PlayerPrefs.GetString("name"));
        Assert.False(PlayerPrefs.HasKey("gems"));
    }
}
