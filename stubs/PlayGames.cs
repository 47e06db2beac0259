// Stand-in for Google Play Games: no network. Sign-in always succeeds; scores and achievements are kept
// in memory while signed in, and the UIs write what they would show with Debug.Log.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		static PlayGamesPlatform instancia;
		readonly Dictionary<string, long> marcadores = new Dictionary<string, long>();
		readonly Dictionary<string, double> logros = new Dictionary<string, double>();

		public static bool DebugLogEnabled { get; set; }
		public static PlayGamesPlatform Instance => instancia ??= new PlayGamesPlatform();
		public ILocalUser localUser => this;
		public bool authenticated { get; private set; }

		public static void Activate() => Social.Active = Instance;

		internal static void Reiniciar()
		{
			instancia = null;
			Social.Active = null;
			DebugLogEnabled = false;
		}

		public void Authenticate(Action<bool> callback) => Authenticate(callback, false);

		/// <summary>
		/// silent is ignored and the callback runs before Authenticate returns, while the real
		/// plugin answers only once sign-in finishes.
		/// </summary>
		public void Authenticate(Action<bool> callback, bool silent)
		{
			authenticated = true;
			Debug.Log("Play Games: signed in");
			callback(true);
		}

		/// <summary>
		/// The player signing out in the Play Games app.
		/// </summary>
		public void SignOut()
		{
			authenticated = false;
			Debug.Log("Play Games: signed out");
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (authenticated)
			{
				marcadores[board] = Math.Max(score, marcadores.GetValueOrDefault(board));
				Debug.Log("Play Games: score " + score + " posted to " + board);
			}
			callback(authenticated);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (authenticated)
			{
				logros[achievementID] = progress;
				Debug.Log("Play Games: achievement " + achievementID + " at " + progress);
			}
			callback(authenticated);
		}

		public void ShowAchievementsUI() =>
			Debug.Log("Play Games: achievements unlocked: " + string.Join(", ", logros.Where(l => l.Value >= 100).Select(l => l.Key)));

		public void ShowLeaderboardUI(string leaderboardId) =>
			Debug.Log("Play Games: leaderboard " + leaderboardId + ": " + (marcadores.TryGetValue(leaderboardId, out var p) ? "best " + p : "no scores"));
	}
}
