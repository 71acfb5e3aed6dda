/*
 * Shape of a leaderboard response, an array of entries in which each entry pairs a score with a
 * user's name and id.
 */
using UnityEngine;

public class FBLeaderboardData
{
    public Data[] data;

    [System.Serializable]
    public class User
    {
        public string name;
        public string id;
    }

    [System.Serializable]
    public class Data
    {
        public int score;
        public User user;
    }
}
