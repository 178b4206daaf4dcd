using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public static string ChangeLevel(string lvl)
    {
        // Returns the name after lvl. "Level003" (index 2) gives "Level004"; an unlisted name
        // or the last gives "Level001".
        return levels[(Array.FindIndex(levels, x => x.Equals(lvl)) + 1) % levels.Length];
    }

    public static string[] levels =new string[]{
        "Level001",
        "Level002",
        "Level003",
        "Level004",
        "Level005",
        "Level006",
        "Level007"
        };
}
