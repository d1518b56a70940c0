/*
 * Fills #name# placeholders in a URL template from a dictionary; for example "a/#id#/b" with id=42
 * becomes "a/42/b".
 */
using System;
using System.Collections.Generic;

namespace com.galreno
{


	public class Util
	{

		public Util ()
		{
		}
		
		
		
		/// <summary>
		/// URL内のキーワード置換
		/// </summary>
		/// <returns>The URL.</returns>
		/// <param name="url">URL.</param>
		/// <param name="param">キーと値のペア.</param>
		public static string replaceUrl (string url, Dictionary<String, String> param)
		{
				
			foreach (KeyValuePair<String, String> item in param) {
				url = url.Replace ("#" + item.Key + "#", item.Value);
			}
			return url;
		}

	}
}
