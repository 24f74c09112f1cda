/*
 * Singleton table loaded from the "equipUp_new" JSON, mapping quality and then enchant, both as
 * string keys, to an int. The server reads the text through ConfigTool and clients read the cached
 * config file. The first access registers Reload with ConfigTool, so a reload replaces the
 * instance. ExpMaterialDic gives the experience each material id is worth: 5, 50 or 500.
 */
using RestSharp.Deserializers;
using System.Collections.Generic;
using URunWebAPI.Models;

namespace URunWebAPI.GameConfig
{
	public class EquipUpConfig:Dictionary<string,Dictionary<string,int>>
	{
		//材料
		public static List<int> ExpMaterail = new List<int>(){10011,10012,10013};

		//材料经验值
		public static Dictionary<int,int> ExpMaterialDic = new Dictionary<int,int>{
			{10011,5},
			{10012,50},
			{10013,500},
		};

		private static EquipUpConfig instance;
		
		public EquipUpConfig ()
		{
			
		}
		
		public static EquipUpConfig Instance {
			get {
				if (instance == null) {
					Reload ();
					ConfigTool.AddReloadFun("equipUp_new",Reload);
				}
				
				return instance;
			}
		}
		
		private static void Reload ()
		{
			JsonDeserializer deserial = new JsonDeserializer ();
			
			string text;
			if(SparkNetwork.isServer){
				text=ConfigTool.GetConfigText ("equipUp_new");
			}else{
				text = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile ("equipUp_new");
			}
			
			instance = deserial.Deserialize<EquipUpConfig> (text);
		}
		
		/// <summary>
		/// The JSON keys are strings, so Get(3, 2) reads this["3"]["2"]; it returns -1 if either
		/// key is missing.
		/// </summary>
		public int Get (int quality,int enchant)
		{
			string q = quality.ToString();
			string e = enchant.ToString();
			
			if(ContainsKey(q)&&this[q].ContainsKey(e)){
				return this[q][e];
			}
			return -1;
		}
	}
}
