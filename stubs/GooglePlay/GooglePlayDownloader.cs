// Stand-in for the Google Play OBB Downloader plug-in. The expansion-file folder is a folder on
// this machine (environment variable OBB_PATH, else obb/ in the user's data folder); the main and
// patch files are main.*.obb and patch.*.obb in it. No store can be reached from here, so
// FetchOBB only says that the download is not available.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public static class GooglePlayDownloader
{
	public static string GetExpansionFilePath()
	{
		string path = Environment.GetEnvironmentVariable("OBB_PATH");
		if (string.IsNullOrEmpty(path)) {
			path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "GameHost", "obb");
		}
		Directory.CreateDirectory(path);
		return path;
	}

	public static string GetMainOBBPath(string expansionFilePath) { return Existing(expansionFilePath, "main.*.obb"); }

	public static string GetPatchOBBPath(string expansionFilePath) { return Existing(expansionFilePath, "patch.*.obb"); }

	static string Existing(string folder, string pattern)
	{
		if (folder == null || !Directory.Exists(folder)) { return null; }
		return Directory.GetFiles(folder, pattern).OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault();
	}

	public static void FetchOBB()
	{
		Debug.Log("GooglePlayDownloader: the expansion file download is not available (no store can be reached)");
	}
}
