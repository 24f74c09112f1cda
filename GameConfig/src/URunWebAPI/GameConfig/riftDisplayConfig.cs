/*
 * Singleton table of reward icons keyed by id string, deserialized from the cached "riftDisplay"
 * config file, with Reload registered on first access. Each OneReward holds a list of icon ids.
 */
using System.Collections.Generic;
using Spark;
using RestSharp.Deserializers;

namespace URunWebAPI.GameConfig
{
	public class riftDisplayConfig:Dictionary<string,riftDisplayConfig.OneReward>
	{
		private static riftDisplayConfig _instance;

		public riftDisplayConfig()
		{
			
		}

		public static riftDisplayConfig Instance
		{
			get
			{
				if (_instance == null)
				{
					Reload();
					
					//获取远程配置
					ConfigTool.AddReloadFun("riftDisplay",Reload);
				}
				
				return _instance;
			}
		}
		
		/// <summary>
		/// 加载配置
		/// </summary>
		private static void Reload()
		{
			JsonDeserializer deserial = new JsonDeserializer();
			
			//加载配置文件
			string text = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile("riftDisplay");
			
			//解析配置文件
			_instance = deserial.Deserialize<riftDisplayConfig>(text);
		}

		/// <summary>
		/// Reads through Instance rather than this, so it always uses the current singleton. An
		/// unknown id returns a new empty list, never null.
		/// </summary>
		public List<int> GetRewardIconName(int misk){
			string index = misk.ToString();
			if(Instance.ContainsKey(index)){
				return Instance[index].icon;
			}
			return new List<int>();
		}

		//单个奖励显示配置
		public class OneReward
		{
			public OneReward()
			{

			}

			public List<int> icon { get; set; }
		}
	}
}
