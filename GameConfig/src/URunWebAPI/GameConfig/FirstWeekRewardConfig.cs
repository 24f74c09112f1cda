/*
 * Singleton of first-week rewards keyed by id string, each giving an item and a quantity,
 * deserialized from the cached "firstWeekReward" config file. The first access through Instance
 * loads it and registers Reload so later reloads replace it. The instance field is public, so it
 * can also be read or set directly.
 */
using System.Collections.Generic;
using RestSharp.Deserializers;
using UnityEngine;

namespace URunWebAPI.GameConfig
{
	public class FirstWeekRewardConfig: Dictionary<string, OneFirstWeekReward>
	{
		public static FirstWeekRewardConfig instance;

		public FirstWeekRewardConfig ()
		{
			
		}
		
		public static FirstWeekRewardConfig Instance {
			get {
				if (instance == null) {
					Reload ();
					ConfigTool.AddReloadFun ("firstWeekReward", Reload);
				}
				
				return instance;
			}
		}
		
		
		
		private static void Reload ()
		{
			JsonDeserializer deserial = new JsonDeserializer ();
			
			//加载配置文件
			string text = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile ("firstWeekReward");
			
			//解析配置文件
			instance = deserial.Deserialize<FirstWeekRewardConfig> (text);
		}

		/// <summary>
		/// 获取绑定对象
		/// </summary>
		/// <param name="Id">Identifier.</param>
		public OneFirstWeekReward Get (int Id)
		{
			// Ids are looked up as strings; an unknown id returns null instead of throwing.
			string key = Id.ToString ();
			if (ContainsKey (key)) {
				return this [key];
			}
			
			return null;
		}
	}
	
	public class OneFirstWeekReward
	{
		public OneFirstWeekReward(){
			
		}

		public int item {get; set;}

		public int quantity {get; set;}
	}
}
