// Stand-in for the Twitter part of Stan's Assets' social plug-in (namespaces SA.Common.Pattern,
// TW, TW.Requests): it initialises, but the user is never signed in, so authentication, loading
// the user's data, posting and API requests all report failure.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace SA.Common.Pattern
{
    /// <summary>One shared instance of T, created on first use.</summary>
    public static class Singleton<T> where T : class, new()
    {
        static T _instance;
        public static T Instance => _instance ?? (_instance = new T());
    }
}

namespace TW
{
    public class TWResult
    {
        public bool IsSucceeded { get; }
        public string data { get; }
        public TWResult(bool isSucceeded, string data) { IsSucceeded = isSucceeded; this.data = data; }
    }

    public class TwitterUserInfo
    {
        public string screen_name;
    }

    public class SPTwitter
    {
        const string NotAuthed = "user not authenticated";

        public event Action<TWResult> OnTwitterInitedAction;
        public event Action<TWResult> OnAuthCompleteAction;
        public event Action<TWResult> OnUserDataRequestCompleteAction;
        public event Action<TWResult> OnPostingCompleteAction;

        public bool IsAuthed => false;
        public TwitterUserInfo userInfo => null;

        public void Init(string consumerKey, string consumerSecret)
        {
            OnTwitterInitedAction?.Invoke(new TWResult(true, string.Empty));
        }

        public void AuthenticateUser()
        {
            OnAuthCompleteAction?.Invoke(new TWResult(false, "authentication cancelled"));
        }

        public void LoadUserData()
        {
            OnUserDataRequestCompleteAction?.Invoke(new TWResult(false, NotAuthed));
        }

        public void PostWithAuthCheck(string status, Texture2D texture = null)
        {
            OnPostingCompleteAction?.Invoke(new TWResult(false, NotAuthed));
        }
    }
}

namespace TW.Requests
{
    public class TW_APIRequstResult
    {
        public bool IsSucceeded { get; }
        public List<string> ids { get; } = new List<string>();
        public TW_APIRequstResult(bool isSucceeded) { IsSucceeded = isSucceeded; }
    }

    /// <summary>The friends/ids request: with no signed-in user it fails and returns no ids.</summary>
    public class TW_FriendsIdsRequest
    {
        readonly Dictionary<string, string> _params = new Dictionary<string, string>();

        public event Action<TW_APIRequstResult> ActionComplete;

        public static TW_FriendsIdsRequest Create() => new TW_FriendsIdsRequest();

        public void AddParam(string name, string value) => _params[name] = value;

        public void Send()
        {
            Debug.Log("friends/ids?" + string.Join("&", _params.Select(p => p.Key + "=" + p.Value)) + ": user not authenticated");
            ActionComplete?.Invoke(new TW_APIRequstResult(false));
        }
    }
}
