/*
 * Gathers unrelated static helpers for a Unity game: loading assets from Resources under fixed
 * folder prefixes, gzip-compressed binary serialization, time and text formatting,
 * transform-hierarchy walks, currency checks against GameData.instance, and building
 * DataStyle.RaceInfo from several level config types. The methods do not call one another except
 * the layer and name helpers, which use GetAllTransforms. The only mutable static state is sb,
 * which FloatToSpeedTime reuses on every call. Several methods read global singletons (GameData,
 * GameTimeManager, config classes), so they need those to be loaded first.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Xml;
using ICSharpCode.SharpZipLib.GZip;
using UnityEngine;

public static class Helper
{
	private static readonly string PREFAB_PATH = "Prefab/";

	private static readonly string XML_PATH = "Xml/";

	private static readonly string TEXTURE_PATH = "Texture/";

	/// <summary>
	/// Reused buffer for FloatToSpeedTime; it is cleared at the start of each call, so each
	/// returned string is built from scratch.
	/// </summary>
	private static StringBuilder sb = new StringBuilder();

	/// <summary>
	/// Turns each two-character sequence backslash followed by 'n' into a real newline and copies
	/// every other char unchanged. For example "a\nb" typed literally becomes "a", newline, "b"; a
	/// backslash as the last char is kept. Null or empty input gives an empty string.
	/// </summary>
	public static string ProgressNewLine(string text)
	{
		if (string.IsNullOrEmpty(text))
		{
			return string.Empty;
		}
		StringBuilder stringBuilder = new StringBuilder();
		int i = 0;
		int length = text.Length;
		while (i < length)
		{
			char value = text[i];
			// The bounds check keeps text[i + 1] from reading past the end; the extra i++ skips
			// the consumed 'n'.
			if (text[i] == '\\' && i < length - 1 && text[i + 1] == 'n')
			{
				value = '\n';
				i++;
			}
			stringBuilder.Append(value);
			i++;
		}
		return stringBuilder.ToString();
	}

	public static XmlDocument LoadXml(string fileName)
	{
		// The asset is looked up under the Xml/ folder prefix, so fileName is relative to it and
		// has no extension.
		TextAsset textAsset = Resources.Load(Helper.XML_PATH + fileName) as TextAsset;
		if (textAsset == null)
		{
			Debuger.LogError(fileName);
		}
		XmlDocument xmlDocument = new XmlDocument();
		xmlDocument.LoadXml(textAsset.text);
		return xmlDocument;
	}

	public static Texture LoadTexture(string path)
	{
		Texture texture = Resources.Load(Helper.TEXTURE_PATH + path) as Texture;
		if (texture == null)
		{
			Debuger.LogError("Texture not found, path=" + path);
		}
		return texture;
	}

	/// <summary>
	/// With instantiate true the caller gets a fresh clone and the loaded prefab itself is not
	/// returned; with false the prefab asset is returned.
	/// </summary>
	public static GameObject LoadObject(string path, bool instantiate = true)
	{
		GameObject gameObject = Resources.Load(Helper.PREFAB_PATH + path) as GameObject;
		if (gameObject == null)
		{
			Debuger.LogError("Object not found, path=" + path);
		}
		if (instantiate)
		{
			gameObject = (UnityEngine.Object.Instantiate(gameObject) as GameObject);
		}
		return gameObject;
	}

	public static string UTF8ByteArrayToString(byte[] mbyte)
	{
		UTF8Encoding utF8Encoding = new UTF8Encoding();
		return utF8Encoding.GetString(mbyte);
	}

	/// <summary>
	/// Counts display width: each char above U+00FF counts 2, every other char 1. Normalize() first
	/// composes combining sequences, so "e" plus a combining accent counts as one char. Example:
	/// "a中" gives 1 + 2 = 3.
	/// </summary>
	public static int GetStringCharLength(string s)
	{
		int num = 0;
		if (!string.IsNullOrEmpty(s))
		{
			s = s.Normalize();
			char[] array = s.ToCharArray();
			foreach (char c in array)
			{
				if (c > '\u00ff')
				{
					num += 2;
				}
				else
				{
					num++;
				}
			}
		}
		return num;
	}

	public static byte[] StringToUTF8ByteArray(string pXmlString)
	{
		UTF8Encoding uTF8Encoding = new UTF8Encoding();
		return uTF8Encoding.GetBytes(pXmlString);
	}

	/// <summary>
	/// Deep-copies obj by serializing it with BinaryFormatter into memory and deserializing the
	/// bytes back, so T and everything it references must be serializable. The stream is rewound to
	/// 0 before reading, otherwise Deserialize would start at the end.
	/// </summary>
	public static T ValueClone<T>(this T obj)
	{
		EasySerializer.SetEnvironmentVariables();
		BinaryFormatter binaryFormatter = new BinaryFormatter();
		binaryFormatter.Binder = new VersionDeserializationBinder();
		System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
		binaryFormatter.Serialize(memoryStream, obj);
		memoryStream.Seek(0L, System.IO.SeekOrigin.Begin);
		object result = binaryFormatter.Deserialize(memoryStream);
		memoryStream.Close();
		memoryStream.Dispose();
		return (T)result;
	}

	/// <summary>
	/// Serializes with BinaryFormatter through a gzip stream at maximum level 9. Finish() writes
	/// the remaining compressed data and gzip trailer without closing memoryStream, which is why
	/// ToArray still works and returns a complete archive. BytesTo reverses it.
	/// </summary>
	public static byte[] ToBytes<T>(T type)
	{
		BinaryFormatter binaryFormatter = new BinaryFormatter();
		System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
		GZipOutputStream gZipOutputStream = new GZipOutputStream(memoryStream);
		gZipOutputStream.SetLevel(9);
		binaryFormatter.Serialize(gZipOutputStream, type);
		gZipOutputStream.Finish();
		return memoryStream.ToArray();
	}

	public static T BytesTo<T>(byte[] bytes)
	{
		BinaryFormatter binaryFormatter = new BinaryFormatter();
		System.IO.MemoryStream stream = new System.IO.MemoryStream();
		// The bytes are copied into a new stream and Position reset to 0 so GZipInputStream reads
		// from the start.
		stream.Write(bytes, 0, bytes.Length);
		stream.Position = 0L;
		GZipInputStream gZipInputStream = new GZipInputStream(stream);
		return (T)binaryFormatter.Deserialize(gZipInputStream);
	}

	/// <summary>
	/// Writes the same gzip-compressed format as ToBytes straight into fs. It calls Finish() but
	/// not Close(), so fs stays open and the caller still owns it. FileStreamTo reads it back from
	/// fs's current position.
	/// </summary>
	public static System.IO.FileStream ToFileStream<T>(T type, System.IO.FileStream fs)
	{
		BinaryFormatter binaryFormatter = new BinaryFormatter();
		GZipOutputStream gZipOutputStream = new GZipOutputStream(fs);
		gZipOutputStream.SetLevel(9);
		binaryFormatter.Serialize(gZipOutputStream, type);
		gZipOutputStream.Finish();
		return fs;
	}

	public static T FileStreamTo<T>(System.IO.FileStream fs)
	{
		BinaryFormatter binaryFormatter = new BinaryFormatter();
		GZipInputStream gZipInputStream = new GZipInputStream(fs);
		return (T)binaryFormatter.Deserialize(gZipInputStream);
	}

	/// <summary>
	/// Formats seconds as "MM:SS:hh" with hundredths last. Trace for 75.456: ms 75456, /10 gives
	/// 7545, hundredths 45, then 75 s, giving 15 s and 1 min, so the output is "01:15:45".
	/// Fractions below a hundredth are truncated, not rounded.
	/// </summary>
	public static string FloatToSpeedTime(this float time)
	{
		string text = string.Empty;
		string text2 = string.Empty;
		string text3 = string.Empty;
		int num = (int)(time * 1000f);
		num /= 10;
		int num2 = num % 100;
		if (num2 < 10)
		{
			text2 = "0";
		}
		num /= 100;
		int num3 = num % 60;
		if (num3 < 10)
		{
			text = "0";
		}
		int num4 = num / 60;
		if (num4 < 10)
		{
			text3 = "0";
		}
		Helper.sb.Remove(0, Helper.sb.Length);
		Helper.sb.Append(text3);
		Helper.sb.Append(num4);
		Helper.sb.Append(":");
		Helper.sb.Append(text);
		Helper.sb.Append(num3.ToString());
		Helper.sb.Append(":");
		Helper.sb.Append(text2);
		Helper.sb.Append(num2.ToString());
		return Helper.sb.ToString();
	}

	/// <summary>
	/// Builds a two-unit duration from the largest nonzero unit down, appending each number
	/// followed by a localized text from LanguageConfig. b counts how many unit slots have been
	/// used. Once the first unit is written, the next unit takes the second slot even when it is
	/// zero, and then nothing smaller is shown. Example: 90061 s gives 1 day and 1 hour; 86460 s
	/// gives only the day, because the hour slot is used by a zero.
	/// </summary>
	public static string IntSecondsToDHString(int seconds)
	{
		StringBuilder stringBuilder = new StringBuilder();
		byte b = 0;
		int num = seconds / 86400;
		if (num > 0)
		{
			b += 1;
			stringBuilder.Append(num);
			stringBuilder.Append(LanguageConfig.GetText(100198));
			seconds %= 86400;
		}
		num = seconds / 3600;
		if (b == 0)
		{
			if (num > 0)
			{
				b += 1;
				stringBuilder.Append(num);
				stringBuilder.Append(LanguageConfig.GetText(100208));
				seconds %= 3600;
			}
		}
		else if (b == 1)
		{
			b += 1;
			if (num > 0)
			{
				stringBuilder.Append(num);
				stringBuilder.Append(LanguageConfig.GetText(100208));
				seconds %= 3600;
			}
		}
		num = seconds / 60;
		if (b == 0)
		{
			if (num > 0)
			{
				b += 1;
				stringBuilder.Append(num);
				stringBuilder.Append(LanguageConfig.GetText(100209));
				seconds %= 60;
			}
		}
		else if (b == 1)
		{
			b += 1;
			if (num > 0)
			{
				stringBuilder.Append(num);
				stringBuilder.Append(LanguageConfig.GetText(100209));
				seconds %= 60;
			}
		}
		// b is 0 only when seconds was under 60, so the seconds value is always printed, e.g. 0
		// gives "0" plus its text. b is 1 here only when minutes was the first unit, and then
		// seconds are shown only if nonzero.
		if (b == 0)
		{
			stringBuilder.Append(seconds);
			stringBuilder.Append(LanguageConfig.GetText(100201));
		}
		else if (b == 1 && seconds > 0)
		{
			stringBuilder.Append(seconds);
			stringBuilder.Append(LanguageConfig.GetText(100201));
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Formats as "HH:MM:SS" with zero padding. Example: 3725 gives "01:02:05", and 0 gives
	/// "00:00:00". Hours are not capped, so 100 hours prints "100:".
	/// </summary>
	public static string IntSecondsToHMS(int seconds)
	{
		StringBuilder stringBuilder = new StringBuilder();
		int num = seconds / 3600;
		if (num > 0)
		{
			if (num < 10)
			{
				stringBuilder.Append('0');
			}
			stringBuilder.Append(num);
			stringBuilder.Append(':');
			seconds %= 3600;
		}
		else
		{
			stringBuilder.Append("00:");
		}
		num = seconds / 60;
		if (num > 0)
		{
			if (num < 10)
			{
				stringBuilder.Append('0');
			}
			stringBuilder.Append(num);
			stringBuilder.Append(':');
			seconds %= 60;
		}
		else
		{
			stringBuilder.Append("00:");
		}
		if (seconds < 10)
		{
			stringBuilder.Append('0');
			stringBuilder.Append(seconds);
		}
		else
		{
			stringBuilder.Append(seconds);
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Formats as "MM:SS" with minutes not wrapped into hours, e.g. 3725 gives "62:05".
	/// </summary>
	public static string IntSecondsToMS(this int seconds)
	{
		StringBuilder stringBuilder = new StringBuilder();
		int num = seconds / 3600;
		num = seconds / 60;
		if (num > 0)
		{
			if (num < 10)
			{
				stringBuilder.Append('0');
			}
			stringBuilder.Append(num);
			stringBuilder.Append(':');
			seconds %= 60;
		}
		else
		{
			stringBuilder.Append("00:");
		}
		if (seconds < 10)
		{
			stringBuilder.Append('0');
			stringBuilder.Append(seconds);
		}
		else
		{
			stringBuilder.Append(seconds);
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Shows only the largest nonzero unit, with the remainder dropped, e.g. 7205 s gives "2" plus
	/// text 100199. It uses different text ids for hours and minutes than IntSecondsToDHString.
	/// Under 60 s it prints the seconds, including 0.
	/// </summary>
	public static string IntSecondsToSingleDHString(int seconds)
	{
		StringBuilder stringBuilder = new StringBuilder();
		byte b = 0;
		int num = seconds / 86400;
		if (num > 0)
		{
			b += 1;
			stringBuilder.Append(num);
			stringBuilder.Append(LanguageConfig.GetText(100198));
			seconds %= 86400;
		}
		else
		{
			num = seconds / 3600;
			if (b == 0 && num > 0)
			{
				b += 1;
				stringBuilder.Append(num);
				stringBuilder.Append(LanguageConfig.GetText(100199));
				seconds %= 3600;
			}
			else
			{
				num = seconds / 60;
				if (b == 0 && num > 0)
				{
					b += 1;
					stringBuilder.Append(num);
					stringBuilder.Append(LanguageConfig.GetText(100200));
					seconds %= 60;
				}
				else if (b == 0)
				{
					stringBuilder.Append(seconds);
					stringBuilder.Append(LanguageConfig.GetText(100201));
				}
			}
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Returns only the direct children, in sibling index order; grandchildren are not included.
	/// </summary>
	public static List<Transform> GetChildTFList(Transform trans)
	{
		List<Transform> list = new List<Transform>();
		int i = 0;
		int childCount = trans.childCount;
		while (i < childCount)
		{
			list.Add(trans.GetChild(i));
			i++;
		}
		return list;
	}

	public static List<Transform> GetChildTFList(GameObject Obj)
	{
		List<Transform> list = new List<Transform>();
		Transform transform = Obj.transform;
		int i = 0;
		int childCount = transform.childCount;
		while (i < childCount)
		{
			list.Add(transform.GetChild(i));
			i++;
		}
		return list;
	}

	/// <summary>
	/// Destroy is deferred until the end of the frame, so the children stay in place while the loop
	/// runs and GetChild(i) keeps valid indices.
	/// </summary>
	public static void CleanChild(Transform trans)
	{
		int i = 0;
		int childCount = trans.childCount;
		while (i < childCount)
		{
			UnityEngine.Object.Destroy(trans.GetChild(i).gameObject);
			i++;
		}
	}

	/// <summary>
	/// Moves every child of Initiator under Target and zeros its local position. Each reparent
	/// removes index 0 from Initiator and shifts the rest down. That is why the loop always takes
	/// GetChild(0) and counts with childCount captured beforehand.
	/// </summary>
	public static void CleanChild(Transform Initiator, Transform Target)
	{
		Transform transform;
		int i = 0;
		int childCount = Initiator.childCount;
		while (i < childCount)
		{
			transform = Initiator.GetChild(0);
			transform.parent = Target;
			transform.localPosition = Vector3.zero;
			i++;
		}
	}

	/// <summary>
	/// Sets layer 9 on trans and on every descendant, including inactive ones.
	/// </summary>
	public static void LayerToNGUI(Transform trans)
	{
		List<Transform> allTransforms = Helper.GetAllTransforms(trans, true);
		foreach (Transform current in allTransforms)
		{
			current.gameObject.layer = 9;
		}
	}

	public static void ChangeLayer(Transform Go, int layer, bool includeInactive = true)
	{
		List<Transform> allTransforms = Helper.GetAllTransforms(Go, includeInactive);
		foreach (Transform current in allTransforms)
		{
			current.gameObject.layer = layer;
		}
	}

	public static void ChangeAllNameAndTag(Transform Go, string name, string tag)
	{
		List<Transform> allTransforms = Helper.GetAllTransforms(Go, true);
		allTransforms.Add(Go);
		int i = 0;
		int count = allTransforms.Count;
		while (i < count)
		{
			allTransforms[i].name = name;
			allTransforms[i].tag = tag;
			i++;
		}
	}

	/// <summary>
	/// Unity's GetComponentsInChildren includes trs itself, so the list holds the root plus all
	/// descendants in depth-first order.
	/// </summary>
	public static List<Transform> GetAllTransforms(Transform trs, bool includeInactive = true)
	{
		List<Transform> list = new List<Transform>();
		list.AddRange(trs.GetComponentsInChildren<Transform>(includeInactive));
		return list;
	}

	/// <summary>
	/// Returns the first entry whose name matches exactly, or null if none does.
	/// </summary>
	public static Transform FindChildTransform(List<Transform> children, string name)
	{
		foreach (Transform current in children)
		{
			if (current.name == name)
			{
				return current;
			}
		}
		return null;
	}

	public static Transform FindChildWithTag(List<Transform> children, string tag)
	{
		foreach (Transform current in children)
		{
			if (current.tag == tag)
			{
				return current;
			}
		}
		return null;
	}

	/// <summary>
	/// Accepts any non-empty string containing at least one '@' and one '.' in any order; "a.b@"
	/// passes.
	/// </summary>
	public static bool CheckRightEmial(string str)
	{
		return str != null && str.Length > 0 && str.IndexOf('@') != -1 && str.IndexOf('.') != -1;
	}

	public static bool CheckRightPassword(string str)
	{
		// str must not be null; only the length is checked, with 6 chars the minimum.
		return str.Length >= 6;
	}

	/// <summary>
	/// Replaces "{0}", "{1}", … in index order with the matching list entries, e.g. "{0} beat {1}"
	/// with ["A","B"] gives "A beat B". Replacements run one after another on the growing result,
	/// so an inserted value that itself contains a later placeholder such as "{1}" is replaced too.
	/// </summary>
	public static string ConvertReplaceString(string str, List<string> strList)
	{
		string text = str;
		for (int i = 0; i < strList.Count; i++)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append('{');
			stringBuilder.Append(i.ToString());
			stringBuilder.Append('}');
			text = text.Replace(stringBuilder.ToString(), strList[i]);
		}
		return text;
	}

	public static string ConvertReplaceString(string str, string rstring)
	{
		string text = str;
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append('{');
		stringBuilder.Append(0);
		stringBuilder.Append('}');
		return text.Replace(stringBuilder.ToString(), rstring);
	}

	public static float Abs(float value)
	{
		return (value <= 0f) ? (-value) : value;
	}

	public static int Abs(int value)
	{
		return (value <= 0) ? (-value) : value;
	}

	/// <summary>
	/// Appends the dictionary's values in its enumeration order. With needclear false, the existing
	/// entries of list are kept.
	/// </summary>
	public static void DicToList<T1, T2>(Dictionary<T1, T2> dic, ref List<T2> list, bool needclear = true)
	{
		if (needclear)
		{
			list.Clear();
		}
		list.AddRange(dic.Values);
	}

	public static int GetRaceModeID(this DataStyle.CarRaceType Type)
	{
		// Adds the enum's numeric value to a fixed base, so a value of 2 maps to 101102. The two
		// methods below do the same with offsets from GameDefine.
		return (int)(101100 + Type);
	}

	public static int GetRaceRuleID(this DataStyle.CarRaceType Type)
	{
		return (int)(GameDefine.RaceRule_Offset + Type);
	}

	public static int GetCarTypeID(this DataStyle.CarType Type)
	{
		return (int)(GameDefine.CarType_Offset + Type);
	}

	/// <summary>
	/// Maps a LittleLevelInfo into a RaceInfo. ExpAward, GoldAward, PatchAward and GetStarNeed must
	/// each have at least one entry, because index 0 is read.
	/// </summary>
	public static DataStyle.RaceInfo LevelInfoToRaceInfo(LittleLevelInfo Info)
	{
		DataStyle.RaceInfo result = new DataStyle.RaceInfo();
		result.Difficulty = Info.Difficulty;
		result.MapID = Info.MapID;
		result.LapCount = Info.LapCount;
		// One less than the configured car count.
		result.AICarCount = Info.CarCount - 1;
		result.AILevel = Info.AILevel;
		result.AICarID = Info.AICarID;
		result.StarMode = Info.StarMode;
		// The same first star threshold is copied into all four limit fields. RankLimit truncates
		// it to an int, e.g. 3.7 becomes 3.
		result.AVGSpeed = Info.GetStarNeed[0];
		result.TimeLimit = Info.GetStarNeed[0];
		result.RankLimit = (int)Info.GetStarNeed[0];
		result.LastTime = Info.GetStarNeed[0];
		result.AddTime = Info.InitTime;
		result.BossID = Info.BossFightID;
		result.RaceTypeMode = Info.RaceMode;
		result.NeedCarType = Info.NeedCarType;
		result.ActionForceCost = Info.NeedEnergy;
		result.DropsIDList = OtherConfig.GetDropGoodsInfo(Info.DropID).DropGoods;
		// An award list goes into LevelAward only when its first value is positive, so an award of
		// 0 leaves no key for that goods type.
		if (Info.ExpAward[0] > 0f)
		{
			result.LevelAward.Add(DataStyle.SpecialGoods.EXP, Info.ExpAward);
		}
		if (Info.GoldAward[0] > 0f)
		{
			result.LevelAward.Add(DataStyle.SpecialGoods.Gold, Info.GoldAward);
		}
		if (Info.PatchAward[0] > 0f)
		{
			result.LevelAward.Add(DataStyle.SpecialGoods.Patch, Info.PatchAward);
		}
		result.StarNeed = Info.GetStarNeed;
		return result;
	}

	/// <summary>
	/// DriveLicenseInfo holds single values, so each award and the star threshold are wrapped in a
	/// one-element list. TimeLimit is filled only for StarMode 1 and AVGSpeed only for StarMode 3,
	/// with 0 otherwise. RankLimit and LastTime always get the threshold.
	/// </summary>
	public static DataStyle.RaceInfo LevelInfoToRaceInfo(DriveLicenseInfo Info)
	{
		return new DataStyle.RaceInfo
		{
			Difficulty = 1,
			MapID = Info.MapID,
			LapCount = Info.CircleNums,
			AICarCount = Info.CarLimit - 1,
			AILevel = Info.AILevel,
			AICarID = Info.AICarID,
			BossID = 0,
			StarMode = (DataStyle.RaceStarType)Info.StarMode,
			NeedCarType = DataStyle.CarType.None,
			DropsIDList = new List<int>(),
			GoldAward = new List<float>
			{
				(float)Info.GoldAward
			},
			ExpAward = new List<float>
			{
				(float)Info.ExpAward
			},
			StarNeed = new List<float>
			{
				(float)Info.GetStarNeed
			},
			ActionForceCost = Info.UsedActionForce,
			TimeLimit = (float)((Info.StarMode != 1) ? 0 : Info.GetStarNeed),
			AVGSpeed = (float)((Info.StarMode != 3) ? 0 : Info.GetStarNeed),
			AddTime = 0,
			LastTime = (float)Info.GetStarNeed,
			RankLimit = Info.GetStarNeed,
			RaceTypeMode = DataStyle.CarRaceType.DriverExam
		};
	}

	public static DataStyle.RaceInfo LevelInfoToRaceInfo(TournamentInfo Info)
	{
		DataStyle.RaceInfo result = new DataStyle.RaceInfo();
		result.Difficulty = 1;
		// The map comes from the player's tournament data rather than the config, so
		// GameData.instance.UserTournamentInfoDic must already hold an entry for Info.ID. This is
		// the only overload here that also adds a Cash award.
		dataprotocol.CntTournamentInfo cntTournamentInfo = GameData.instance.UserTournamentInfoDic[Info.ID];
		result.MapID = cntTournamentInfo.MapID;
		result.LapCount = Info.LapCount;
		result.AICarCount = Info.CarCount - 1;
		result.AILevel = Info.AILevel;
		result.AICarID = Info.AICarID;
		result.StarMode = Info.StarMode;
		result.AVGSpeed = Info.GetStarNeed[0];
		result.TimeLimit = Info.GetStarNeed[0];
		result.RankLimit = (int)Info.GetStarNeed[0];
		result.LastTime = Info.GetStarNeed[0];
		result.AddTime = Info.InitTime;
		result.RaceTypeMode = Info.RaceMode;
		result.BossID = Info.BossFightID;
		result.NeedCarType = Info.NeedCarType;
		result.ActionForceCost = Info.NeedEnergy;
		result.DropsIDList = OtherConfig.GetDropGoodsInfo(Info.DropID).DropGoods;
		if (Info.ExpAward[0] > 0f)
		{
			result.LevelAward.Add(DataStyle.SpecialGoods.EXP, Info.ExpAward);
		}
		if (Info.GoldAward[0] > 0f)
		{
			result.LevelAward.Add(DataStyle.SpecialGoods.Gold, Info.GoldAward);
		}
		if (Info.PatchAward[0] > 0f)
		{
			result.LevelAward.Add(DataStyle.SpecialGoods.Patch, Info.PatchAward);
		}
		if (Info.CashAward[0] > 0f)
		{
			result.LevelAward.Add(DataStyle.SpecialGoods.Cash, Info.CashAward);
		}
		result.StarNeed = Info.GetStarNeed;
		return result;
	}

	public static DataStyle.RaceInfo LevelInfoToRaceInfo(DailyRacingInfo Info)
	{
		DataStyle.RaceInfo result = new DataStyle.RaceInfo();
		// Map, required car type and player car all come from the player's daily-racing entry. The
		// race is forced to use that car at level 1, and no Patch award is added.
		dataprotocol.CntDailyRaceInfo cntDailyRaceInfo = GameData.instance.UserDailyRaceInfoDic[protocol.EnumDailyRacingType.EDRT_DailyRacing];
		result.Difficulty = 1;
		result.MapID = cntDailyRaceInfo.MapID;
		result.LapCount = Info.LapCount;
		result.AICarCount = Info.CarCount - 1;
		result.AILevel = Info.AILevel;
		result.AICarID = Info.AICarID;
		result.StarMode = Info.StarMode;
		result.AVGSpeed = Info.GetStarNeed[0];
		result.TimeLimit = Info.GetStarNeed[0];
		result.RankLimit = (int)Info.GetStarNeed[0];
		result.LastTime = Info.GetStarNeed[0];
		result.AddTime = Info.InitTime;
		result.RaceTypeMode = Info.RaceMode;
		result.BossID = Info.BossFightID;
		result.ActionForceCost = Info.NeedEnergy;
		result.DropsIDList = OtherConfig.GetDropGoodsInfo(Info.DropID).DropGoods;
		result.NeedCarType = KartConfig.GetKartDescribeInfo(cntDailyRaceInfo.DailyRacingCarID).CarType;
		if (Info.ExpAward[0] > 0f)
		{
			result.LevelAward.Add(DataStyle.SpecialGoods.EXP, Info.ExpAward);
		}
		if (Info.GoldAward[0] > 0f)
		{
			result.LevelAward.Add(DataStyle.SpecialGoods.Gold, Info.GoldAward);
		}
		result.StarNeed = Info.GetStarNeed;
		result.PlayerCarID = cntDailyRaceInfo.DailyRacingCarID;
		result.PlayerCarLevel = 1;
		return result;
	}

	/// <summary>
	/// Reads the map from the daily-championship entry. AILevel, AICarID, BossID and AddTime are
	/// not assigned here.
	/// </summary>
	public static DataStyle.RaceInfo LevelInfoToRaceInfo(DailyTournamentInfo Info)
	{
		DataStyle.RaceInfo result = new DataStyle.RaceInfo();
		dataprotocol.CntDailyRaceInfo cntDailyRaceInfo = GameData.instance.UserDailyRaceInfoDic[protocol.EnumDailyRacingType.EDRT_DailyChampionships];
		result.Difficulty = 1;
		result.MapID = cntDailyRaceInfo.MapID;
		result.LapCount = Info.LapCount;
		result.AICarCount = Info.CarCount - 1;
		result.StarMode = Info.StarMode;
		result.AVGSpeed = Info.GetStarNeed[0];
		result.TimeLimit = Info.GetStarNeed[0];
		result.RankLimit = (int)Info.GetStarNeed[0];
		result.LastTime = Info.GetStarNeed[0];
		result.RaceTypeMode = Info.RaceMode;
		result.NeedCarType = Info.NeedCarType;
		result.ActionForceCost = Info.NeedEnergy;
		result.DropsIDList = OtherConfig.GetDropGoodsInfo(Info.DropID).DropGoods;
		if (Info.ExpAward[0] > 0f)
		{
			result.LevelAward.Add(DataStyle.SpecialGoods.EXP, Info.ExpAward);
		}
		if (Info.GoldAward[0] > 0f)
		{
			result.LevelAward.Add(DataStyle.SpecialGoods.Gold, Info.GoldAward);
		}
		if (Info.PatchAward[0] > 0f)
		{
			result.LevelAward.Add(DataStyle.SpecialGoods.Patch, Info.PatchAward);
		}
		result.StarNeed = Info.GetStarNeed;
		return result;
	}

	/// <summary>
	/// Brings an angle in degrees into roughly [-180, 180] with a single ±360 step before clamping.
	/// Example: 350 becomes -10, then it is clamped to [min, max]. Values beyond ±540 are shifted
	/// only once.
	/// </summary>
	public static float ClampAngle(float value, float min, float max)
	{
		if (value > 180f)
		{
			value -= 360f;
		}
		else if (value < -180f)
		{
			value += 360f;
		}
		value = Mathf.Clamp(value, min, max);
		return value;
	}

	/// <summary>
	/// Casts a ray from the screen position over the camera's clip range. The int.MaxValue mask has
	/// bits 0–30 set, so it tests layers 0 to 30. Any hit counts as UI except a collider tagged
	/// "CameraLook". DrawLine is only a half-second debug line in the editor.
	/// </summary>
	public static bool CheckHitAnyUI(Vector3 pos, Camera ca)
	{
		Ray ray = ca.ScreenPointToRay(pos);
		Debug.DrawLine(ray.origin, ray.origin + ray.direction * (ca.farClipPlane - ca.nearClipPlane), Color.green, 0.5f);
		RaycastHit raycastHit;
		if (Physics.Raycast(ray, out raycastHit, ca.farClipPlane - ca.nearClipPlane, int.MaxValue))
		{
			if (raycastHit.collider.tag.Equals("CameraLook"))
			{
				return false;
			}
			return true;
		}
		else
		{
			return false;
		}
	}

	/// <summary>
	/// Splits each entry by spliter and uses the first two parts as key and value, ignoring any
	/// further parts. Entries with no spliter are skipped, and the first entry for a key wins.
	/// Example: "a=1=2" gives a → "1".
	/// </summary>
	public static Dictionary<string, string> ParseInfo_Format2(string[] PraseStrings, char spliter)
	{
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		for (int i = 0; i < PraseStrings.Length; i++)
		{
			string[] array = PraseStrings[i].Split(new char[]
			{
				spliter
			});
			if (array.Length >= 2 && !dictionary.ContainsKey(array[0]))
			{
				dictionary.Add(array[0], array[1]);
			}
		}
		return dictionary;
	}

	/// <summary>
	/// Only checks the balance and shows a prompt when it is too low; nothing is deducted here. The
	/// Consume methods below work the same way for gold, cash and patch.
	/// </summary>
	public static bool ConsumePlayerActionForce(int num)
	{
		if (GameData.instance.ActionForce >= num)
		{
			return true;
		}
		UIHelper.PopPromptMessage(100057, DataStyle.TextType.None);
		return false;
	}

	public static bool ConsumePlayerGold(float goldnum)
	{
		if (GameData.instance.Gold >= goldnum)
		{
			return true;
		}
		UIHelper.PopPromptMessage(100059, DataStyle.TextType.None);
		return false;
	}

	/// <summary>
	/// Returns the shortfall, or 0 when there is enough. Example: needing 500 gold with 320 returns
	/// 180.
	/// </summary>
	public static int GetPlayerGoldBalance(int needgold)
	{
		if (GameData.instance.Gold < needgold)
		{
			return needgold - GameData.instance.Gold;
		}
		else
		{
			return 0;
		}
	}

	public static bool ConsumePlayerCash(float cashnum)
	{
		if (GameData.instance.Cash >= cashnum)
		{
			return true;
		}
		UIHelper.PopPromptMessage(100060, DataStyle.TextType.None);
		return false;
	}

	public static int GetPlayerCashBalance(int needcash)
	{
		if (GameData.instance.Cash < needcash)
		{
			return needcash - GameData.instance.Cash;
		}
		else
		{
			return 0;
		}
	}

	public static bool ConsumePlayerPatch(int patchnum)
	{
		if (GameData.instance.Patch >= patchnum)
		{
			return true;
		}
		UIHelper.PopPromptMessage(100058, DataStyle.TextType.None);
		return false;
	}

	/// <summary>
	/// Accessing Renderer.materials gives per-renderer material instances. The hue and saturation
	/// from ColorConfig's x and y components therefore change only this object's renderers, and
	/// inactive children are not included. Lightness uses the z component, or 0 when useLightness
	/// is false.
	/// </summary>
	public static void SetCarColour(GameObject obj, int colourid, bool useLightness = true)
	{
		Renderer[] componentsInChildren = obj.GetComponentsInChildren<Renderer>();
		List<Material> list = new List<Material>();
		Vector3 colorInfo = ColorConfig.GetColorInfo(colourid);
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			list.AddRange(componentsInChildren[i].materials);
		}
		for (int j = 0; j < list.Count; j++)
		{
			list[j].SetFloat("_Hue", colorInfo.x);
			list[j].SetFloat("_Saturation", colorInfo.y);
			if (useLightness)
			{
				list[j].SetFloat("_Lightness", colorInfo.z);
			}
			else
			{
				list[j].SetFloat("_Lightness", 0f);
			}
		}
	}

	public static GameObject NewGameObject(string resfile)
	{
		// Only the empty string returns null; any other path is loaded and instantiated directly.
		if (resfile == string.Empty)
		{
			return null;
		}
		return (GameObject)UnityEngine.Object.Instantiate(Resources.Load(resfile));
	}

	public static GameObject NewGameObject(string resfile, Vector3 position)
	{
		if (resfile == string.Empty)
		{
			return null;
		}
		return (GameObject)UnityEngine.Object.Instantiate(Resources.Load(resfile), position, Quaternion.identity);
	}

	public static GameObject NewGameObject(string resfile, Vector3 position, Quaternion rotation)
	{
		if (resfile == string.Empty)
		{
			return null;
		}
		return (GameObject)UnityEngine.Object.Instantiate(Resources.Load(resfile), position, rotation);
	}

	/// <summary>
	/// True only when mTime is strictly later than GameTimeManager's local time.
	/// </summary>
	public static bool IsMember(this DateTime mTime)
	{
		return mTime.CompareTo(GameTimeManager.instance.Local_Time) > 0;
	}

	/// <summary>
	/// Converts a world point into centered UI coordinates. The viewport position is clamped to
	/// [0,1], shifted to [-0.5,0.5], then scaled by GameDefine.UIResolution. With a resolution of
	/// (1280,720), viewport (1.2, 0.75) gives (640, 180). Points behind the camera are mirrored by
	/// negation, so they land on the opposite edge.
	/// </summary>
	public static Vector3 WorldToCameraViewportPoint(Camera camera, Transform cameraTF, Vector3 pos)
	{
		Vector3 vector = camera.WorldToViewportPoint(pos);
		vector.x = Mathf.Clamp01(vector.x);
		vector.y = Mathf.Clamp01(vector.y);
		vector.z = 0f;
		vector -= new Vector3(0.5f, 0.5f, 0f);
		vector.x *= GameDefine.UIResolution.x;
		vector.y *= GameDefine.UIResolution.y;
		if (Vector3.Dot(cameraTF.forward, pos - cameraTF.position) > 0f)
		{
			return vector;
		}
		return -vector;
	}
}
