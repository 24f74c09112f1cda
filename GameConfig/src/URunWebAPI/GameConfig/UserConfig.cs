/*
 * Stores local player settings as a dictionary of Config records keyed by user id, though every
 * accessor uses the key "0" and creates that entry on demand. Instance deserializes the saved JSON
 * from PlayerPrefs; if that throws for any reason, it falls back to a built-in default with both
 * volumes at 0.5. Getters and setters change memory only, and nothing is persisted until localSave
 * writes the whole dictionary back under "UserConfig".
 */
using System.Collections.Generic;
using RestSharp.Deserializers;
using RestSharp.Serializers;
using UnityEngine;


namespace URunWebAPI.GameConfig
{
	/// <summary>
	/// 玩家个人信息（注：本地只保存玩法的模式、BGM音量，背景层选择样式 等玩家自定义项）
	/// </summary>
	public class UserConfig : Dictionary<string, Config>
	{
		private static UserConfig instance;
		public UserConfig ()
		{
		
		}

		private static string saveKey = "UserConfig";

		/// <summary>
		/// 得到角色信息（全局单例）
		/// </summary>
		/// <value>The instance.</value>
		public static UserConfig Instance {
			get {
				if (instance == null) {
					JsonDeserializer deserial = new JsonDeserializer ();
					try{
						// The catch takes any exception, from the stored-string read or from
						// parsing, and replaces it with the default record.
						instance = deserial.Deserialize <UserConfig> (SparkSingleton<PlayerPrefsManager>.Instance.GetString(saveKey));
					}catch{
						//指定一个默认存档
						instance = deserial.Deserialize <UserConfig> ("{\"0\":{\"PVEMode\":0,\"BgmVolume\":0.5,\"SoundVolume\":0.5,\"ControlMode\":0,\"CanRecieveHerart\":0}}");
					}
				}
				return instance;
			}
		}

		/// <summary>
		/// 设置数据到本地
		/// </summary>
		public void localSave ()
		{
			JsonSerializer serial = new JsonSerializer ();
			Dictionary<string,object> dic = new Dictionary<string, object> ();
			// Iterates the static instance rather than this, so it saves the singleton whichever
			// object it is called on.
			foreach (KeyValuePair<string,Config> item in UserConfig.instance) {
				dic.Add (item.Key,item.Value);
			}
			SparkSingleton<PlayerPrefsManager>.Instance.SetString (saveKey,serial.Serialize (dic));
		}
		//是否困难模式
		public bool IsHardMode (){
			string userId = "0";
			if (!ContainsKey (userId)) {
				Add (userId, new Config (){ PVEMode = 0 });
			}

			return (this [userId].PVEMode == 0) ? false : true;
		}
		
		/// <summary>
		/// 设置游戏模式（0=normal,1=hard）
		/// </summary>
		/// <param name="mode">Mode.</param>
		public void SetPVEMode (GameMode mode)
		{
			string userId = "0";
			if (!ContainsKey (userId)) {
				// A newly added entry gets the mode set twice: once in the initializer and again
				// below.
				Add (userId, new Config (){ PVEMode = (int)mode });
			}

			this [userId].PVEMode = (int)mode;
		}

		
		/// <summary>
		/// 游戏模式（0=normal,1=hard,2=mist）
		/// </summary>
		public enum GameMode
		{
			Normal,
			Hard,
			Mist,//迷雾哈德
		}

		public bool IsOnlyHardMode {
			get{ return IsPVEMode (GameMode.Hard); } 
		}
		
		public bool IsMistMode {
			get{ return IsPVEMode (GameMode.Mist); } 
		}
		
		public bool IsNormalMode {
			get{ return IsPVEMode (GameMode.Normal); } 
		}

		/// <summary>
		/// An exact match against the enum value; a missing entry is created with mode 0, which is
		/// Normal.
		/// </summary>
		private bool IsPVEMode (GameMode mode)
		{
			string userId = "0";
			if (!ContainsKey (userId)) {
				Add (userId, new Config (){ PVEMode = 0 });
			}
		
			return this [userId].PVEMode == (int)mode;
		}

		/// <summary>
		/// 操作模式（0=右手操，1=左手操）
		/// </summary>
		/// <value>The control mode.</value>
		public int ControlMode {
			get {
				string userId = "0";
				if (!ContainsKey (userId)) {
					Add (userId, new Config (){ ControlMode = 0 });
				}
				
				return this [userId].ControlMode;
			}
			set {
				string userId = "0";
				if (!ContainsKey (userId)) {
					Add (userId, new Config (){ ControlMode = value });
				}
				
				this [userId].ControlMode = value;
			}
		}
		
		/// <summary>
		/// 操作模式（0=右手操，1=左手操）
		/// </summary>
		public enum PlayerControlMode
		{
			Right=0,
			Left=1,
		}

		/// <summary>
		/// 得到背景音乐音量
		/// </summary>
		/// <returns>The bgm volume.</returns>
		public float GetBgmVolume ()
		{
			string userId = "0";
			
			if (!ContainsKey (userId)) {
				// A missing entry is created with both volumes at 0.5, so a fresh user hears half
				// volume.
				Add (userId, new Config (){ BgmVolume = 0.5f,SoundVolume = 0.5f });
			}
			
			return this [userId].BgmVolume;
		}

		/// <summary>
		/// 设置背景音乐音量
		/// </summary>
		/// <param name="volume">Volume.</param>
		public void SetBgmVolume (float volume)
		{
			// Clamped to the range 0 to 1, so 1.3 is stored as 1 and -0.2 as 0.
			volume = Mathf.Clamp01 (volume);
			
			string userId = "0";
			
			if (!ContainsKey (userId)) {
				// An entry created here leaves SoundVolume at the float default of 0, unlike the
				// 0.5 used by the getters.
				Add (userId, new Config (){ BgmVolume = volume });
			}
			
			this [userId].BgmVolume = volume;
		}


		/// <summary>
		/// 得到音效音量
		/// </summary>
		/// <returns>The sound volume.</returns>
		public float GetSoundVolume ()
		{
			string userId = "0";
			
			if (!ContainsKey (userId)) {
				Add (userId, new Config (){ BgmVolume = 0.5f,SoundVolume = 0.5f });
			}
			
			return this [userId].SoundVolume;
		}
		
		/// <summary>
		/// 设置音效音量
		/// </summary>
		/// <param name="volume">Volume.</param>
		public void SetSoundVolume (float volume)
		{
			volume = Mathf.Clamp01 (volume);
			
			string userId = "0";
			
			if (!ContainsKey (userId)) {
				// Likewise, an entry created here leaves BgmVolume at 0.
				Add (userId, new Config (){ SoundVolume = volume });
			}
			
			this [userId].SoundVolume = volume;
		}
		
		
		/// <summary>
		/// 是否接收好友爱心（0接收 ，1不接收）
		/// </summary>
		/// <value>The can recieve herart.</value>
		public int CanRecieveHerart {
			get {
				string userId = "0";
				if (!ContainsKey (userId)) {
					Add (userId, new Config (){ CanRecieveHerart = 0 });
				}
				
				return this [userId].CanRecieveHerart;
			}
			set {
				string userId = "0";
				if (!ContainsKey (userId)) {
					Add (userId, new Config (){ CanRecieveHerart = value });
				}
				
				this [userId].CanRecieveHerart = value;
			}
		}
		
		/// <summary>
		/// 接收好友心开关
		/// </summary>
		public enum ReciveOnOff
		{
			/// <summary>
			/// These values match CanRecieveHerart: 0 means hearts are received and 1 means they
			/// are not.
			/// </summary>
			ON = 0,
			OFF = 1,
		}
		
		
		/// <summary>
		/// 得到用户头像
		/// </summary>
	
		public Sprite GetUserImg ()
		{
			
			// The face index is stored under the user id followed by "SetImg" and is passed to the
			// icon lookup as a string.
			string key = URunWebAPI.Models.UserData.Instance.id + "SetImg";
			int faceIdx = SparkSingleton<PlayerPrefsManager>.Instance.GetInt (key);
			return SparkSingleton<PreLoadManager>.Instance.GetPlayerFaceIcon (faceIdx.ToString ());
		}
		
		
	}
}
