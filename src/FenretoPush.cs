/*
 * Reads and writes a user's push-notification consent flags against the server endpoint in
 * requestURL. The read path builds a query string and sends a GET through the one-argument Request
 * coroutine. The write path serializes the flags to JSON and POSTs them through the body-taking
 * Request overload. Both paths give their callback null when no registration ID is available or
 * the request fails, and otherwise deserialize the reply text into their protocol Res type. Each
 * request coroutine shows a busy indicator and first waits in CheckNetwork until the device
 * reports an internet connection; isFirstRequest changes only how a failed POST is reported.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class FenretoPush : MonoBehaviour
{
    #region PushAllow

    /// <summary>
    /// Base address for both calls: the GET appends a query string to it, and the POST sends its
    /// body to it unchanged. It is empty by default, so it has to be assigned before either request
    /// method runs.
    /// </summary>
    public string                   requestURL = string.Empty;
    /// <summary>
    /// When true, a failed POST shows a blocking popup before it reports null; a failed GET ignores
    /// this flag.
    /// </summary>
    public bool                     isFirstRequest { get; set; }
    void Awake()
    {
        isFirstRequest = false;
    }

    public class ProtocolGetPushAllow
    {
        public class ResultData
        {
            public string userKey;
            public bool allowNoticePush;
            public bool allowGamePush;
            public bool allowNightNoticePush;
        }

        public class Req
        {
            public string userKey;
            public string serviceCode;
            public string registrationId;
        }

        public class Res
        {
            public bool success = false;
            public int errorCode;
            public string errorMessage;
            public string errorCause;
            public ResultData resultData;
        }
    }

    public void RequestGetPushAllow(Action<ProtocolGetPushAllow.Res> ret)
    {
        Debug.Log("[PushAllow] Start RequestGetPushAllow()");
        // Without a registration ID the callback runs synchronously with null and no coroutine is
        // started.
        if(string.IsNullOrEmpty(GameClient.Instance.registrationID))
        {
            Debug.LogError("GameClient.Instance.registrationID == null");
            ret(null);
            return;
        }

        ProtocolGetPushAllow.Req req = new ProtocolGetPushAllow.Req();
        req.userKey = STPlayDraveLioHandler.Instance.GetPID();
        req.serviceCode = NMConfiguration.GetGameCode();
        req.registrationId = GameClient.Instance.registrationID;

        // Values are placed into the query exactly as given; for example, userKey "u1",
        // serviceCode "g" and registrationId "r" produce
        // "?userKey=u1&serviceCode=g&registrationId=r".
        string query = string.Format("?userKey={0}&serviceCode={1}&registrationId={2}", req.userKey, req.serviceCode, req.registrationId);
        string url = requestURL + query;
        Debug.Log("[PushAllow] get request url" + url);

        // Request reports null on a network error or an empty body, and that null is passed
        // straight through without any parsing.
        StartCoroutine(Request(url, delegate(string res) 
        {        
            if (res == null)
            {
                ret(null);
                return;
            }

            ret(JsonParse.Deserialize<ProtocolGetPushAllow.Res>(res));
        }));
    }

    public class ProtocolSetPushAllow
    {
        public class Req
        {
            public string userKey;
            public string serviceCode;
            public string registrationId;
            public bool allowNoticePush;
            public bool allowGamePush;
            public bool allowNightNoticePush;
        }

        public class Res
        {
            public bool success = false;
            public int errorCode;
            public string errorMessage;
            public string errorCause;
        }
    }

    public void RequestSetPushAllow(bool allowNoticePush, bool allowGamePush, bool allowNightNoticePush, Action<ProtocolSetPushAllow.Res> ret)
    {
        Debug.Log("[PushAllow] Start RequestSetPushAllow()");

        if(string.IsNullOrEmpty(GameClient.Instance.registrationID))
        {
            Debug.LogError("GameClient.Instance.registrationID == null");
            ret(null);
            return;
        }

        ProtocolSetPushAllow.Req req = new ProtocolSetPushAllow.Req();
        req.userKey = STPlayDraveLioHandler.Instance.GetPID();
        req.serviceCode = NMConfiguration.GetGameCode();
        req.registrationId = GameClient.Instance.registrationID;
        req.allowNoticePush = allowNoticePush;
        req.allowGamePush = allowGamePush;
        req.allowNightNoticePush = allowNightNoticePush;

        // The whole Req object, including the three flags, becomes the JSON body of the POST.
        string jsonReq = JsonParse.Serialize(req);
        StartCoroutine(Request(requestURL, jsonReq, delegate(string res)
        {
            if (res == null)
            {
                ret(null);
                return;
            }

            ret(JsonParse.Deserialize<ProtocolSetPushAllow.Res>(res));
        }));
    }
    #endregion

    /// <summary>
    /// Every branch inside the loop either exits or sets requestCompleted, so the loop body runs
    /// once per call. The indicator is stopped on each exit path before or after the callback.
    /// </summary>
    public IEnumerator Request(string url, string req, Action<string> res)
    {
        IIndicator indicator = IndicatorManager.StartIndicator( string.Empty, false, true );
        byte[] data = System.Text.Encoding.UTF8.GetBytes(req);
        bool requestCompleted = false;

        var headers = new Dictionary<string, string>();
        headers.Add ("Content-Type", "application/json");
        headers.Add ("Cache-Control", "no-cache");

        while(requestCompleted == false)
        {
            // Blocks here while the device is offline, so the POST is built only after
            // CheckNetwork has seen a connection.
            yield return StartCoroutine(CheckNetwork());

            using(WWW www = new WWW(url, data, headers))
            {
                Debug.ServerLog("[PushAllow] FENRETO_PUSH_LOG : " + url + " <== " + req);

                yield return www;

                if(string.IsNullOrEmpty(www.error) == false)
                {
                    bool reqResponded = false;
                    Debug.ServerLogError("[PushAllow] www.error : " + www.error);

                    // On the first request the user must acknowledge a popup before the result is
                    // reported. On later requests the error returns null at once.
                    if(isFirstRequest)
                    {
                        MessageBox.Show ( null, LoginStringTable.Get("JoinSubs_PushFalse"), true, delegate() {
                            reqResponded = true;
                        },MessageBox.PopupDepth.Topmost );                            
                    }
                    else
                    {
                        res(null);
                        indicator.Stop();
                        break;
                    }

                    // Polls every half second for the popup's callback. If the message box is
                    // closed some other way first, the coroutine reports null and ends.
                    while(reqResponded == false)
                    {
                        yield return new WaitForSeconds(0.5f);

                        if(MessageBox.isShow == false)
                        {
                            res(null);
                            indicator.Stop();
                            yield break;
                        }
                    }
                }

                // After the user acknowledges the popup, control reaches this point, so the failed
                // response's text decides the result.
                requestCompleted = true;

                // An empty body counts as failure, even when no error was reported.
                if(string.IsNullOrEmpty(www.text))
                {
                    Debug.Log("[PushAllow] www.text == null");
                    res(null);
                    indicator.Stop();
                    break;
                }
                
                Debug.ServerLog("[PushAllow] FENRETO_PUSH_LOG : "+ url + " ==> www.text : " + www.text);

                res(www.text);
                indicator.Stop();
            }
        }
    }
    
    /// <summary>
    /// GET variant: any error reports null immediately, with no popup and no dependence on
    /// isFirstRequest.
    /// </summary>
    public IEnumerator Request ( string url, Action<string> res ) 
    {
        IIndicator indicator = IndicatorManager.StartIndicator( string.Empty, false, true );
        bool requestCompleted = false;
        Debug.ServerLog("[PushAllow] FENRETO_PUSH_LOG GetRequest url : " + url);
        
        while(requestCompleted == false)
        {
            yield return StartCoroutine(CheckNetwork());
            
            using(WWW www = new WWW(url))
            {
                yield return www;
                
                if(string.IsNullOrEmpty(www.error) == false)
                {
                    Debug.ServerLogError("[PushAllow] www.error : " + www.error);
                    res(null);
                    indicator.Stop();
                    break;
                }
                
                requestCompleted = true;
                
                if(string.IsNullOrEmpty(www.text))
                {
                    Debug.Log("[PushAllow] www.text == null");
                    res(null);
                    indicator.Stop();
                    break;
                }
                
                Debug.ServerLog("[PushAllow] FENRETO_PUSH_LOG GetRequest url : " + url + " ==> www.text : " + www.text);
                
                res(www.text);
                indicator.Stop();
            }
        }
    }

    /// <summary>
    /// Returns only once NativeUtils reports an internet connection, re-checking at least five
    /// seconds apart while offline.
    /// </summary>
    private IEnumerator CheckNetwork()
    {
        Debug.Log("Start check network.");
        
        // Refreshes the native state so that internetConnected, read below, reflects the current
        // connection.
        string networkState = NativeUtils.UpdateNetworkState();
        Debug.Log("Current network state is " + networkState);
        
        bool isOnline = NativeUtils.internetConnected;
        bool networkResponded;

        while (isOnline == false)
        {
            networkResponded = false;

            // The retry prompt appears only if no other message box and no quit popup is showing.
            // Otherwise the loop just waits and re-checks.
            if(MessageBox.isShow == false && GlobalVar.ApplicationQuitPopup == false)
            {
                if(isOnline == false)
                {
                    Debug.Log("'Network Check' Region MessageBox");
                    // Retry marks the prompt answered. Cancel raises the quit flag and shows a
                    // server-error box, and confirming that box clears the flag and restarts the
                    // app.
                    MessageBox.Show (string.Empty, LoginStringTable.Get("Gmt_TryConnection"), true, LoginStringTable.Get("Gmt_Retry"), LoginStringTable.Get("Cancel"), 
                                     delegate()
                                     {
                                         networkResponded = true;
                                     },
                                     delegate()
                                     {
                                         GlobalVar.ApplicationQuitPopup = true;
                                         MessageBox.Show(string.Empty, LoginStringTable.Get("Gmt_ServerError"), true, delegate() 
                                     {
                                             GlobalVar.ApplicationQuitPopup = false;
                                             networkResponded = true;
                                             STPlayDraveLioHandler.Instance.Restart_App();
                                     }, MessageBox.PopupDepth.Topmost);
                                     }, MessageBox.PopupDepth.Topmost);
                }
            }

            // Also leaves the wait once no box is showing and no quit popup is active. This keeps
            // a box dismissed by other code from hanging the check.
            while (networkResponded == false)
            {
                yield return new WaitForSeconds(0.5f);
                if (!MessageBox.isShow && GlobalVar.ApplicationQuitPopup == false)
                {
                    break;
                }
            }

            // Waits five seconds before re-reading the network state, so while offline each retry
            // cycle takes at least that long after the prompt is answered.
            yield return new WaitForSeconds(5);
            networkState = NativeUtils.UpdateNetworkState();
            Debug.Log("Current network state is " + networkState);
            
            isOnline = NativeUtils.internetConnected;
        }
        Debug.Log("Finish network checking.");
    }
}
