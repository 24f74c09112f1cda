/*
 * Settings record for one user: PVE mode, music and sound volume, control mode and the
 * heart-receiving flag, all stored in UserConfig.
 */
namespace URunWebAPI.GameConfig
{
	public class Config
	{
		public Config ()
		{

		}

		public int PVEMode { get; set; }

		public float BgmVolume { get; set; }

        public float SoundVolume { get; set; }

		public int ControlMode { get; set; }

		public int CanRecieveHerart { get; set; }
	}
}
