/*
 * Singleton bounty table keyed by type id string, deserialized from the cached "bounty" config
 * file. The first access loads it and registers Reload with ConfigTool so a reload replaces it.
 * Each OneBounty gives the cost item and amount, a list of reward ratios and an extra-reward
 * chance, and get returns null for unknown ids.
 */
using System.Collections.Generic;
using Spark;
using RestSharp.Deserializers;
using URunWebAPI.Models;
namespace URunWebAPI.GameConfig
{
	public class bountyConfig:Dictionary<string,OneBounty>
	{
		private static bountyConfig instance;
		
		public bountyConfig ()
		{
			
		}
		
		public static bountyConfig Instance {
			get {
				if (instance == null) {
					Reload ();
					
					//获取远程配置
					ConfigTool.AddReloadFun("bounty",Reload);
				}
				
				return instance;
			}
		}
		
		
		
		private static void Reload ()
		{
			JsonDeserializer deserial = new JsonDeserializer ();
			
			//加载配置文件
			string text = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile ("bounty");
						
			//解析配置文件
			instance = deserial.Deserialize<bountyConfig> (text);
		}
		
		/// <summary>
		/// 获取悬赏配置
		/// </summary>
		/// <param name="typeId">类型id.</param>
		public OneBounty get (int typeId)
		{
			// The key is the type id converted to a string, the same form as the JSON keys.
			if (ContainsKey (typeId.ToString ())) {
				return this [typeId.ToString ()];
			}
			
			return null;
		}
	}
	
	public class OneBounty
	{
		public OneBounty ()
		{
		}
		
		
		/// <summary>
		/// 消耗道具id
		/// </summary>
		public int cost { get; set; }
		
		/// <summary>
		/// 消耗道具数值
		/// </summary>
		public int costValue { get; set; }
		
		/// <summary>
		/// 抢夺回报比例
		/// </summary>
		public List<int> rewardValue { get; set; }
		
		//额外奖励几率
		public int extraReward { get; set; }
	}
}
