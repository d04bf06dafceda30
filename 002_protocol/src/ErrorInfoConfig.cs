/*
 * Loads server error messages from an XML resource into a table keyed by numeric code, each entry
 * holding a Chinese and an English text. It also turns an error code string into the message for
 * the current language; LoadErrorInfo must run before GetError, which reads ErrorInfoDict.
 */
using System.Collections.Generic;

using System.Xml;
using UnityEngine;



public class ErrorInfo
{
	public int ID;
	public string CNError;
	public string ENError;
}


public class ErrorInfoConfig {
	
	public static	Dictionary<int,ErrorInfo> ErrorInfoDict;

	public static void LoadErrorInfo(string filepath)
	{

		Debuger.Log("LoadErrorInfo");
		// A new dictionary on each call, so reloading replaces the old table instead of adding to
		// it.
		ErrorInfoDict = new Dictionary<int, ErrorInfo> ();

		string xmltext = ((TextAsset)Resources.Load(filepath)).text;


		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.LoadXml(xmltext);

		XmlNode xmlRoot = xmlDoc.DocumentElement;
		if (xmlRoot.Name == "language")
		{
			// Only the root's first child is read, and only when it is named server. Any other
			// layout leaves the table empty.
			XmlNode xn0 = xmlRoot.FirstChild;
			if(xn0.Name == "server")
			{
				foreach (XmlNode childnode in xn0.ChildNodes)
				{
					if (childnode.Name == "item")
					{
						ErrorInfo errorInfo=new ErrorInfo();

						int id=int.Parse(childnode.Attributes.GetNamedItem("id").Value);
						errorInfo.ID=id;
						foreach (XmlNode en in childnode.ChildNodes)
						{
							if(en.Name == "message")
							{
								var lang= en.Attributes.GetNamedItem("lang").Value;
								if(lang=="CN"){
									errorInfo.CNError=en.Attributes.GetNamedItem("words").Value;
								}
								else if(lang=="EN")
								{
									errorInfo.ENError=en.Attributes.GetNamedItem("words").Value;
								}

							}
						}

						// A repeated item id makes this Add throw ArgumentException.
						ErrorInfoDict.Add(id,errorInfo);

					}
				}
			}
		}


	}

	public static string GetError(string value)
	{
		int id = 0;

		// Non-numeric or unknown codes are returned unchanged, so "timeout" returns "timeout". A
		// known code such as "1005" returns its CN or EN text, which is null when that language
		// had no message.
		if(int.TryParse(value,out id))	{
			if(ErrorInfoDict.ContainsKey(id))	{
				if(GameData.LanguageType == DataStyle.ELanguage.China)	{
					value = ErrorInfoDict[id].CNError;
				}	else	{
					value = ErrorInfoDict[id].ENError;
				}
			}
		}

		return value;
	}
	
	
}
