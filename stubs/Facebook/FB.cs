// Stand-in for the Facebook SDK for Unity (Facebook.Unity): it initialises but the user is never
// logged in. A login is cancelled; sharing, Graph API calls and app invites fail with an error.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod { POST }

    public interface IResult
    {
        bool Cancelled { get; }
        string Error { get; }
        string RawResult { get; }
    }

    public interface ILoginResult : IResult { }

    public interface IShareResult : IResult
    {
        string PostId { get; }
    }

    public static class FB
    {
        const string NotLoggedIn = "not logged in";

        public static bool IsInitialized { get; private set; }
        public static bool IsLoggedIn => false;

        /// <summary>
        /// onInitComplete runs before Init returns, and onHideUnity is never called, whereas the
        /// SDK calls it when its own dialogs cover or uncover the game.
        /// </summary>
        public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null)
        {
            IsInitialized = true;
            onInitComplete?.Invoke();
        }

        /// <summary>
        /// Empty: no app activation event is sent, unlike the SDK.
        /// </summary>
        public static void ActivateApp() { }

        public static void LogInWithPublishPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
        {
            callback?.Invoke(Result.Cancel());
        }

        public static void ShareLink(Uri contentURL, string contentTitle = "", string contentDescription = "", Uri photoURL = null, FacebookDelegate<IShareResult> callback = null)
        {
            callback?.Invoke(Result.Fail(NotLoggedIn));
        }

        public static void API(string query, HttpMethod method, FacebookDelegate<IResult> callback, WWWForm formData)
        {
            callback?.Invoke(Result.Fail(NotLoggedIn));
        }

        public static class Mobile
        {
            public static void AppInvite(Uri appLinkUrl, Uri previewImageUrl = null, FacebookDelegate<IResult> callback = null)
            {
                callback?.Invoke(Result.Fail(NotLoggedIn));
            }
        }

        class Result : ILoginResult, IShareResult
        {
            public bool Cancelled { get; private set; }
            public string Error { get; private set; }
            public string RawResult { get; private set; }
            public string PostId => null;

            public static Result Cancel() => new Result { Cancelled = true, RawResult = "{\"cancelled\":true}" };
            public static Result Fail(string error) => new Result { Error = error, RawResult = "{\"error\":\"" + error + "\"}" };
            public override string ToString() => RawResult;
        }
    }
}
