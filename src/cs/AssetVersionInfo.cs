/*
 * A ScriptableObject asset holding a main and sub version, a second main and sub pair, and a list
 * of named entries, each tagged as modified, new or deleted. Add appends one entry and does not
 * check for a repeated name.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace cs
{
	public class AssetVersionInfo : ScriptableObject
	{
        /// <summary>
        /// Built once, when the type is first used, by appending Utility.bundleNameSuffix.
        /// </summary>
        public static string bundlePath = "version" + Utility.bundleNameSuffix;
		public static string filePath = "Assets/Version.asset";

		public int mainVersion = 0;
		public int subVersion = 0;

		// 当前版本与上一个大版本之间的差异
		public int oldMainVersion = 0;
		public int oldSubVersion = 0;

		public enum EUpdateType
		{
			Invalid = -1,
			Modify = 0,
			New = 1,
			Delete = 2,
		}

		/// <summary>
		/// Serializable, so the entries in arrInfos are saved with the asset.
		/// </summary>
		[Serializable]
		public class UpdateInfo
		{
			public string name;
			public EUpdateType eUpdateType;
		}

		public List<UpdateInfo> arrInfos = new List<UpdateInfo>();

		public void Add(string a_strName, EUpdateType a_type)
		{
			UpdateInfo info = new UpdateInfo();
			info.name = a_strName;
			info.eUpdateType = a_type;
			arrInfos.Add(info);
		}
	}
}
