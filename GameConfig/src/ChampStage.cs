/*
 * Turns the "ChampStage" file into a three-level lookup keyed by integers: stage, then map, then
 * task id, each ending in a list of ints. Reload deserializes nested dictionaries with string
 * keys, and the build methods convert the keys at each level with int.Parse, so a non-numeric key
 * throws FormatException. GetTaskValue reads the result and falls back to default task keys when a
 * task id is unknown.
 */
using RestSharp.Deserializers;
using System.Collections.Generic;

public class ChampStage : Dictionary<int, ChampStage.OneChampStage>
{
    /// <summary>
    /// Fixed table mapping codes 0 to 6 to names, filled once by the static constructor.
    /// </summary>
    public static Dictionary<int, string> mapCode2String;
    static ChampStage(){
        Dictionary<int, string> codeToName = new Dictionary<int, string>();
        codeToName.Add(0, "Spec");
        codeToName.Add(1, "ChampSta");
        codeToName.Add(2, "ChampEnergy");
        codeToName.Add(3, "ChampDefend");
        codeToName.Add(4, "ChampSpeed");
        codeToName.Add(5, "ChampAfter");
        codeToName.Add(6, "ChampBefore");
        mapCode2String = codeToName;
    }

    private static ChampStage instance;
    public static ChampStage Instance
    {
        get {
            if (instance == null) {
                Reload();
                ConfigTool.AddReloadFun("ChampStage", Reload);
            }
            return instance;
        }
    }
    
    private static void Reload()
    {
        // A fresh instance is made on each reload, so entries never pile up across reloads.
        instance = new ChampStage();
        JsonDeserializer json = new JsonDeserializer();
        string content = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile("ChampStage");
        Dictionary<string,Dictionary<string,Dictionary<string,List<int>>>> raw
            = json.Deserialize<Dictionary<string,Dictionary<string,Dictionary<string,List<int>>>>>(content);

        instance.build(raw);
    }

    private void build(Dictionary<string,Dictionary<string,Dictionary<string,List<int>>>> raw)
    {
        foreach (var kv in raw)
        {
            OneChampStage oneChampStage = new OneChampStage();
            oneChampStage.build(kv.Value);
            // Keys that parse to the same number, such as "1" and "01", make Add throw
            // ArgumentException.
            this.Add(int.Parse(kv.Key), oneChampStage);
        }
    }

    /// <summary>
    /// Both stage and map must exist, or the indexer throws KeyNotFoundException. A missing taskId
    /// falls back to key 300, then 301. For example, if taskId 42 is absent but 300 is present, the
    /// list for 300 is returned. If 42, 300 and 301 are all absent, the last lookup throws.
    /// </summary>
    public List<int> GetTaskValue(int stage, int map, int taskId)
    {
        OneChampStageSerial oneChampStageSerial = this[stage][map];
        if (oneChampStageSerial.ContainsKey(taskId))
            return oneChampStageSerial[taskId];
        else if (oneChampStageSerial.ContainsKey(300))
            return oneChampStageSerial[300];
        else
            return oneChampStageSerial[301];
    }

    public class OneChampStage : Dictionary<int /*mapId*/ , OneChampStageSerial> {
        public void build(Dictionary<string,Dictionary<string,List<int>>> raw)
        {
            foreach (var kv in raw)
            {
                OneChampStageSerial oneChampStageSerial = new OneChampStageSerial();
                oneChampStageSerial.build(kv.Value);
                this.Add(int.Parse(kv.Key), oneChampStageSerial);
            }
        }
    }
    public class OneChampStageSerial : Dictionary<int, List<int>> {
        public void build(Dictionary<string,List<int>> raw)
        {
            foreach (var kv in raw)
            {
                this.Add(int.Parse(kv.Key), kv.Value);
            }
        }}
}
