// Stand-in for the Java side of the Android build: the "more games" panel. It keeps the texts and
// the games that MoreGameApi hands it, and on Open writes them to the console.
using System.Collections.Generic;
using UnityEngine;

namespace com.solrotor.MoreGame
{
    public class MoreGameManager
    {
        string mTitle = string.Empty;
        readonly List<string> mGames = new List<string>();

        public void Init()
        {
            mGames.Clear();
        }

        public void SetLanguageData(string title, string close, string recommend, string current, string have,
            string notHave, string download, string open, string community, string help, string mail)
        {
            mTitle = title;
        }

        public void AddSelfData(string icon, string name, string desc, string communityPath, string help, string mailPath)
        {
            mGames.Add("self: " + name + " (" + desc + ")");
        }

        public void AddRecommendData(string package, string icon, string name, string desc, string downloadPath, string communityPath)
        {
            mGames.Add("recommended: " + name + " " + package + " " + downloadPath);
        }

        public void AddNormalData(string package, string icon, string name, string desc, string downloadPath, string communityPath)
        {
            mGames.Add("game: " + name + " " + package + " " + downloadPath);
        }

        public void Open()
        {
            Debug.Log("MoreGame: " + mTitle + ", " + mGames.Count + " games");
            foreach (string game in mGames)
                Debug.Log("MoreGame: " + game);
        }
    }
}
