// Stand-in for Google Play Games' Unity plugin (GooglePlayGames.PlayGamesPlatform), a sign-in
// service with a game server's leaderboards. Nothing goes over the network: sign-in succeeds unless
// SignInRefused says the player declines or there is no network, and the boards are kept here.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public sealed class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		static PlayGamesPlatform instance;
		/// <summary>Set by a test: the next sign-ins fail, as when the player declines or there is no network.</summary>
		public static bool SignInRefused;

		public bool signedIn { get; private set; }
		/// <summary>The best score reported to each leaderboard id.</summary>
		public readonly Dictionary<string, long> boards = new Dictionary<string, long>();
		/// <summary>How many times the leaderboard screen was opened.</summary>
		public int leaderboardShown { get; private set; }

		public static PlayGamesPlatform Instance { get { return instance ?? (instance = new PlayGamesPlatform()); } }

		/// <summary>Makes Play Games the platform behind UnityEngine.Social.</summary>
		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser { get { return this; } }

		public void Authenticate(Action<bool> callback)
		{
			signedIn = !SignInRefused;
			callback(signedIn);
		}

		public void SignOut() { signedIn = false; }

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (!signedIn) { callback(false); return; }
			if (!boards.TryGetValue(board, out long best) || score > best) boards[board] = score;
			callback(true);
		}

		public void ShowLeaderboardUI()
		{
			leaderboardShown++;
			foreach (var pair in boards) Debug.Log("Leaderboard " + pair.Key + ": " + pair.Value);
		}

		internal static void Reset() { instance = null; SignInRefused = false; }
	}
}
