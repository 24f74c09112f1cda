/*
 * Holds lists of name parts keyed by name, loaded once from the "nameRamdon" config through
 * ConfigTool with no reload hook. pleaseGivemeAName builds a name by picking one random entry from
 * each of several lists and joining them.
 */
using System;
using System.Collections.Generic;
using RestSharp.Deserializers;
using URunWebAPI.Models;

public class nameRamdonConfig : Dictionary<string,oneName>
{
	private static nameRamdonConfig instance;

	public nameRamdonConfig ()
	{
		
	}

	public static nameRamdonConfig Instance {
		get {
			if (instance == null) {
				JsonDeserializer deserial = new JsonDeserializer ();
				
				instance = deserial.Deserialize<nameRamdonConfig> (ConfigTool.GetConfigText ("nameRamdon"));
			}
			
			return instance;
		}
	}

	public oneName GetOnePetSpecData (string key)
	{
		if (ContainsKey (key)) {
			return this [key];
		}
		return null;
	}

	/// <summary>
	/// Returns null for a missing key, so pleaseGivemeAName expects every key it uses to be
	/// present.
	/// </summary>
	public List<string> GetMeNameBox (string key){
		if(ContainsKey(key)){
			return this [key].param;
		}
		return null;
	}
		
	/// <summary>
	/// UnityEngine.Random.Range with int bounds excludes the maximum, so each index falls within
	/// its list. AI names join one part from "aiF" and one from "aiL". Other names join one part
	/// each from "userF", "userM", "userL1" and "userL2", in that order.
	/// </summary>
	public string pleaseGivemeAName (bool isAi)
	{
		if(isAi){
			int nameIndex = UnityEngine.Random.Range (0,GetMeNameBox("aiF").Count);
			string xing = GetMeNameBox("aiF")[nameIndex];
			nameIndex = UnityEngine.Random.Range (0,GetMeNameBox("aiL").Count);
			string ming = GetMeNameBox("aiL")[nameIndex];
			return xing+ming;
		}
		List<string> userLType = new List<string>(){"userL1","userL2"};
		
		int index = UnityEngine.Random.Range (0,GetMeNameBox("userF").Count);
		string boyF = GetMeNameBox("userF")[index];
		
		index = UnityEngine.Random.Range (0,GetMeNameBox("userM").Count);
		string boyM = GetMeNameBox("userM")[index];
			
		index = UnityEngine.Random.Range (0,GetMeNameBox("userL1").Count);
		string boyL1 = GetMeNameBox("userL1")[index];
		
		index = UnityEngine.Random.Range (0,GetMeNameBox("userL2").Count);
		string boyL2 = GetMeNameBox("userL2")[index];
		
		return boyF+boyM+boyL1+boyL2;
	}
	
}

public class oneName
{
	public oneName ()
	{
		
	}

	public List<string> param {
		get;
		set;
	}
}
