/*
 * Holds the week sign-in rewards, fetched from the server instead of a config file. Instance
 * starts a coroutine on first access and returns null until the request succeeds and sets instance
 * and Inited. GetButtonType works out each day's button state from the calendar days since
 * registration and the claimed-day bits in the user's weekCheckStr byte. ByteTools reads and
 * writes those bits, and DateTimeTools counts calendar days.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using RestSharp.Deserializers;
using UnityEngine;
using URunWebAPI.Models;
using Spark;
using System;

namespace URunWebAPI.GameConfig
{
	public class WeekRewardConfig: Dictionary<string,OneOfWeekRewads>
	{
		private static WeekRewardConfig instance;

		public WeekRewardConfig ()
		{
			
		}

		public static bool Inited = false;
		
		/// <summary>
		/// Returns null until the download finishes, and every access made while instance is null
		/// starts another request.
		/// </summary>
		public static WeekRewardConfig Instance {
			get {
	            if (instance == null) {
	                RMDEMO_Manager.Instance.StartCoroutine(BuildWeekRewardInstance());
	            }
	            return instance;
	        }
		}

		public static IEnumerator BuildWeekRewardInstance()
		{
			if (instance == null) 
			{
				// Only a successful result replaces instance and sets Inited; after a failure both
				// stay unset, so a later access requests again.
				yield return URRestClient.Instance.StartCoroutine(URRestClient.Instance.getWeekCheckAll(delegate(CommonResult result) {
					if (result.Success) {
						instance = new WeekRewardConfig ();
						JsonDeserializer deserial = new JsonDeserializer ();
						instance = deserial.Deserialize<WeekRewardConfig> (result.Message);
						Inited = true;
					}
				}));
			}
		}

		/// <summary>
		/// The Dictionary indexer throws if the index is not a key. Returns null when the item and
		/// quantity lists differ in length; otherwise pairs them by position.
		/// </summary>
		public List<BagItem> GetReward (int index)
		{
			var key = index.ToString ();
			List<BagItem> list = new List<BagItem> ();
			if (this [key].item.Count != this [key].quantity.Count) {
				return null;
			}
			for (int i = 0; i < this [key].item.Count; i++) {
				BagItem item = new BagItem ();
				item.id = this [key].item [i];
				item.quantity = this [key].quantity [i];
				list.Add (item);
			}
			return list;
		}

		/// <summary>
		/// True if any day from 1 to 7 is currently claimable.
		/// </summary>
		public bool CanCheck ()
		{
			for (int i = 0; i < 7; i ++) {
				if (GetButtonType (i + 1) == WeekCheckBtnType.CanGet) {
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// daySpan is the number of calendar days since registration plus one, so registration day
		/// is day 1. Past day 7 every button is Miss. For example, registering two days ago gives
		/// daySpan 3: day 3 is Got or CanGet by bit 3, day 4 is TomGet, days 5 to 7 are None, and
		/// days 1 and 2 are Got or Miss by their bits.
		/// </summary>
		public WeekCheckBtnType GetButtonType (int day)
		{
			day = Mathf.Clamp (day, 1, 7);
			int now = ClientTime.Now.toUnixtimestamp ();
			string nowDate = DateTime.MinValue.FromUnixTime (now).ToLongDateString ();
			string registerDate = DateTime.MinValue.FromUnixTime (UserData.Instance.registerTime).ToLongDateString ();
			WeekCheckData dataRef = UserData.Instance.weekCheckData;
			if (dataRef == null) { Spark.SparkLog.Log ("Error:UserData.Instance.weekCheckData为空"); return WeekCheckBtnType.None; }
			
			int daySpan = DateTimeTools.DaySpan (UserData.Instance.registerTime, now) + 1;//0是当天
			
			if (daySpan > 7) {
				return WeekCheckBtnType.Miss;
			}
			// bits[i] holds bit i+1 of weekCheckStr, counted from the lowest bit, so day d uses
			// bits[d-1].
			bool[] bits = new bool[daySpan];
			for (int i = 0; i < daySpan; i++) {
				bits [i] = ByteTools.GetBit (dataRef.weekCheckStr, i + 1);
			}
			
			int code = 0;
			if (daySpan + 1 == day) {
				code = 4;
			} else if (daySpan < day) {
				code = 0;
			} else if (daySpan == day) {
				code = bits [daySpan - 1] ? 1 : 3;
			}else {
				code = bits [day - 1] ? 1 : 2;
			}
			return BtnType (code);
		}

		/// <summary>
		/// Codes 1 to 4 map to Got, Miss, CanGet and TomGet; 0 and any other code give None.
		/// </summary>
		private WeekCheckBtnType BtnType (int code)
		{
			switch (code) {
			case 1:
				return WeekCheckBtnType.Got;
			case 2:
				return WeekCheckBtnType.Miss;
			case 3:
				return WeekCheckBtnType.CanGet;
			case 4:
				return WeekCheckBtnType.TomGet;
			case 5:
				return WeekCheckBtnType.None;
			case 6:
				return WeekCheckBtnType.None;
			default:
				return WeekCheckBtnType.None;
			}
		}

		/// <summary>
		/// True when today's bit is still clear, meaning today is within the first week and has not
		/// been claimed. Returns false past day 7 or when the check data is missing.
		/// </summary>
		public static bool getTodayCheckable ()
		{
			int now = ClientTime.Now.toUnixtimestamp ();
			int daySpan = DateTimeTools.DaySpan (UserData.Instance.registerTime, now) + 1;
			if (daySpan > 7 || daySpan < 0)
				return false;
			bool[] bits = new bool[daySpan]; 
			WeekCheckData dataRef = UserData.Instance.weekCheckData;
			if (dataRef == null)
				return false;
			for (int i = 0; i < daySpan; i++) {
				bits [i] = ByteTools.GetBit (dataRef.weekCheckStr, i + 1);
			}
			if (!bits [daySpan - 1]) {
				return true;
			}
			return false;
		}
	}
	public class OneOfWeekRewads
	{
		public OneOfWeekRewads ()
		{
		}
		
		public List<int> item{ get; set; }
		
		public List<int> quantity{ get; set; }
	}
	
	public class WeekPerDayReward
	{
		public WeekPerDayReward ()
		{
		}

		public List<int> item { get; set; }

		public List<int> quantity {get ; set;}
	}

	/// <summary>
	/// Bit helpers that use index 1 for the least significant bit and index 8 for the most
	/// significant, and throw ArgumentOutOfRangeException outside 1 to 8.
	/// </summary>
	public class ByteTools
	{	
		public ByteTools ()
		{
		}
		
		/// <summary>
		/// 设置字节位
		/// </summary>
		/// <returns>The bit.</returns>
		/// <param name="data">Data.</param>
		/// <param name="index">Index从右向左.</param>
		/// <param name="flag">If set to <c>true</c> flag.</param>
		public static byte SetBit (byte data, int index, bool flag)
		{
			if (index > 8 || index < 1) {
				throw new ArgumentOutOfRangeException ();
			}
			// For index 3 the mask is 1 << 2 = 4, so SetBit(0, 3, true) returns 4 and SetBit(7, 3,
			// false) returns 3.
			byte value = unchecked((byte)(1 << (index - 1)));
			
			return flag ? (byte)(data | value) : (byte)(data & ~value);
		}
		
		/// <summary>
		/// 获取字节位
		/// </summary>
		/// <returns>The bit.</returns>
		/// <param name="data">Data.</param>
		/// <param name="index">Index.</param>
		public static bool GetBit (byte data, int i)
		{
			if (i < 1 || i > 8) {
				throw new ArgumentOutOfRangeException ();
			}
			// Shifting left by 8 minus the original index moves the wanted bit to the top of the
			// byte, and >> 7 then leaves just that bit. For index 3, data 4 << 5 = 128, and 128 >>
			// 7 = 1.
			i = 9 - i;
			return (((byte)(data << (i - 1))) >> 7 > 0) ? true : false; 
		}
	}
	
	public class DateTimeTools
	{
		/// <summary>
		/// 相隔天数
		/// </summary>
		/// <returns>The span.</returns>
		/// <param name="before">Before.</param>
		/// <param name="after">After.</param>
		/// <param name="returnAbs">If set to <c>true</c> return abs.</param>
		public static int DaySpan (int before, int after, bool returnAbs = true)
		{
			// Both times are cut down to their date, so 23:59 and 00:01 on the next day are 1 day
			// apart. The result is made non-negative unless returnAbs is false.
			DateTime beforeDT = DateTime.MinValue.FromUnixTime (before);
			beforeDT = new DateTime (beforeDT.Year, beforeDT.Month, beforeDT.Day);
			DateTime afterDT = DateTime.MinValue.FromUnixTime (after);
			afterDT = new DateTime (afterDT.Year, afterDT.Month, afterDT.Day);
			
			int result = afterDT.Subtract (beforeDT).Days;
			if (returnAbs) {
				result = result < 0 ? -result : result;
			}
			return result;
		}
		/// <summary>
		/// 相隔天数
		/// </summary>
		/// <returns>The span.</returns>
		/// <param name="before">Before.</param>
		/// <param name="after">After.</param>
		/// <param name="returnAbs">If set to <c>true</c> return abs.</param>
		public static int DaySpan (DateTime beforeDT, DateTime afterDT, bool returnAbs = true)
		{
			// Same as the overload above, but for DateTime values: the time of day is dropped
			// before subtracting.
			beforeDT = new DateTime (beforeDT.Year, beforeDT.Month, beforeDT.Day);
			afterDT = new DateTime (afterDT.Year, afterDT.Month, afterDT.Day);
			
			int result = afterDT.Subtract (beforeDT).Days;
			if (returnAbs) {
				result = result < 0 ? -result : result;
			}
			return result;
		}

	}
}
