using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

using UnityEngine;

/// <summary>
/// The posting half of HttpGameServer: every protocol's Request queues its Req here. The queue is
/// posted one request at a time, as JSON to url + "/" + the protocol name, and the parsed answer
/// goes to ret. A failed request gives ret(null).
/// </summary>
public partial class HttpGameServer : MonoBehaviour, IPostable
{
    public static HttpGameServer Instance;

    public string url { get; set; }
    public bool processing { get; set; }

    /// <summary>
    /// What every answer carries. 0 is success; other codes are the protocol's own outcomes.
    /// </summary>
    public class BaseRes
    {
        public int resultCode;
    }

    private class QueueEntry
    {
        public string protocol;
        public string body;
        public bool useLoading;
        public Action<string> answer;
    }

    private readonly Queue<QueueEntry> queue = new Queue<QueueEntry>();

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Queues req for the protocol and starts posting when nothing is being posted. ret gets the
    /// parsed answer, or null on a network error, an HTTP error or an answer that can't be parsed.
    /// </summary>
    private static void Post<TRes>(string protocolName, object req, bool useLoading, Action<TRes> ret) where TRes : BaseRes
    {
        QueueEntry entry = new QueueEntry();
        entry.protocol = protocolName;
        entry.body = JsonParse.Serialize(req);
        entry.useLoading = useLoading;
        entry.answer = (text) =>
        {
            TRes res = Parse<TRes>(protocolName, text);
            if (ret != null)
                ret(res);
        };

        Instance.queue.Enqueue(entry);
        if (!Instance.processing)
            Instance.Process();
    }

    /// <summary>True for an answer with resultCode 0.</summary>
    private static bool Succeeded(BaseRes res)
    {
        return res != null && res.resultCode == 0;
    }

    public void Process()
    {
        if (processing)
            return;

        processing = true;
        StartCoroutine(PostQueue());
    }

    private IEnumerator PostQueue()
    {
        Dictionary<string, string> headers = new Dictionary<string, string>();
        headers.Add("Content-Type", "application/json");

        while (queue.Count > 0)
        {
            QueueEntry entry = queue.Dequeue();
            string answer = null;
            bool sendAgain = true;

            while (sendAgain)
            {
                sendAgain = false;
                IIndicator indicator = entry.useLoading ? IndicatorManager.StartIndicator(entry.protocol, false, true) : null;

                string requestURL = url + "/" + entry.protocol;
                string error;
                string text;
                using (WWW www = new WWW(requestURL, Encoding.UTF8.GetBytes(entry.body), headers))
                {
                    Debug.ServerLog("[HttpGameServer] " + requestURL + " <== " + entry.body);

                    yield return www;

                    error = www.error;
                    text = www.text;
                }

                if (indicator != null)
                    indicator.Dispose();

                if (string.IsNullOrEmpty(error))
                {
                    Debug.ServerLog("[HttpGameServer] " + requestURL + " ==> " + text);
                    answer = text;
                    break;
                }

                Debug.ServerLogError("[HttpGameServer] " + requestURL + " www.error : " + error);

                // A status listed in HttpErrorCode reacts as its ErrorCode attribute says. Anything
                // else (no connection, an unlisted status) fails straight to null.
                ErrorCodeAttribute reaction = Reaction(error);
                if (reaction == null)
                    break;

                bool answered = false;
                bool retry = false;
                if (reaction.code == ErrorCode.Code.errRetry)
                {
                    MessageBox.Show(null, LoginStringTable.Get("Gmt_TryConnection"), true,
                                    LoginStringTable.Get("Gmt_Retry"), LoginStringTable.Get("Cancel"),
                                    () => { answered = true; retry = true; },
                                    () => { answered = true; },
                                    MessageBox.PopupDepth.Topmost);
                }
                else
                {
                    MessageBox.Show(null, LoginStringTable.Get("Gmt_ServerError"), true,
                                    () => { answered = true; },
                                    MessageBox.PopupDepth.Topmost);
                }

                // A box closed without its callback running counts as no answer: give null.
                while (!answered && MessageBox.isShow)
                    yield return null;

                if (answered && reaction.code == ErrorCode.Code.errRestart)
                    STPlayDraveLioHandler.Instance.Restart_App();

                sendAgain = retry;
            }

            entry.answer(answer);
        }

        processing = false;
    }

    /// <summary>
    /// The ErrorCode attribute of the HTTP status at the start of a WWW error ("502 Bad Gateway"),
    /// or null when the error holds no status listed in HttpErrorCode.
    /// </summary>
    private static ErrorCodeAttribute Reaction(string error)
    {
        int status;
        if (!int.TryParse(error.Split(' ')[0], out status) || !Enum.IsDefined(typeof(HttpErrorCode), status))
            return null;

        FieldInfo field = typeof(HttpErrorCode).GetField(((HttpErrorCode)status).ToString());
        return (ErrorCodeAttribute)Attribute.GetCustomAttribute(field, typeof(ErrorCodeAttribute));
    }

    private static TRes Parse<TRes>(string protocol, string text) where TRes : BaseRes
    {
        if (string.IsNullOrEmpty(text))
            return null;

        try
        {
            return JsonParse.Deserialize<TRes>(text);
        }
        catch (Exception e)
        {
            Debug.LogError("[HttpGameServer] " + protocol + " answer can't be parsed: " + e.Message);
            return null;
        }
    }
}
