using System.IO;
using UnityEngine;

/// <summary>
/// The downloadable bundles: the bundle list (Resources/Data/BundleList.txt, "group name size" a
/// line, size in bytes) against the bundles already in the download folder, and the story voices.
/// </summary>
public class AssetBundleManager
{
    public class BundleGroup
    {
        public enum Id
        {
            FullPackage,
        }
    }

    private static AssetBundleManager instance;

    public static AssetBundleManager Instance
    {
        get
        {
            if (instance == null)
                instance = new AssetBundleManager();
            return instance;
        }
    }

    /// <summary>
    /// The number and the bytes of the group's bundles that are not yet in the download folder
    /// (Bundles under Application.persistentDataPath).
    /// </summary>
    public void GetNeedsToDownloadInfo(BundleGroup.Id group, ref int count, ref long size)
    {
        count = 0;
        size = 0;

        string folder = Path.Combine(Application.persistentDataPath, "Bundles");
        foreach (string line in (Resources.Load("Data/BundleList") as TextAsset).text.Split('\n'))
        {
            string[] parts = line.Trim().Split(' ');
            if (parts.Length != 3 || parts[0] != group.ToString())
                continue;
            if (File.Exists(Path.Combine(folder, parts[1])))
                continue;
            ++count;
            size += long.Parse(parts[2]);
        }
    }

    /// <summary>
    /// The voice clip of a dialogue line, or null when there is none.
    /// </summary>
    public AudioClip GetStoryVoice(string name)
    {
        return Resources.Load("Sound/Voice/" + name) as AudioClip;
    }
}
