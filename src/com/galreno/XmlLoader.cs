/*
 * Downloads an encrypted XML configuration in a coroutine, decrypts it with Crypt.Decrypt, parses
 * it into the shared doc and reports through onComplete or onError. Queries then read node values
 * from doc by XPath, and saveVarsToPlayerPrefsFromXmlLoader copies the name and value attributes
 * of conf elements into PlayerPrefs.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections;
using UnityEngine;

namespace com.galreno
{
	public class XmlLoader : MonoBehaviour
{
		public bool 読込済 = false;
		public XmlDocument doc = new XmlDocument ();

		public IEnumerator LoadingXml (String url, Action<XmlDocument> onComplete, Action onError)
		{
				
			WWW www = new WWW (url);
			yield return www;
			
			if (!www.isDone || !string.IsNullOrEmpty (www.error)) {
				Debug.Log ("cannt load confstring");
				onError ();
				yield break;
			}

			var xmlstr = www.text;
			xmlstr = Crypt.Decrypt (xmlstr);
				
			try {
				// A null resolver stops the parser from fetching external resources such as DTDs.
				doc.XmlResolver = null;
				doc.Load (new StringReader (xmlstr));
				読込済 = true;
				onComplete (doc);
				
			} catch (Exception e) {
				Debug.Log(e.ToString());
				onError ();
			}

				
			

				
				
				yield return 0;
		}
		
		public string getString (String path)
		{
			// Value holds the text of attribute and text nodes but is null for elements, so paths
			// should end at an attribute or text().
			return doc.SelectSingleNode (path).Value;
	

		}
		public string getInt (String path)
		{
			
			return doc.SelectSingleNode (path).Value;
	
		}
		
		
		public int getRandInRange (String path)
		{
			return 55;
		}
		
		
		public static void saveVarsToPlayerPrefsFromXmlLoader (XmlDocument x)
		{
			
			XmlNodeList confNodeList = x.GetElementsByTagName ("conf");
			for (var i = 0; i < confNodeList.Count; i++) {
				XmlElement item = (XmlElement)confNodeList.Item (i);
				var name = item.GetAttribute ("name");
				var val = item.GetAttribute ("value");
				// Written straight to PlayerPrefs rather than through Crypt; a missing attribute
				// becomes an empty string, and a repeated name keeps the last value.
				PlayerPrefs.SetString (name, val);
				
			}
			PlayerPrefs.Save ();
		}
		
		
		
}
}
