/*
 * Data holder for one activity notice, with its title, name and description.
 */
using RestSharp.Deserializers;
using Spark;

namespace URunWebAPI.GameConfig
{
	public class ActivityNotice
	{
		public ActivityNotice() {}
		
		public string title { get; set;}
		
		public string name { get; set; }
		
		public string des { get; set; }
	}
}
